using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Specifies various window mode instructed by JavaScript calling code.
    /// </summary>
    [DataContract]
    public enum WindowMode
    {
        /// <summary>
        /// Open page in PopUp window.
        /// </summary>
        [EnumMember]
        PopUp = 0,

        /// <summary>
        /// Open page as a Dialog window.
        /// </summary>
        [EnumMember]
        Dialog = 1,

        /// <summary>
        /// Load page as IFrame.
        /// </summary>
        [EnumMember]
        IFrame = 2,

        /// <summary>
        /// Load page as a drawer level one
        /// </summary>
        [EnumMember]
        Drawer = 3,

        /// <summary>
        /// Load page as a drawer level two - drawer within a drawer
        /// </summary>
        [EnumMember]
        DrawerInDrawer = 4
    }
}
