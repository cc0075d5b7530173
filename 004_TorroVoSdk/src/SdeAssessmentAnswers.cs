namespace TorroVo.Sdk
{
    using System.Collections.Generic;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.SystemEntities;
	using System;

	/// <summary>
	/// SdeAssessmentAnswers class.
	/// </summary>
	public class SdeAssessmentAnswers 
	{
		/// <summary>
		/// SdeAssessmentAnswers Constructor
		/// </summary>
		public SdeAssessmentAnswers()
		{
			// ChangedAnswers and TablesToCopy start empty so callers can add to them at once.
			ChangedAnswers = new DocumentAnswerCollection();
			// AllAnswers and Identifiers are not set here and stay null until assigned.
			TablesToCopy = new List<DocumentSDEMap>();
		}

        /// <summary>
        /// Gets or sets DocumentId.
        /// </summary>
        public Guid DocumentId { get; set; }

		/// <summary>
        /// Gets or sets ChangedAnswers.
        /// </summary>
		public DocumentAnswerCollection ChangedAnswers { get; set; }

        /// <summary>
        /// Gets or sets AllAnswers.
        /// </summary>
		public DocumentAnswerCollection AllAnswers { get; set; }

        /// <summary>
        /// Gets or sets Identifiers.
        /// </summary>
        public List<DocumentQuestionIdentifier> Identifiers { get; set; }

        /// <summary>
        /// Gets or sets TablesToCopy.
        /// </summary>
        public List<DocumentSDEMap> TablesToCopy { get; set; }
    }
}
