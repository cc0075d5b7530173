using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Field-bag form of a data form script file; DataFormScriptFile.ToBusinessData fills it by column name.
    /// </summary>
    [DataContract]
    public class DataFormScriptFileRecord : BusinessData
    {
        public const string DatabaseTableName = "dataformscriptfile";
        public const string DatabasePrimaryKeyName = "dataformscriptfileid";

        public DataFormScriptFileRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    }
}
