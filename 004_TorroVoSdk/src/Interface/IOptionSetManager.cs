/*
 * Extends IMetadataManager with OptionSet lookup by id or name and with published value lists.
 * Those lists can be fetched by option set id, optionally including inactive values, by name, or
 * by table and field.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IOptionSetManager : IMetadataManager
    {
        OptionSet GetById(Guid id);
        OptionSet GetByName(string optionSetName);
        List<PublishedOptionSetValue> GetPublishedById(Guid optionSetId);
        List<PublishedOptionSetValue> GetPublishedById(Guid optionSetId, bool includeInactive);
        List<PublishedOptionSetValue> GetPublishedByName(string optionSetName);
        List<PublishedOptionSetValue> GetPublishedValues(string tableName, string fieldName, bool orderByText = true);
        void Publish();
        void Publish(Guid id);
    }
}
