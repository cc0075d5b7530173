using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
    /// <summary>
    /// The available actions after clicking save on a data form.
    /// </summary>
    [DataContract]
    public enum DataFormSaveAction
    {
        /// <summary>
        /// Unknown..
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Redirect to another page.
        /// </summary>
        [EnumMember]
        Redirect = 1,
        /// <summary>
        /// Display a Mosaic block with a message  on the page.
        /// </summary>
        [EnumMember]
        DisplayMessage = 2,
        /// <summary>
        /// Hides the form and displays a Mosaic block.
        /// </summary>
        [EnumMember]
        DisplayMessageAndHideForm = 3,
        /// <summary>
        /// Keeps showing the form and displays a Mosaic block.
        /// </summary>
        [EnumMember]
        DisplayMessageAndClearForm = 4,
    }
}
