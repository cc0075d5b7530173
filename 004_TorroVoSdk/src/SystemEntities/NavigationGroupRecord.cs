using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Field-bag form of a navigation group; AppNavigationGroup.ToBusinessData fills it by column name.
    /// </summary>
    [DataContract]
    public class NavigationGroupRecord : BusinessData
    {
        public const string DatabaseTableName = "navigationgroup";
        public const string DatabasePrimaryKeyName = "navigationgroupid";

        public NavigationGroupRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    }
}
