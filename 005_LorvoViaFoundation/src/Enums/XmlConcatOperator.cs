namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Concatenation operator.
    /// </summary>
    public enum XmlConcatOperator
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// AND
        /// </summary>
        And = 1,
        /// <summary>
        /// OR
        /// </summary>
        OR = 2
    }
}
