/*
 * View kinds numbered 0 to 6 by position, from Unknown at 0 to RecentRecords at 6.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataViewType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Main,
        [EnumMember]
        Related,
        [EnumMember]
        SearchResults,
        [EnumMember]
        Lookup,
        [EnumMember]
        FavouriteRecords,
        [EnumMember]
        RecentRecords
    }
}
