using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Field-bag form of a data form section; values live in the base field dictionary by column name.
    /// </summary>
    [DataContract]
    public class DataFormSectionRecord : BusinessData
    {
        public const string DatabaseTableName = "dataformsection";
        public const string DatabasePrimaryKeyName = "dataformsectionid";

        public DataFormSectionRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    }
}
