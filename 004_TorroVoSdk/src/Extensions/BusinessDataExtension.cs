/*
 * Converts a BusinessData record into an EntityData export object built from its field values.
 * Each field name must pass two filters before EntityDataCollectionHelper is asked to build an
 * attribute. IsValidAttributeToExport drops a fixed set of created, modified, import-sequence and
 * responsible-user fields, and also the owning business unit on team-based records. The caller's
 * ignore list is the second filter. ToEntityData logs any exception raised during conversion and
 * returns null instead of throwing.
 */
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Extensions
{
    public static class BusinessDataExtension
    {
        /// <summary>
        /// Callers must handle a null result: any failure while building the object, including in
        /// the helper, is logged and swallowed.
        /// </summary>
        public static EntityData ToEntityData(this BusinessData data, List<string> ignoreColumns, IUserSetting userSetting, NameValueDictionary<BusinessObjectFieldType> fieldTypes, Enums.OwnershipType ownershipType)
        {
            try
            {
                return new EntityData()
                {
                    Id = data.Id.Value,
                    BusinessObjectName = data.BusinessObjectName,
                    PrimaryKeyFieldName = data.PrimaryKeyName,
                    AttributeDataList = ResolveAttributeDataForExport(data, ignoreColumns, userSetting, fieldTypes, ownershipType)
                };
            }
            catch (Exception ex)
            {
                Logger.TraceError(ex);
                return null;
            }
        }

        private static List<AttributeData> ResolveAttributeDataForExport(BusinessData data, List<string> ignoreColumns, IUserSetting userSetting, NameValueDictionary<BusinessObjectFieldType> fieldTypes, Enums.OwnershipType ownershipType)
        {
            List<AttributeData> attributeList = new List<AttributeData>();
            foreach (string key in data.GetFieldCollection())
            {
                if (!IsValidAttributeToExport(key, ownershipType))
                {
                    continue;
                }

                // The ignore list is matched case-insensitively, so 'Name' in ignoreColumns skips
                // a field named 'name'.
                if (ignoreColumns.Any(x => x.Equals(key, StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }

                AttributeData attribute = EntityDataCollectionHelper.ResolveAttributeData(userSetting, key, data, fieldTypes);

                // A field for which the helper returns null is dropped rather than added as an
                // empty entry.
                if (attribute != null)
                {
                    attributeList.Add(attribute);
                }
            }
            return attributeList;
        }

        public static bool IsValidAttributeToExport(string name, Enums.OwnershipType ownershipType)
        {
            // Lower-casing the name makes the fixed exclusions case-insensitive, so 'CreatedOn'
            // returns false.
            switch (name.ToLower())
            {
                case "createdon":
                case "createdby":
                case "modifiedon":
                case "modifiedby":
                case "importcreatesequence":
                case "importupdatesequence":
                case "responsibleuserid":
                    return false;
                default:
                    // The owning business unit is excluded only for team-based ownership; records
                    // with any other ownership type still export it.
                    if (ownershipType == Enums.OwnershipType.TeamBased
                        && name.Equals("owningbusinessunitid", StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }

                    return true;
            }
        }
    }
}
