/*
 * Chart type values follow declaration order from Unknown 0 to Treemap 14, each serialized by
 * member name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ChartType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Column,
        [EnumMember]
        Bar,
        [EnumMember]
        StackedColumn,
        /// <summary>
        /// HundredPercentStackedColumn is 4, between StackedColumn 3 and StackedBar 5; reordering
        /// these lines renumbers them.
        /// </summary>
        [EnumMember]
        HundredPercentStackedColumn,
        [EnumMember]
        StackedBar,
        [EnumMember]
        HundredPercentStackedBar,
        [EnumMember]
        Line,
        [EnumMember]
        Pie,
        [EnumMember]
        Donut,
        [EnumMember]
        Area,
        [EnumMember]
        Mixed,
        [EnumMember]
        Radar,
        [EnumMember]
        SingleLineCard,
        [EnumMember]
        Treemap
    }
}
