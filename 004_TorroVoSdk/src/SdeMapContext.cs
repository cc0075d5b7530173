namespace TorroVo.Sdk
{
	using System;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.SystemEntities;

    /// <summary>
    /// SdeMapContext class.
    /// </summary>
    public class SdeMapContext
    {
        /// <summary>
        /// SdeMapContext Constructor
        /// </summary>
        public SdeMapContext()
        {

        }

        /// <summary>
        /// SdeMapContext Constructor
        /// </summary>
        /// <param name="documentSDEMap"></param>
        /// <param name="documentAnswerFrom"></param>
        /// <param name="documentAnswerTo"></param>
        /// <param name="assessmentFromId"></param>
        /// <param name="assessmentToId"></param>
        /// <param name="assessmentManager"></param>
        public SdeMapContext(DocumentSDEMap documentSDEMap, DocumentAnswer documentAnswerFrom, DocumentAnswer documentAnswerTo, Guid assessmentFromId, Guid assessmentToId, Interface.IAssessmentManager assessmentManager)
        {
            // The source and target assessment ids are kept apart from the answers, so a map can
            // run when an answer on one side is null.
            this.AssessmentFromId = assessmentFromId;
            this.AssessmentToId = assessmentToId;
            // The map, source answer and manager are fixed at construction; only the target answer
            // and the ids can be set afterwards.
            this.DocumentSDEMap = documentSDEMap;
            this.DocumentAnswerFrom = documentAnswerFrom;
            // DocumentAnswerTo stays settable so the target answer can be set or replaced after
            // construction.
            this.DocumentAnswerTo = documentAnswerTo;
            this.AssessmentManager = assessmentManager;
        }

        /// <summary>
        /// Gets AssessmentManager.
        /// </summary>
        public Interface.IAssessmentManager AssessmentManager { get; private set; }

        /// <summary>
        /// Gets DocumentSDEMap.
        /// </summary>
        public DocumentSDEMap DocumentSDEMap { get; private set; }

        /// <summary>
        /// Gets or sets AssessmentFromId.
        /// </summary>
        public Guid AssessmentFromId { get; set; }

        /// <summary>
        /// Gets or sets AssessmentToId.
        /// </summary>
        public Guid AssessmentToId { get; set; }

        /// <summary>
        /// Gets DocumentAnswerFrom.
        /// </summary>
        public DocumentAnswer DocumentAnswerFrom { get; private set; }

        /// <summary>
        /// Gets or sets DocumentAnswerTo.
        /// </summary>
        public DocumentAnswer DocumentAnswerTo { get; set;  }
    }
}
