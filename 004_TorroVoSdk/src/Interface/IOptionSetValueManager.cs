/*
 * Extends IMetadataManager with reads of option set values, keyed by option set id and an integer
 * numeric code. Values come in three shapes: OptionSetValueRecord, OptionSetValueJson and
 * PublishedOptionSetValue. The GetPublished overloads accept either an OptionSet object or its id,
 * with an optional includeInactive flag.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;

namespace TorroVo.Sdk.Interface
{
    public interface IOptionSetValueManager : IMetadataManager
    {
        void DeleteByParentId(Guid optionSetId);
        OptionSetValueRecord GetById(Guid id);
        /// <summary>
        /// Takes the same option set id and numeric code key as GetCode.
        /// </summary>
        string GetText(Guid optionSetId, int numericCode);
        string GetCode(Guid optionSetId, int numericCode);
        List<OptionSetValueRecord> GetAll(Guid optionSetId);
        List<OptionSetValueRecord> GetActive(Guid optionSetId);
        List<OptionSetValueJson> GetActiveJsonList(Guid optionSetId);
        List<PublishedOptionSetValue> GetPublished(OptionSet optionSet, bool orderByText);
        List<PublishedOptionSetValue> GetPublished(OptionSet optionSet, bool orderByText, bool includeInactive);
        List<PublishedOptionSetValue> GetPublished(Guid optionSetId, bool orderByText);
        List<PublishedOptionSetValue> GetPublished(Guid optionSetId, bool orderByText, bool includeInactive);
        OptionSetValueJson GetByValue(Guid optionSetId, int numericCode);
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid optionSetId);

        PublishedOptionSetValue GetPublishedValue(Guid optionSetId, int numericCode);
    }
}
