/*
 * Describes a published business object and its list of published fields, and offers two lookups
 * over that list. PublishedFieldIdDictionary and PublishedFieldNameDictionary are each built from
 * Fields on first read and then cached, so they show Fields only as it stood at that moment.
 * AddField turns a BusinessObjectField into a PublishedBusinessObjectField and appends it, and
 * GetFieldLabel reads labels through the name lookup. The field class's two IsValid methods screen
 * fields for data views by name and type.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedBusinessObject
    {
        public PublishedBusinessObject()
        {
            // Starts with an empty list so that AddField and both lookup builders can call into
            // Fields on a new instance.
            Fields = new List<PublishedBusinessObjectField>();
        }

        [DataMember]
        public BusinessObject BusinessObject { get; set; }

        [DataMember]
        public string SingularName { get; set; }

        [DataMember]
        public string PluralName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<PublishedBusinessObjectField> Fields { get; set; }

        /// <summary>
        /// Indexes Fields by each field's DataId. It is built once, on first read, and never
        /// rebuilt, so fields added later through AddField, or by replacing Fields, are missing
        /// from it. It has no DataMember, so it is not part of the data contract.
        /// </summary>
        public GuidValueDictionary<PublishedBusinessObjectField> PublishedFieldIdDictionary
        {
            get {
                if(_PublishedFieldIdDictionary == null)
                {
                    _PublishedFieldIdDictionary = new GuidValueDictionary<PublishedBusinessObjectField>();
                    Fields.ForEach(x => {
                        // When two fields share a DataId, the first in list order is kept and
                        // later ones are skipped, which avoids an exception from Add.
                        if (!_PublishedFieldIdDictionary.ContainsKey(x.Field.DataId))
                        {
                            _PublishedFieldIdDictionary.Add(x.Field.DataId, x);
                        }
                    });
                }

                return _PublishedFieldIdDictionary;
            }
        }
        /// <summary>
        /// Backing cache; null means the id lookup has not been built yet.
        /// </summary>
        private GuidValueDictionary<PublishedBusinessObjectField> _PublishedFieldIdDictionary;

        /// <summary>
        /// Uses the same build-once scheme as the id lookup, keyed by Field.Name; for duplicate
        /// names the first field in Fields wins.
        /// </summary>
        public NameValueDictionary<PublishedBusinessObjectField> PublishedFieldNameDictionary
        {
            get
            {
                if (_PublishedFieldNameDictionary == null)
                {
                    _PublishedFieldNameDictionary = new NameValueDictionary<PublishedBusinessObjectField>();
                    Fields.ForEach(x => {
                        if (!_PublishedFieldNameDictionary.ContainsKey(x.Field.Name))
                        {
                            _PublishedFieldNameDictionary.Add(x.Field.Name, x);
                        }
                    });
                }

                return _PublishedFieldNameDictionary;
            }
        }
        private NameValueDictionary<PublishedBusinessObjectField> _PublishedFieldNameDictionary;

        /// <summary>
        /// gets label of a field specified by fieldName from a dictionary object. 
        /// </summary>
        /// <param name="fieldName">field name in lower case without space</param>
        /// <param name="defaultLabel">label to return if the fieldName is not found</param>
        /// <returns></returns>
        public string GetFieldLabel(string fieldName, string defaultLabel)
        {
            PublishedBusinessObjectField publishedField;
            // The name lookup is cached at first use, so a field added after that is not found
            // here and defaultLabel is returned.
            if (PublishedFieldNameDictionary.TryGetValue(fieldName, out publishedField))
            {
                // For a field that is found, the result comes from its Label, with defaultLabel
                // passed on as the fallback value.
                return publishedField.Label.GetValueOrDefault(defaultLabel);
            }

            return defaultLabel;
        }

        /// <summary>
        /// Copies the five default-value properties from field. Label, BusinessObjectName,
        /// OptionSetValues and the other members stay unset. Both optional names default to empty
        /// strings, not null.
        /// </summary>
        internal PublishedBusinessObjectField AddField(BusinessObjectField field, string referenceBusinessObjectName = "", string tooltip = "")
        {
            PublishedBusinessObjectField publishedField = new PublishedBusinessObjectField()
            {
                Field = field,
                ReferenceBusinessObjectName = referenceBusinessObjectName,
                Tooltip = tooltip,
                DefaultBooleanValue = field.DefaultBooleanValue,
                DefaultDecimalValue = field.DefaultDecimalValue,
                DefaultGUIDValue = field.DefaultGUIDValue,
                DefaultNumericValue = field.DefaultNumericValue,
                DefaultToTodaysDate = field.DefaultToTodaysDate
            };

            // The field is added to Fields only; neither cached lookup is updated, so fields must
            // be added before either dictionary is first read.
            Fields.Add(publishedField);

            return publishedField;
        }
    }

    /// <summary>
    /// Published view of one BusinessObjectField: display texts, reference names, default values
    /// and option data, plus checks that decide whether the field may appear in data views.
    /// </summary>
    [DataContract]
    public class PublishedBusinessObjectField
    {
        [DataMember]
        public BusinessObjectField Field { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Tooltip { get; set; }

        [DataMember]
        public string RegularExpressionMessage { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectName { get; set; }

        [DataMember]
        public string ReferenceChecklistBusinessObjectName { get; set; }

        [DataMember]
        public bool? DefaultBooleanValue { get; set; }

        [DataMember]
        public int? DefaultNumericValue { get; set; }

        [DataMember]
        public decimal? DefaultDecimalValue { get; set; }

        [DataMember]
        public Guid? DefaultGUIDValue { get; set; }

        [DataMember]
        public bool? DefaultToTodaysDate { get; set; }

        [DataMember]
        public List<PublishedOptionSetValue> OptionSetValues { get; set; }

        [DataMember]
        public LookupDefaultValue LookupDefaultValue { get; set; }

        [DataMember]
        public MultiLookupDefaultValue MultiLookupDefaultValue { get; set; }

        [DataMember]
        public bool? AllowNullableBoolan { get; set; }

        #region public methods

        /// <summary>
        /// Returns whether the field can be used in relationship and parent type dataviews and build dataview steps
        /// </summary>
        /// <returns></returns>
        public bool IsValidForParentDataView()
        {
            // Rejects createdby, modifiedby, createdon, modifiedon, the two import sequence
            // fields, primary keys (a null IsPrimaryKey counts as false) and eight field types.
            // Names are compared with case-sensitive ordinal Equals, so a field named CreatedOn is
            // not rejected by name.
            return !(this.Field.Name.Equals("createdby") ||
                            this.Field.Name.Equals("modifiedby") ||
                            this.Field.IsPrimaryKey.GetValueOrDefault() ||
                            this.Field.Name.Equals("createdon") ||
                            this.Field.Name.Equals("modifiedon") ||
                            this.Field.Name.Equals("importcreatesequence") ||
                            this.Field.Name.Equals("importupdatesequence") ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.LongText ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.Condition ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.MultiSelectOptionSet ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.MultiSelectOption ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.MultiSelectBusinessObject ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.Localized ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.Chart ||
                            this.Field.BusinessObjectFieldType == BusinessObjectFieldType.Checklist
                          );
        }

        public bool IsValidForDataView()
        {
            // This check is looser than IsValidForParentDataView. It allows the created and
            // modified fields and the MultiSelectOption, MultiSelectBusinessObject, Localized and
            // Checklist types. For example, a createdon field of an allowed type passes here but
            // fails the parent check.
            return !(
                        this.Field.IsPrimaryKey.GetValueOrDefault() ||
                        this.Field.Name.Equals("importcreatesequence") ||
                        this.Field.Name.Equals("importupdatesequence") ||
                        this.Field.BusinessObjectFieldType == BusinessObjectFieldType.LongText ||
                        this.Field.BusinessObjectFieldType == BusinessObjectFieldType.Condition ||
                        this.Field.BusinessObjectFieldType == BusinessObjectFieldType.MultiSelectOptionSet ||
                        this.Field.BusinessObjectFieldType == BusinessObjectFieldType.Chart
                    );
        }

        #endregion public methods
    }
}
