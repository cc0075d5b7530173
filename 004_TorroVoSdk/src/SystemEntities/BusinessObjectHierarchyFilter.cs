/*
 * Options for querying a business object hierarchy: security switches, an ownership type, and
 * cascade and parental flags. It has no logic, so every flag starts false and OwnershipType starts
 * at its enum default.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public class BusinessObjectHierarchyFilter
    {
        public BusinessObjectHierarchyFilter()
        {
        }
        public bool ApplySARFilter { get; set; }
        public bool ApplyViewSecurity { get; set; }
        public bool ApplyEditSecurity { get; set; }
        public OwnershipType OwnershipType { get; set; }
        public bool CascadeAssign { get; set; }
        public bool CascadeDelete { get; set; }
        public bool CascadeDataRestriction { get; set; }
        public bool IsParental { get; set; }
        public bool ParentalOrCascadeDelete { get; set; }
    }
}
