using System;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Progress indicator event arguments
    /// </summary>
    public class ProgressIndicatorEventArgs : EventArgs
    {
        /// <summary>
        /// Progress percentage between 0 and 100
        /// </summary>
        public int Progress { get; set; }
    }
}
