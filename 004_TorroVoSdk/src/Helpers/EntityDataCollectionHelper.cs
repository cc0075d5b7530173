/*
 * Converts a list of BusinessData records into an EntityDataCollection, with one EntityData per
 * record. Each field becomes an AttributeData holding a string Value and, for some kinds, a
 * display NameValue. The branch for a field is chosen by the data type the record reports for it,
 * and is refined by the business-object field type looked up by name in fieldTypes. Lookup name
 * and code companion fields are dropped. A field whose conversion throws is logged and left out,
 * rather than failing the whole record.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TorroVo.Sdk.Helpers
{
    public static class EntityDataCollectionHelper
    {
        /// <summary>
        /// businessObjectName labels the whole collection, while each entity keeps the
        /// BusinessObjectName of its own record. A record with no Id leaves EntityData's Id at its
        /// default.
        /// </summary>
        public static EntityDataCollection ToEntityDataCollection(IUserSetting userSetting, List<BusinessData> businessDataCollection, string businessObjectName,  NameValueDictionary<BusinessObjectFieldType> fieldTypes)
        {
            var dataCollection = new EntityDataCollection();
            dataCollection.EntityLogicalName = businessObjectName;

            foreach (var businessDataItem in businessDataCollection)
            {
                var entityData = new EntityData();

                if (businessDataItem.Id.HasValue)
                {
                    entityData.Id = businessDataItem.Id.Value;
                }
               
                entityData.BusinessObjectName = businessDataItem.BusinessObjectName;
                entityData.PrimaryKeyFieldName = businessDataItem.PrimaryKeyName;

                var fieldList = new List<AttributeData>();

                // Attributes follow the order returned by GetFieldCollection; fields for which
                // ResolveAttributeData returns null are left out.
                foreach (var name in businessDataItem.GetFieldCollection())
                {
                    var attr = ResolveAttributeData(userSetting, name, businessDataItem, fieldTypes);

                    if (attr != null)
                    {

                        fieldList.Add(attr);
                    }
                    
                }

                entityData.AttributeDataList = fieldList;
                dataCollection.EntityDataList.Add(entityData);
            }

            return dataCollection;

        }

       

        /// <summary>
        /// Returns null for skipped lookup companion fields and for any field whose conversion
        /// throws, so the caller can drop them. The suffix test lowercases the name first, so
        /// "Owner_CWName" is skipped just like "owner_cwname".
        /// </summary>
        public static AttributeData ResolveAttributeData(IUserSetting userSetting, string fieldName, BusinessData businessData, NameValueDictionary<BusinessObjectFieldType> fieldTypes)
        {
            try
            {
                // Lookup name and code fields are skipped.
                if (fieldName.ToLower().EndsWith("_cwname") || fieldName.ToLower().EndsWith("_cwcode") || fieldName.ToLower().EndsWith("_cwname_loc")) { return null; }

                var value = businessData.GetValue(fieldName);
                // When the name is not in fieldTypes, fieldType keeps the enum's default value and
                // no error is raised.
                fieldTypes.TryGetValue(fieldName, out var fieldType);

                switch (businessData.GetFieldValueType(fieldName))
                {
                    case DataType.Boolean:
                        // Value is the bool's ToString, so true gives "True", while NameValue
                        // gives the readable "Yes".
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Boolean,
                            NameValue = businessData.GetFieldValue<bool>(fieldName) ? "Yes" : "No",
                            Value = businessData.GetFieldValue<bool>(fieldName).ToString()
                        };

                
                    case DataType.Date:
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Date,
                            Value = value == null ? "" : businessData.GetFormattedValue(fieldName, userSetting, BusinessObjectFieldType.DATE)
                        };

                    case DataType.DateTime: 
                        // A value stored as a date-time but declared as a DATE field is reported
                        // as a Date and formatted by its field type. Any other date-time is
                        // shifted to the user's local time and reported as DateTime.
                        return fieldType == BusinessObjectFieldType.DATE ?
                        new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Date,
                            Value = value == null ? "" : businessData.GetFormattedValue(fieldName, userSetting, fieldType)
                        } :
                        new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.DateTime,
                            Value = value == null ? "" : businessData.GetFormattedLocalDateTimeValue(fieldName, userSetting)
                        };

                    case DataType.Time:
                        // Formatted with the user's own TimeFormat; a null value becomes an empty
                        // string.
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Time,
                            Value = value == null ? "" : businessData.GetTimeStringValue(fieldName, userSetting.TimeFormat)
                        };

               
                    case DataType.Money:
                        // Value and NameValue both receive the same formatted string.
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Money,
                            Value = businessData.GetFormattedValue(fieldName, userSetting, fieldType),
                            NameValue = businessData.GetFormattedValue(fieldName, userSetting, fieldType)
                        };


                    case DataType.Decimal:
                        // Decimals are reported with the Money attribute type. Value uses the
                        // invariant culture, so 1234.5 becomes "1234.5" whatever the user's
                        // culture, while NameValue carries the user-formatted display text. A null
                        // decimal goes through Convert.ToString's object overload and becomes "".
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Money,
                            Value = Convert.ToString(businessData.GetFieldValue<decimal?>(fieldName), CultureInfo.InvariantCulture),
                            NameValue = businessData.GetFormattedValue(fieldName, userSetting, fieldType)
                        };


                    case DataType.Integer:
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Integer,
                            Value = value == null ? "" : businessData.GetFieldValue<int?>(fieldName).ToString(),
                            NameValue = businessData.GetReferenceFieldValueName(fieldName)
                        };

                    // The decision uses the declared field type, so any reference type that
                    // ToDataType maps to ID but that is stored as text is handled like a Guid
                    // reference.
                    case DataType.Text:

                        // For multiple lookups
                        if (ToDataType(fieldType) == AttributeType.ID)
                        {
                            var nameValue = businessData.GetReferenceFieldValueName(fieldName);
                            return new AttributeData()
                            {
                                Name = fieldName,
                                AttributeType = AttributeType.ID,
                                Value = value == null ? "" : businessData.GetGuidValue(fieldName).ToString(),
                                NameValue = nameValue.IsNotEmpty() ? nameValue : businessData.GetMultilookupDisplayValue(fieldName),
                                FieldType = fieldType
                            };
                        }

                        // Plain text carries no NameValue.
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.Text,
                            Value = businessData.GetFieldValue<string>(fieldName), 
                            FieldType = fieldType
                        };


                    case DataType.UniqueIdentifier:
                        // The same shape as the text-stored reference case above, with the same
                        // fallback for the display name.
                        var nameValue2 = businessData.GetReferenceFieldValueName(fieldName);
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = AttributeType.ID,
                            Value = value == null ? "" : businessData.GetGuidValue(fieldName).ToString(),
                            NameValue = nameValue2.IsNotEmpty() ? nameValue2 : businessData.GetMultilookupDisplayValue(fieldName),
                            FieldType = fieldType
                        };

                   
                    default:
                        // For any other storage type, the attribute type comes from the declared
                        // field type, and the value is read as a string.
                        return new AttributeData()
                        {
                            Name = fieldName,
                            AttributeType = ToDataType(fieldType),
                            Value = businessData.GetFieldValue<string>(fieldName),
                            NameValue = businessData.GetReferenceFieldValueName(fieldName)
                        };


                }


            }
            catch (Exception ex)
            {
                // The field and business object names are logged before the exception itself.
                // Returning null lets the record keep its other fields.
                Logger.TraceError(string.Format("Error trying to retrieve field name {0} value from {1}.", fieldName, businessData.BusinessObjectName));
                Logger.TraceError(ex);
                return null;
            }
        }

        /// <summary>
        /// Maps declared field types to attribute types. DATE and TIME both map to DateTime, and
        /// DECIMAL maps to Money. This mapping includes the MULTIEMPLOYEEREF and MULTIBUSINESSREF
        /// types, which ResolveAttributeData's text branch relies on to recognise reference fields.
        /// Anything unlisted becomes Text.
        /// </summary>
        private static AttributeType ToDataType(BusinessObjectFieldType fieldType) 
        {

            switch (fieldType)
            {
                case BusinessObjectFieldType.BOOLEAN:
                    return AttributeType.Boolean;      
                case BusinessObjectFieldType.DATE:
                    return AttributeType.DateTime;                           
                case BusinessObjectFieldType.DECIMAL:
                    return AttributeType.Money;
                case BusinessObjectFieldType.MONEY:
                    return AttributeType.Money;             
                case BusinessObjectFieldType.DATETIME:
                    return AttributeType.DateTime;
                case BusinessObjectFieldType.TIME:
                    return AttributeType.DateTime; 
                case BusinessObjectFieldType.INTEGER:
                case BusinessObjectFieldType.FILE:
                case BusinessObjectFieldType.LOCALIZEDVALUE:
                    return AttributeType.Integer;
               
                case BusinessObjectFieldType.ID:
                case BusinessObjectFieldType.BUSINESSREF:
                case BusinessObjectFieldType.EMPLOYEEREF:
                case BusinessObjectFieldType.FORM:
                case BusinessObjectFieldType.CHOOSE:
                case BusinessObjectFieldType.MULTILOOKUP:
                case BusinessObjectFieldType.ASPOBJECTREF:
                case BusinessObjectFieldType.LOCATIONREF:
                case BusinessObjectFieldType.MULTIEMPLOYEEREF:
                case BusinessObjectFieldType.MULTIBUSINESSREF:
                    return AttributeType.ID; 
                default:
                    return AttributeType.Text;
            }

        }
    }

 

}
