using System;
using LorvoVia.Foundation.Interface;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Provide progress indicator
    /// </summary>
    public class ProgressIndicator : IProgressIndicator
    {

        /// <summary>
        /// Define property to store the total number to process
        /// </summary>
        private int _total;

        /// <summary>
        /// Define property to store the total number processed
        /// </summary>
        private int _processed;

        /// <summary>
        /// Property to store the total number to process
        /// </summary>
        public int Total
        {
            get { return _total; }
            set
            {
                _total = value;
                // Each set raises progress at once; setting Processed while Total is still zero
                // raises nothing.
                UpdateProgress();
            }
        }

        /// <summary>
        /// Property to store the total number processed
        /// </summary>
        public int Processed { get { return _processed; }
            set
            {
                _processed = value;
                UpdateProgress();
            }
        }

        /// <summary>
        /// Event handler for progress events
        /// </summary>
        public event EventHandler<ProgressIndicatorEventArgs> OnProgress;

        /// <summary>
        /// Update porgress event
        /// </summary>
        private void UpdateProgress()
        {
            // With no total, no event is raised, which also avoids dividing by zero.
            if(Total == 0)
            {
                return;
            }

            // Integer division truncates, so 2 of 3 gives 66; Processed above Total gives more
            // than 100, and a very large Processed can overflow the multiplication.
            OnProgress?.Invoke(this, new ProgressIndicatorEventArgs { Progress = (Processed * 100) / Total });
        }
        
  

    }
}
