/*
 * Describes a print template: its id and name, optional file and language ids, protection, page
 * numbering, output file type and whether unanswered questions are skipped.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    public class PrintTemplate
    {
        public Guid Id { get; set; }
        public string TemplateName { get; set; }
        public Guid? FileId { get; set; }
        public Guid? LanguageId { get; set; }
        public bool ProtectDocument { get; set; }
        public bool PageNumbering { get; set; }
        public Enums.PrintFileType PrintFileType { get; set; }
        /// <summary>
        /// Code outside this assembly can read this flag but cannot set it.
        /// </summary>
        public bool SkipUnansweredQuestions { get; internal set; }
    }
}
