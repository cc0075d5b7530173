/*
 * Adds to the plugin context the special field, an optional return group id and a per-record value
 * setter.
 */
using System;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataExtractSpecialFieldHandlerContext : IPluginContext
    {
        DataExtractSpecialField DataExtractSpecialField { get; }
        Guid? StatutoryDataReturnGroupId { get; }
        void SetFieldValue(BusinessData record, object value);
    }
}
