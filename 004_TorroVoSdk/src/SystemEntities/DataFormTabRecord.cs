using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Field-bag form of a data form tab; DataFormTab.ToBusinessData fills it by column name.
    /// </summary>
    [DataContract]
    public class DataFormTabRecord : BusinessData
    {
        public const string DatabaseTableName = "dataformtab";
        public const string DatabasePrimaryKeyName = "dataformtabid";

        public DataFormTabRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    }
}
