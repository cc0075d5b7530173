/*
 * Extends IMetadataManager with product lookup and a version read. It exposes eight sub-managers
 * covering export, import, publishers, metadata tables, supported customizations, publishing and
 * inactivation.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IProductManager : IMetadataManager
    {
        IProductExportManager ExportManager { get; }

        IProductImportManager ImportManager { get; }

        IProductPublisherManager PublisherManager { get; }

        IMetadataTableManager MetadataTableManager { get; }

        ISupportedProductCustomizationManager SupportedProductCustomizationManager { get; }

        IPublishMetadataManager PublishMetadataManager { get; }

        ISetMetadataInactiveManager SetMetadataInactiveManager { get; }

        ISetupDataInactiveManager SetupDataInactiveManager { get; }

        Product Get(Guid id);

        List<Product> GetAll();

        string AppendPrefix(string name);

        /// <summary>
        /// Unlike Get, this takes no product id and returns a single ProductVersionRecord.
        /// </summary>
        ProductVersionRecord GetVersion();
    }
}
