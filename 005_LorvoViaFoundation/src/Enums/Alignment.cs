namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Horizontal alignment of printed text. The numbers are stored (e.g. a text alignment id), so
    /// existing numbers must stay as they are.
    /// </summary>
    public enum Alignment
    {
        /// <summary>
        /// Not set; the template's own alignment applies.
        /// </summary>
        Undefined = 0,
        Left = 1,
        Center = 2,
        Right = 3
    }
}
