/*
 * Holds one file's raw bytes with its name, extension and optional size, linked to a question
 * identifier.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class AssessmentFileData
    {
        public Guid? Id { get; set; }

        public Guid QuestionIdentifierId { get; set; }

        public string Extension { get; set; }

        public byte[] FileDataStream { get; set; }

        public int? FileSize { get; set; }

        public string Name { get; set; }
    }
}
