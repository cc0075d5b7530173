/*
 * Turns a save request whose record arrives as a serialized string into a BusinessData object.
 * ToBusinessData deserializes Data once into a Record, builds a culture from CultureName, then
 * walks the record's fields in order and sends each one to a resolver chosen by its field type.
 * Each resolver writes the typed value under the field name. Depending on the resolver, it may
 * also mark the field changed and record its previous value. The multi-select and date-time
 * resolvers also read companion fields from the same list, which they find through LinkedField and
 * a name suffix.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Request to create or update one business object record; whenever a resolver sets a changed
    /// flag while Id is null, it sets the flag to true.
    /// </summary>
    [DataContract]
    public class SaveRequest
    {
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public string PrimaryKeyName { get; set; }

        [DataMember]
        public ProductComponentType ComponentType { get; set; }

        [DataMember]
        public Guid? ParentId { get; set; }

        [DataMember]
        public string ParentType { get; set; }

        [DataMember]
        public Guid? RelationshipId { get; set; }

        /// <summary>
        /// Serialized Record holding the field values, parsed by DataRecord.
        /// </summary>
        [DataMember]
        public string Data { get; set; }

        [DataMember]
        public bool HasParentField { get; set; }

        [DataMember]
        public string CultureName { get; set; }

        [DataMember]
        public bool IgnoreDuplicates { get; set; }

        [DataMember]
        public Guid? TenantId { get; set; }

        /// <summary>
        /// This property is not sent as a data member. Each read deserializes Data again, so
        /// callers that need the record more than once should keep the result, as ToBusinessData
        /// does.
        /// </summary>
        [IgnoreDataMember]
        public Record DataRecord
        {
            get
            {
                return Serializer.Deserialize<Record>(Data);
            }
        }

        /// <summary>
        /// Builds the BusinessData with the request's object name, key name and Id, then fills it
        /// field by field. With no Id, every field that gets a changed flag is marked changed; with
        /// an Id, only dirty fields are. Fields whose type is not listed in the switch are left out
        /// of the result.
        /// </summary>
        public BusinessData ToBusinessData()
        {
            // CreateSpecificCulture throws when CultureName is null or is not a known culture, so
            // such a request fails before any field is read. The culture is used to parse dates,
            // date-times and decimals.
            CultureInfo culture = CultureInfo.CreateSpecificCulture(CultureName);
            BusinessData result =  new BusinessData()
            {
                BusinessObjectName = BusinessObjectName,
                PrimaryKeyName = PrimaryKeyName,
                Id = this.Id
            };

            // The record is deserialized once here and shared, so the multi-select and date-time
            // resolvers can search the same field list for companion fields.
            Record data = DataRecord;

            // Fields are handled in list order. The string and date-time resolvers leave a key
            // alone if an earlier field already wrote it, so for those the earliest writer of a
            // name wins.
            data.Fields.ForEach(x =>
            {
                // FieldType is the raw Type number cast to the enum, so a number with no named
                // case reaches the default branch and the field is dropped.
                switch (x.FieldType)
                {
                    case BusinessObjectFieldType.Picklist:
                    case BusinessObjectFieldType.Status:
                        ResolvePicklist(result, x);
                        break;

                    case BusinessObjectFieldType.ExternalLookup:
                    case BusinessObjectFieldType.Lookup:
                    case BusinessObjectFieldType.LookupAttribute:
                    case BusinessObjectFieldType.XrmLookup:
                        ResolveLookup(result, x);
                        break;

                    case BusinessObjectFieldType.StringList:
                    case BusinessObjectFieldType.TextBox:
                    case BusinessObjectFieldType.TextArea:
                    case BusinessObjectFieldType.Email:
                    case BusinessObjectFieldType.Phone:
                    case BusinessObjectFieldType.Referenced:
                    case BusinessObjectFieldType.UniqueKey:
                    case BusinessObjectFieldType.Url:
                    case BusinessObjectFieldType.File:
                    case BusinessObjectFieldType.Password:
                        ResolveStringField(result, x);
                        break;

                    case BusinessObjectFieldType.Numeric:
                    case BusinessObjectFieldType.RecordCount:
                        ResolveNumeric(result, x);
                        break;

                    case BusinessObjectFieldType.Date:
                        ResolveDate(culture, result, x);
                        break;

                    case BusinessObjectFieldType.Time:
                        ResolveTimeField(result, x);
                        break;

                    case BusinessObjectFieldType.Decimal:
                    case BusinessObjectFieldType.Money:
                        ResolveDecimal(culture, result, x);
                        break;

                    case BusinessObjectFieldType.Boolean:
                        ResolveBoolean(result, x);
                        break;

                    case BusinessObjectFieldType.MultiSelectOptionSet:
                        ResolveMultiSelectOptionSet(result, x, data.Fields);
                        break;

                    case BusinessObjectFieldType.MultiSelectBusinessObject:
                        ResolveMultiSelectBusinessObject(result, x, data.Fields);
                        break;

                    case BusinessObjectFieldType.MultiSelectMultiLookup:
                        ResolveMultiSelectMultiLookup(result, x, data.Fields);
                        break;

                    case BusinessObjectFieldType.DateTime:
                        ResolveDateTime(culture, result, x, data.Fields);
                        break;

                    default:
                        break;
                }
            });

            return result;
        }

        /// <summary>
        /// Stores each selected option as an integer key paired with a display name. Ids come from
        /// this field's Value, and names come from a companion field whose LinkedField is this
        /// field's name and whose Name is this name plus the suffix. Both lists are tilde-separated
        /// and paired by position. Example: a field colour with Value "3~7" and a colour_cwname
        /// value of "Red~Blue" adds (3, Red) and (7, Blue).
        /// </summary>
        private static void ResolveMultiSelectOptionSet(BusinessData record, RecordField idField, List<RecordField> fields)
        {
            const string nameTerminator = "_cwname";

            // An empty selection still adds one entry with key 0 and an empty name and sets the
            // changed flag, so the field stays present in the result.
            if (idField.Value.IsEmpty())
            {
                record.AddMultiSelectOptionSetValue(idField.Name, 0, string.Empty);
                record.SetChangedMultiSelect(idField.Name, !record.Id.HasValue || idField.Dirty);
                return;
            }

            // StringSplitOptions.None keeps empty pieces, so "3~~7" gives three ids with an empty
            // one in the middle. The name list must hold at least as many pieces as the id list.
            string[] ids = idField.Value.Split(new[] { "~" }, StringSplitOptions.None);
            RecordField nameField = fields.FirstOrDefault(x => x.LinkedField.IsNotEmpty() && x.Name.IsNotEmpty() && x.LinkedField.Equals(idField.Name) && x.Name.Equals(idField.Name + nameTerminator));
            // Without the companion name field, nothing is added and no changed flag is set for
            // this field.
            if (nameField == null)
            {
                return;
            }
            string[] nameFields = nameField.Value.Split(new[] { "~" }, StringSplitOptions.None);

            for (int currentKey = 0; currentKey < ids.Length; currentKey++)
            {
                record.AddMultiSelectOptionSetValue(idField.Name, ids[currentKey].ToInt(0), nameFields[currentKey]);
            }

            // A new record has no Id and so always counts as changed; otherwise the field's Dirty
            // flag decides.
            record.SetChangedMultiSelect(idField.Name, !record.Id.HasValue || idField.Dirty);
        }

        /// <summary>
        /// Uses the same id/name pairing as the option-set resolver, but parses ids as Guids and
        /// stores them in MultiSelectBusinessObjectFields, which is created here on first use.
        /// </summary>
        private static void ResolveMultiSelectBusinessObject(BusinessData record, RecordField idField, List<RecordField> fields)
        {
            const string nameTerminator = "_cwname";

            if (record.MultiSelectBusinessObjectFields == null)
            {
                record.MultiSelectBusinessObjectFields = new MultiSelectBusinessObjectDataDictionary();
            }

            // An empty selection adds one entry with a null id and an empty name and flags the
            // field.
            if (idField.Value.IsEmpty())
            {
                record.AddMultiSelectBusinessObjectValue(idField.Name, null, string.Empty);
                record.SetChangedMultiSelect(idField.Name, !record.Id.HasValue || idField.Dirty);
                return;
            }

            string[] ids = idField.Value.Split(new[] { "~" }, StringSplitOptions.None);
            RecordField nameField = fields.FirstOrDefault(x => x.LinkedField.IsNotEmpty() && x.Name.IsNotEmpty() && x.LinkedField.Equals(idField.Name) && x.Name.Equals(idField.Name + nameTerminator));
            if (nameField == null)
            {
                return;
            }
            string[] nameFields = nameField.Value.Split(new[] { "~" }, StringSplitOptions.None);

            for (int currentKey = 0; currentKey < ids.Length; currentKey++)
            {
                record.AddMultiSelectBusinessObjectValue(idField.Name, ids[currentKey].ToGuid(), nameFields[currentKey]);
            }

            record.SetChangedMultiSelect(idField.Name, !record.Id.HasValue || idField.Dirty);
        }

        /// <summary>
        /// Works like the business-object resolver, but each id also carries a table name taken
        /// from a second companion field with the table-name suffix. Example: ids "G1~G2", names
        /// "N1~N2" and tables "T1~T2" give (G1, N1, T1) and (G2, N2, T2).
        /// </summary>
        private static void ResolveMultiSelectMultiLookup(BusinessData record, RecordField idField, List<RecordField> fields)
        {
            const string nameTerminator = "_cwname", tableNameTerminator = "_tablename";

            // The dictionary is created on first use and has the same type as the business-object
            // one.
            if (record.MultiSelectMultiLookupFields == null)
            {
                record.MultiSelectMultiLookupFields = new MultiSelectBusinessObjectDataDictionary();
            }

            if (idField.Value.IsEmpty())
            {
                record.AddMultiSelectMultiLookupValue(idField.Name, null, string.Empty, string.Empty);
                record.SetChangedMultiSelect(idField.Name, !record.Id.HasValue || idField.Dirty);
                return;
            }

            string[] ids = idField.Value.Split(new[] { "~" }, StringSplitOptions.None);
            RecordField fieldNames = fields.FirstOrDefault(x => x.LinkedField.IsNotEmpty() && x.Name.IsNotEmpty() && x.LinkedField.Equals(idField.Name) && x.Name.Equals(idField.Name + nameTerminator));
            RecordField fieldTableNames = fields.FirstOrDefault(x => x.LinkedField.IsNotEmpty() && x.Name.IsNotEmpty() && x.LinkedField.Equals(idField.Name) && x.Name.Equals(idField.Name + tableNameTerminator));

            // If either companion field is missing, the field is skipped entirely: no values are
            // added and no changed flag is set.
            if (fieldNames == null || fieldTableNames == null)
            {
                return;
            }

            string[] nameFields = fieldNames.Value.Split(new[] { "~" }, StringSplitOptions.None);
            string[] tableNameFields = fieldTableNames.Value.Split(new[] { "~" }, StringSplitOptions.None);

            for (int currentKey = 0; currentKey < ids.Length; currentKey++)
            {
                record.AddMultiSelectMultiLookupValue(idField.Name, ids[currentKey].ToGuid(), nameFields[currentKey], tableNameFields[currentKey]);
            }

            record.SetChangedMultiSelect(idField.Name, !record.Id.HasValue || idField.Dirty);
        }

        /// <summary>
        /// Stores the Guid parsed from Value, or null when it does not parse. Unlike most
        /// resolvers, it sets the changed flag and the old value whether or not there is an Id, and
        /// the old value is the parsed previous Guid, which may be null.
        /// </summary>
        private static void ResolveLookup(BusinessData record, RecordField x)
        {
            if (x.Value.ToGuid().HasValue)
            {
                record[x.Name] = x.Value.ToGuid().Value;
            }
            else
            {
                record[x.Name] = null;
            }

            record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);
            record.SetOldValue(x.Name, x.PreviousValue.ToGuid());
        }

        /// <summary>
        /// Stores the option number, and stores the display name from DisplayName under the name
        /// plus the suffix. Only a number above zero counts as a selection; zero or a negative
        /// result is stored as null.
        /// </summary>
        private static void ResolvePicklist(BusinessData record, RecordField x)
        {
            const string nameTerminator = "_cwname";

            if (x.Value.ToInt(0) > 0)
            {
                record[x.Name] = x.Value.ToInt(0);
            }
            else
            {
                record[x.Name] = null;
            }

            // Change flags and old values are recorded only for an existing record, so a new
            // record carries the values without flags. Inside this block Id is set, so the flag
            // comes from Dirty alone.
            if (record.Id.HasValue)
            {
                record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);

                if (x.PreviousValue.ToInt(0) > 0)
                {
                    record.SetOldValue(x.Name, x.PreviousValue.ToInt(0));
                }
                else
                {
                    record.SetOldValue(x.Name, null);
                }
            }
            
            // Example: a field status with display name Open also writes status_cwname = Open, and
            // on an existing record PreviousDisplayName becomes its old value.
            string dn = $"{x.Name}{nameTerminator}";

            record[dn] = x.DisplayName;

            if (record.Id.HasValue)
            {
                record.SetChanged(dn, !record.Id.HasValue || x.Dirty);
                record.SetOldValue(dn, x.PreviousDisplayName);
            }
        }

        /// <summary>
        /// Parses the trimmed text into a TimeSpan, or stores null when it is empty. Only an
        /// existing record gets a changed flag, and an old value is set only when a previous value
        /// exists.
        /// </summary>
        private static void ResolveTimeField(BusinessData record, RecordField x)
        {
            if (x.Value.IsNotEmpty())
            {
                record[x.Name] = x.Value.Trim().ToTimeSpan();
            }
            else
            {
                record[x.Name] = null;
            }

            if (record.Id.HasValue)
            {
                record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);

                if (x.PreviousValue.IsNotEmpty())
                {
                    record.SetOldValue(x.Name, x.PreviousValue.ToTimeSpan());
                }
            }
        }

        /// <summary>
        /// Stores trimmed text, or an empty string rather than null when blank. The changed flag
        /// and the old value, kept as raw text, are set only for an existing record.
        /// </summary>
        private static void ResolveStringField(BusinessData record, RecordField x)
        {
            // If an earlier field already wrote this name, such as a picklist's suffixed
            // display-name key, this field is ignored.
            if (record.Contains(x.Name))
            {
                return;
            }

            if (x.Value.IsNotEmpty())
            {
                record[x.Name] = x.Value.Trim();
            }
            else
            {
                record[x.Name] = string.Empty;
            }

            if (record.Id.HasValue)
            {
                record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);
                record.SetOldValue(x.Name, x.PreviousValue);
            }
        }

        /// <summary>
        /// Stores the trimmed value as an int, or null when empty, and always sets the changed
        /// flag; the old value is set only when a previous value exists.
        /// </summary>
        private static void ResolveNumeric(BusinessData record, RecordField x)
        {
            if (x.Value.IsNotEmpty())
            {
                record[x.Name] = x.Value.Trim().ToInt(0);
            }
            else
            {
                record[x.Name] = null;
            }

            record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);

            if (x.PreviousValue.IsNotEmpty())
            {
                record.SetOldValue(x.Name, x.PreviousValue.ToInt(0));
            }
        }

        /// <summary>
        /// Parses the value and the previous value with the request culture. An empty value becomes
        /// null, the changed flag is always set, and the old value is set only when a previous
        /// value exists.
        /// </summary>
        private static void ResolveDecimal(CultureInfo culture, BusinessData record, RecordField x)
        {
            if (x.Value.IsNotEmpty())
            {
                record[x.Name] = x.Value.Trim().ToDecimal(culture, 0.00M);
            }
            else
            {
                record[x.Name] = null;
            }

            record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);

            if (x.PreviousValue.IsNotEmpty())
            {
                record.SetOldValue(x.Name, x.PreviousValue.ToDecimal(culture, 0.00M));
            }
        }

        /// <summary>
        /// Value is converted with ToNullableBool and the previous value with ToBool; unlike most
        /// resolvers, no emptiness check comes before the current value is converted.
        /// </summary>
        private static void ResolveBoolean(BusinessData record, RecordField x)
        {          
            record[x.Name] = x.Value.ToNullableBool();

            record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);

            if (x.PreviousValue.IsNotEmpty())
            {
                record.SetOldValue(x.Name, x.PreviousValue.ToBool());
            }
        }

        /// <summary>
        /// Parses a date-only value with the request culture. An empty value becomes null, the
        /// changed flag is always set, and the old value is set only when a previous value exists.
        /// </summary>
        private static void ResolveDate(CultureInfo culture, BusinessData record, RecordField x)
        {
            if (x.Value.IsNotEmpty())
            {
                record[x.Name] = x.Value.Trim().ToDate(culture);
            }
            else
            {
                record[x.Name] = null;
            }

            record.SetChanged(x.Name, !record.Id.HasValue || x.Dirty);

            if (x.PreviousValue.IsNotEmpty())
            {
                record.SetOldValue(x.Name, x.PreviousValue.ToDate(culture));
            }
        }

        /// <summary>
        /// Combines this date field with its linked time field into one DateTime, stored under the
        /// date field's name. The text is built as date, a space, then time, and trimmed before it
        /// is parsed with the request culture: date D with time T parses "D T", and date D with no
        /// time parses "D". The previous value is built the same way from both previous values.
        /// </summary>
        private static void ResolveDateTime(CultureInfo culture, BusinessData record, RecordField dateField, List<RecordField> fields)
        {
            // A name already written by an earlier field is left as it is.
            if (record.Contains(dateField.Name))
            {
                return;
            }

            string dateSubmittedValue = string.Empty;
            string timeSubmittedValue = string.Empty;
            string datePreviousValue = string.Empty;
            string timePreviousValue = string.Empty;

            // The linked time field is matched by name, ignoring case. When it is absent, only
            // the date is used.
            RecordField timeField = Enumerable.FirstOrDefault(fields, x => x.LinkedField.IsNotEmpty() && x.LinkedField.Equals(dateField.Name, System.StringComparison.OrdinalIgnoreCase));

            // The date field's Value is trimmed directly, so it must not be null; the time parts
            // fall back to empty strings when there is no linked field.
            dateSubmittedValue = dateField.Value.Trim();
            datePreviousValue = dateField.PreviousValue;

            timeSubmittedValue = timeField?.Value ?? string.Empty;
            timePreviousValue = timeField?.PreviousValue ?? string.Empty;

            DateTime? submittedValue = string.Format("{0} {1}", dateSubmittedValue.Trim(), (timeSubmittedValue.IsNotEmpty() ? timeSubmittedValue.Trim() : string.Empty)).Trim().ToDate(culture);
            DateTime? previousValue = string.Format("{0} {1}", (datePreviousValue.IsNotEmpty() ? datePreviousValue.Trim() : string.Empty), (timePreviousValue.IsNotEmpty() ? timePreviousValue.Trim() : string.Empty)).Trim().ToDate(culture);

            if (submittedValue.HasValue)
            {
                record[dateField.Name] = submittedValue;
            }
            else
            {
                record[dateField.Name] = null;
            }

            // The field counts as changed when the record is new or when either the date field or
            // its linked time field is dirty, so editing only the time still marks the date-time
            // changed.
            record.SetChanged(dateField.Name, !record.Id.HasValue || dateField.Dirty || (timeField != null && timeField.Dirty));

            // The old value is set only if the combined previous text parses to a date.
            if (previousValue.HasValue)
            {
                record.SetOldValue(dateField.Name, previousValue);
            }
        }
    }

    /// <summary>
    /// Shape that Data deserializes into: an optional Id, an object name, and the ordered field
    /// list that ToBusinessData reads.
    /// </summary>
    [DataContract]
    public class Record
    {
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public List<RecordField> Fields { get; set; }
    }

    /// <summary>
    /// One field of a serialized record. Only Name and Value are data members; the other members
    /// carry just XmlAttribute, so DataContractSerializer leaves them out, while XmlSerializer
    /// writes them as attributes, three under the short names Disp, PrevValue and PrevDisp.
    /// </summary>
    [DataContract]
    public class RecordField
    {
        [XmlAttribute]
        [DataMember]
        public string Name { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Raw field-type number, which FieldType reads as BusinessObjectFieldType.
        /// </summary>
        [XmlAttribute]
        public int Type { get; set; }

        [XmlAttribute]
        public string LinkedField { get; set; }

        /// <summary>
        /// For an existing record, this flag decides the changed flag that the resolvers set.
        /// </summary>
        [XmlAttribute]
        public bool Dirty { get; set; }

        [XmlAttribute("Disp")]
        public string DisplayName { get; set; }

        [XmlAttribute("PrevValue")]
        public string PreviousValue { get; set; }

        [XmlAttribute("PrevDisp")]
        public string PreviousDisplayName { get; set; }

        /// <summary>
        /// XmlIgnore keeps this derived, read-only value out of the XML.
        /// </summary>
        [XmlIgnore]
        public BusinessObjectFieldType FieldType
        {
            get
            {
                return (BusinessObjectFieldType)Type;
            }
        }
    }
}
