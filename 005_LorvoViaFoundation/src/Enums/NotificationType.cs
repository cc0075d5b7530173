namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Specifies various notification sources.
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        /// Provides information to the user. It can be installation of something.
        /// </summary>
        Information = 0,

        /// <summary>
        /// An error has been occurred.
        /// </summary>
        Error = 1,

        /// <summary>
        /// Incorrect, something is missing which is there in mandatory.
        /// </summary>
        Warning = 2,

        /// <summary>
        /// An operation has carried out successfully
        /// </summary>
        Success = 3
    }
}
