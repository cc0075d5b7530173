using System;

namespace LorvoVia.Foundation.Helpers
{
    /// <summary>
    /// FileSize Types
    /// </summary>
    public enum FileSizeType
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Units for a file size, in increasing order from Byte to GB.
        /// </summary>
        Byte = 1,
        KB = 2,
        MB = 3,
        GB = 4
    }
}
