using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;
using DataExtractField = TorroVo.Sdk.SystemEntities.DataExtractField;

namespace TorroVo.Sdk.Interface
{
    public interface IDataExtractHandler
    {
        /// <param name="settings">statutorydatareturnsettings</param>
        void ExecutePreExtract(List<DataExtractField> fields, List<List<string>> content, List<StatutoryDataReturnSetting> settings);

        /// <summary>
        /// Post processing of advance search after retrieving the results
        /// </summary>
        void ExecutePostAdvancedSearch(List<BusinessData> records, List<StatutoryDataReturnSetting> settings,IPlatformManager platformManager);
    }
}
