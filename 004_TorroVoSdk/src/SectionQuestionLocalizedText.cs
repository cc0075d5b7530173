namespace TorroVo.Sdk
{
	using TorroVo.Sdk.Enums;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// SectionQuestionLocalizedText class.
	/// </summary>
	public class SectionQuestionLocalizedText
	{
		/// <summary>
		/// Gets or sets the QuestionType value.
		/// </summary>
		public QuestionType QuestionType { get; set; }

		/// <summary>
		/// Gets or sets the QuestionId value.
		/// </summary>
		public Guid QuestionId { get; set; }

		/// <summary>
		/// Gets or sets the SectionQuestionText value.
		/// </summary>
		public string SectionQuestionText { get; set; }

		/// <summary>
		/// Gets or sets the PrimaryQuestions value.
		/// </summary>
		public Dictionary<Guid, string> PrimaryQuestions { get; set; }

		/// <summary>
		/// Gets or sets the SecondaryQuestions value.
		/// </summary>
		public Dictionary<Guid, string> SecondaryQuestions { get; set; }

		/// <summary>
		/// Gets or sets the QuestionViews value.
		/// </summary>
		public Dictionary<Guid, string> QuestionViews { get; set; }

		/// <summary>
		/// The SectionQuestionLocalizedText constructor.
		/// </summary>
		public SectionQuestionLocalizedText()
		{
			// All three maps start empty, so lookups by question id need no null check. They are
			// keyed by question id, so a question has one text each.
			this.PrimaryQuestions = new Dictionary<Guid, string>();
			this.SecondaryQuestions = new Dictionary<Guid, string>();
			this.QuestionViews = new Dictionary<Guid, string>();
		}
	}
}
