/*
 * Identifies a question by identifier and section Guids, alongside section and question text.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class MandatoryQuestion
    {
        public Guid IdentifierId { get; set; }
        public Guid SectionId { get; set; }
        public string Section { get; set; }
        public string Question { get; set; }
    }
}
