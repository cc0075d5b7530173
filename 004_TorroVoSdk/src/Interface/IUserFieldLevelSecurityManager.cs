using TorroVo.Sdk.Enums;
using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Field-level checks for a single business object field. The answer can grant more than the
    /// user's global role allows.
    /// </summary>
    public interface IUserFieldLevelSecurityManager
    {
        /// <summary>
        /// Checks field level security overrides users Global User Role and allows attachment of a trivial Security Profile that allows them to change an efield even if their Global Role says they can't.
        /// </summary>
        bool CanEdit(Guid businessObjectFieldId);

        /// <summary>
        /// Checks field level security overrides users Global User Role and allows attachment of a trivial Security Profile that allows them to view an efield even if their Global Role says they can't.
        /// </summary>
        bool CanView(Guid businessObjectFieldId);

        /// <summary>
        /// Returns the combined access level, for callers that need more than a single yes or no
        /// from CanEdit or CanView.
        /// </summary>
        FieldAccess GetFieldAccess(Guid businessObjectFieldId);
    }
}
