/*
 * Widget values run 0 to 7 in declaration order, with Unkown at 0 as the default and CurrentRecord
 * at 7, serialized by name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DashboardWidgetType
    {
        [EnumMember]
        Unkown,
        [EnumMember]
        IFrame,
        [EnumMember]
        GridView,
        [EnumMember]
        Chart,
        [EnumMember]
        ListView,
        [EnumMember]
        WidgetCatalogue,
        [EnumMember]
        Report,
        [EnumMember]
        CurrentRecord
    }
}
