/*
 * Four flags summing up child records: whether any exist, and whether any are restricted,
 * unrestricted or restricted with a different value.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class DataRestrictionChildrenControl
    {
        public bool AnyChildRestricted { get; set; }
        public bool ChildRestrictedDifferentValue { get; set; }
        public bool ThereAreChildren { get; set; }
        public bool AnyChildUnrestricted { get; set; }
    }
}
