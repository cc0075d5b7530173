using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Field-bag form of a toolbar script file; values live in the base field dictionary by column name.
    /// </summary>
    [DataContract]
    public class ToolbarScriptFileRecord : BusinessData
    {
        public const string DatabaseTableName = "toolbarscriptfile";
        public const string DatabasePrimaryKeyName = "toolbarscriptfileid";

        public ToolbarScriptFileRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    }
}
