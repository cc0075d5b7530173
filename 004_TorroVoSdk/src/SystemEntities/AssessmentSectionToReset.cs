/*
 * Holds an assessment section id, an optional document section id and a flag for whether the user
 * saved it.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class AssessmentSectionToReset
    {
        public Guid AssessmentSectionId { get; set; }
        public Guid? DocumentSectionId { get; set; }
        public bool UserSaved { get; set; }
    }
}
