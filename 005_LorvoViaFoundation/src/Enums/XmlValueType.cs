namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Whether an XML value is plain text or formatted text.
    /// </summary>
    public enum XmlValueType
    {
        /// <summary>
        /// To be defined.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Plain text, as opposed to FormattedText.
        /// </summary>
        Text = 1,
        FormattedText = 2
    }
}
