using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// Defines different types of how a child record can be displayed
    /// </summary>
    [DataContract]
    public enum ChildRecordDisplayType 
    {
        /// <summary>
        /// Denotes an unknown type
        /// </summary>
        [EnumMember]
        Unknown,
        /// <summary>
        /// Denotes the standard, grid view mode, i.e. display the child results in a table of rows and columns
        /// </summary>
        [EnumMember]
        GridView,
        /// <summary>
        /// Denotes a "card view" mode, i.e. the rows will be displayed in stacked containers
        /// </summary>
        [EnumMember]
        ListView,
        /// <summary>
        /// Denotes a grid view mode where fields can be edited directly in the grid
        /// </summary>
        [EnumMember]
        EditableGrid
        
    }
}
