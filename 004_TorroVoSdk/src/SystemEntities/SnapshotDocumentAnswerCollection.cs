using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class SnapshotDocumentAnswerCollection : List<SnapshotDocumentAnswer>
    {
        /// <summary>
        /// Converts to document answers (legacy) using the current culture info (should no longer be required - kept for backwards compatibity pdfs OnDemand)
        /// </summary>
        /// <returns>A collection of DocumentAnswers with dates and numbers converted to DisplayFormat of the provided CultureInfo</returns>
        public DocumentAnswerCollection ToDocumentAnswersLegacy(System.Globalization.CultureInfo cu)
        {
            // An empty collection gives a new empty result and never null.
            if (this.Count == 0)
            {
                return new DocumentAnswerCollection();
            }

            DocumentAnswerCollection collection = new DocumentAnswerCollection();            

            // Output order matches input order.
            this.ForEach(d => {
                collection.Add(d.ToDocumentAnswerLegacy(cu));
            });

            return collection;
        }

        /// <summary>
        /// Converts SnapshotDocumentAnswers to DocumentAnswers
        /// </summary>
        /// <returns>A collection of DocumentAnswers keeping the original formats for dates and numbers</returns>
        public DocumentAnswerCollection ToDocumentAnswers()
        {
            // Returns a new, empty collection when there are no items.
            if (this.Count == 0)
            {
                return new DocumentAnswerCollection();
            }

            DocumentAnswerCollection collection = new DocumentAnswerCollection();

            this.ForEach(d => {
                // Converted one for one, in the same order.
                collection.Add(d.ToDocumentAnswer());
            });

            return collection;
        }

    }
}
