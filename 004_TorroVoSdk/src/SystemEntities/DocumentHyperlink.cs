/*
 * Points link text at a document, an optional section or question, and an assessment mode.
 */
using System;

namespace TorroVo.Sdk.SystemEntities {

	public class DocumentHyperlink {
		public string Text { get; set; }
		public Guid DocumentId { get; set; }
		public Guid? SectionId { get; set; }
		public Guid? QuestionIdentifierId { get; set; }
		public TorroVo.Sdk.Enums.HyperlinkAssessmentMode TargetAssessmentMode { get; set; }
	}
}
