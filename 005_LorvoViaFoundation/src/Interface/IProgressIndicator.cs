namespace LorvoVia.Foundation.Interface
{
    /// <summary>
    /// Shows progress of the process.
    /// </summary>
    public interface IProgressIndicator
    {
        /// <summary>
        /// Total number of items to be processed for 100% progress.
        /// </summary>
        int Total { get; set; }

        /// <summary>
        /// Number of items processed.
        /// </summary>
        int Processed { get; set; }
    }
}
