/*
 * Describes a group of mail merge fields tied to one business object. It has a factory that builds
 * a primary-entity group from a published business object, and its text form is its display name.
 */
using TorroVo.Sdk.Enums.WordAddin;
using System;

namespace TorroVo.Sdk.SystemEntities.WordAddin
{
    public class MailMergeFieldGroup
    {
        public string DisplayName { get; set; }
        public Guid BusinessObjectId { get; set; }
        public string GroupName { get; set; }
        public string GroupNameForField { get; set; }
        public FieldGroupType GroupType { get; set; }

        /// <summary>
        /// Returns DisplayName, so any code that formats the group as text shows that name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Marks the group as PrimaryEntity and uses the singular name as its display name.
        /// GroupNameForField joins the object name and its primary key field with a dot. Example:
        /// Name "Account" with key "AccountId" gives "Account.AccountId".
        /// </summary>
        public static MailMergeFieldGroup FromPublishedBusinessObject(BusinessObjectForWordAddin bo)
        {
            var newFieldGroup = new MailMergeFieldGroup
            {
                DisplayName = bo.SingularName,
                BusinessObjectId = bo.Id,
                GroupType = FieldGroupType.PrimaryEntity,
                GroupName = bo.Name,
                GroupNameForField = $"{bo.Name}.{bo.PrimaryKeyFieldName}"
            };

            return newFieldGroup;
        }
    }
}
