/*
 * Wraps one documentrulecondition row as a BusinessData record whose values sit in the base
 * class's indexed store, keyed by lowercase column names. Each typed property reads and writes one
 * of those entries. Parallel groups expose the previous value, whether it changed, and display
 * names or codes for reference and picklist columns. The right side of a condition is kept as
 * serialized text in rightvalue. RightValues parses that text once into a cached ConditionValue,
 * SetRightValue appends to the object, and SetRighValueXml must be called afterwards to write the
 * changes back into the column.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities.FormsEngine;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Logging;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// DataContract serialization writes only members marked DataMember, and no member declared in
    /// this class has that mark. Any serialized state therefore has to come from BusinessData.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class DocumentRuleConditionRecord : BusinessData
    {
        #region メタデータ DocumentRuleCondition
        /// <summary>
        /// This table name and the key name below are passed to the BusinessData constructor.
        /// </summary>
        public const string DatabaseTableName = "documentrulecondition";
        public const string DatabasePrimaryKeyName = "documentruleconditionid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Cache behind RightValues. It is filled on the first read and never reset, so assigning
        /// RightValue afterwards does not change what RightValues returns.
        /// </summary>
        private ConditionValue _RightValues;

        /// <summary>
        /// Each call returns a new array of 14 column names, including the primary key, so callers
        /// may modify it without affecting others.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]{"conditionname","conditionoperatorid",DatabasePrimaryKeyName,"groupconditionid","leftattributename","leftentitylogicalname","leftplaceholderid","leftquestionid","leftquestionidentifierid","leftvaluetypeid",PrimaryFieldName,"order","rightvalue","rightvaluetypeid"};
        }
        #endregion

        /// <summary>
        /// DocumentRuleConditionRecord Constructor
        /// </summary>
        public DocumentRuleConditionRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #region Default primitive type properties
        [System.Runtime.Serialization.IgnoreDataMember]
        public string ConditionName
        {
        // The getter and setter must use the same key string, otherwise a written value would be
        // read back from a different entry.
        get { return this.GetFieldValue<string>("conditionname"); }
        set { this["conditionname"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? ConditionOperatorId
        {
        // Guid columns are read through GetGuidValue. Text and integer columns use GetFieldValue
        // with their own type.
        get { return GetGuidValue("conditionoperatorid"); }
        set { this["conditionoperatorid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? GroupConditionId
        {
        get { return GetGuidValue("groupconditionid"); }
        set { this["groupconditionid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LeftAttributeName
        {
        get { return this.GetFieldValue<string>("leftattributename"); }
        set { this["leftattributename"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LeftEntityLogicalName
        {
        get { return this.GetFieldValue<string>("leftentitylogicalname"); }
        set { this["leftentitylogicalname"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? LeftPlaceholderId
        {
        get { return GetGuidValue("leftplaceholderid"); }
        set { this["leftplaceholderid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? LeftQuestionId
        {
        get { return GetGuidValue("leftquestionid"); }
        set { this["leftquestionid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? LeftQuestionIdentifierId
        {
        get { return GetGuidValue("leftquestionidentifierid"); }
        set { this["leftquestionidentifierid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int? LeftValueTypeId
        {
        get { return this.GetFieldValue<int?>("leftvaluetypeid"); }
        set { this["leftvaluetypeid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string Name
        {
        // Name is stored under PrimaryFieldName, which is the name column. ConditionName is a
        // separate column, conditionname.
        get { return this.GetFieldValue<string>(PrimaryFieldName); }
        set { this[PrimaryFieldName] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int? Order
        {
        get { return this.GetFieldValue<int?>("order"); }
        set { this["order"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string RightValue
        {
        get { return this.GetFieldValue<string>("rightvalue"); }
        set { this["rightvalue"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int? RightValueTypeId
        {
        get { return this.GetFieldValue<int?>("rightvaluetypeid"); }
        set { this["rightvaluetypeid"] = value; }
        }

        #endregion

        #region Extended properties
        [System.Runtime.Serialization.IgnoreDataMember]
        public string ConditionOperatorIdName
        {
            // Each name companion uses the same column key as its id property and goes through the
            // base reference-name helpers in both directions.
            get { return GetReferenceFieldValueName("conditionoperatorid"); }
            set { SetReferenceFieldValueName("conditionoperatorid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string GroupConditionIdName
        {
            get { return GetReferenceFieldValueName("groupconditionid"); }
            set { SetReferenceFieldValueName("groupconditionid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LeftPlaceholderIdName
        {
            get { return GetReferenceFieldValueName("leftplaceholderid"); }
            set { SetReferenceFieldValueName("leftplaceholderid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LeftQuestionIdName
        {
            get { return GetReferenceFieldValueName("leftquestionid"); }
            set { SetReferenceFieldValueName("leftquestionid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LeftQuestionIdentifierIdName
        {
            get { return GetReferenceFieldValueName("leftquestionidentifierid"); }
            set { SetReferenceFieldValueName("leftquestionidentifierid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LeftValueTypeIdName
        {
            get { return GetReferenceFieldValueName("leftvaluetypeid"); }
            set { SetReferenceFieldValueName("leftvaluetypeid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string LeftValueTypeIdCode
        {
            // The Code properties exist only for the two integer value-type columns and are
            // read-only.
            get { return GetPickListCode("leftvaluetypeid"); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string RightValueTypeIdName
        {
            get { return GetReferenceFieldValueName("rightvaluetypeid"); }
            set { SetReferenceFieldValueName("rightvaluetypeid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string RightValueTypeIdCode
        {
            get { return GetPickListCode("rightvaluetypeid"); }
        }

        #endregion

        #region Retreive previous value properties
        public string PreviousConditionName
        {
            // Previous-value properties are read-only and use the same key and type as the
            // matching current-value property, via GetPreviousFieldValue or its Guid and
            // reference-name variants.
            get { return this.GetPreviousFieldValue<string>("conditionname"); }
        }

        public Guid? PreviousConditionOperatorId
        {
            get { return GetPreviousGuidValue("conditionoperatorid"); }
        }

        public string PreviousConditionOperatorIdName
        {
            get { return GetPreviousReferenceFieldValueName("conditionoperatorid"); }
        }

        public Guid? PreviousGroupConditionId
        {
            get { return GetPreviousGuidValue("groupconditionid"); }
        }

        public string PreviousGroupConditionIdName
        {
            get { return GetPreviousReferenceFieldValueName("groupconditionid"); }
        }

        public string PreviousLeftAttributeName
        {
            get { return this.GetPreviousFieldValue<string>("leftattributename"); }
        }

        public string PreviousLeftEntityLogicalName
        {
            get { return this.GetPreviousFieldValue<string>("leftentitylogicalname"); }
        }

        public Guid? PreviousLeftPlaceholderId
        {
            get { return GetPreviousGuidValue("leftplaceholderid"); }
        }

        public string PreviousLeftPlaceholderIdName
        {
            get { return GetPreviousReferenceFieldValueName("leftplaceholderid"); }
        }

        public Guid? PreviousLeftQuestionId
        {
            get { return GetPreviousGuidValue("leftquestionid"); }
        }

        public string PreviousLeftQuestionIdName
        {
            get { return GetPreviousReferenceFieldValueName("leftquestionid"); }
        }

        public Guid? PreviousLeftQuestionIdentifierId
        {
            get { return GetPreviousGuidValue("leftquestionidentifierid"); }
        }

        public string PreviousLeftQuestionIdentifierIdName
        {
            get { return GetPreviousReferenceFieldValueName("leftquestionidentifierid"); }
        }

        public int? PreviousLeftValueTypeId
        {
            get { return this.GetPreviousFieldValue<int?>("leftvaluetypeid"); }
        }

        public string PreviousLeftValueTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("leftvaluetypeid"); }
        }

        public string PreviousName
        {
            get { return this.GetPreviousFieldValue<string>(PrimaryFieldName); }
        }

        public int? PreviousOrder
        {
            get { return this.GetPreviousFieldValue<int?>("order"); }
        }

        public string PreviousRightValue
        {
            get { return this.GetPreviousFieldValue<string>("rightvalue"); }
        }

        public int? PreviousRightValueTypeId
        {
            get { return this.GetPreviousFieldValue<int?>("rightvaluetypeid"); }
        }

        public string PreviousRightValueTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("rightvaluetypeid"); }
        }

        #endregion

        #region Properties for determining primitive property change
        public bool ConditionNameHasChanged
        {
            // Each change flag passes its column key to HasChanged, so these keys must match the
            // ones the setters write.
            get { return HasChanged("conditionname"); }
        }

        public bool ConditionOperatorIdHasChanged
        {
            get { return HasChanged("conditionoperatorid"); }
        }

        public bool GroupConditionIdHasChanged
        {
            get { return HasChanged("groupconditionid"); }
        }

        public bool LeftAttributeNameHasChanged
        {
            get { return HasChanged("leftattributename"); }
        }

        public bool LeftEntityLogicalNameHasChanged
        {
            get { return HasChanged("leftentitylogicalname"); }
        }

        public bool LeftPlaceholderIdHasChanged
        {
            get { return HasChanged("leftplaceholderid"); }
        }

        public bool LeftQuestionIdHasChanged
        {
            get { return HasChanged("leftquestionid"); }
        }

        public bool LeftQuestionIdentifierIdHasChanged
        {
            get { return HasChanged("leftquestionidentifierid"); }
        }

        public bool LeftValueTypeIdHasChanged
        {
            get { return HasChanged("leftvaluetypeid"); }
        }

        public bool NameHasChanged
        {
            // Uses PrimaryFieldName, so the flag tracks the name column, not conditionname.
            get { return HasChanged(PrimaryFieldName); }
        }

        public bool OrderHasChanged
        {
            get { return HasChanged("order"); }
        }

        public bool RightValueHasChanged
        {
            get { return HasChanged("rightvalue"); }
        }

        public bool RightValueTypeIdHasChanged
        {
            get { return HasChanged("rightvaluetypeid"); }
        }

        #endregion

        #region Convenience properties
        public DocumentRuleConditionLeftValueType LeftValueType
        {
            // GetValueOrDefault turns a null LeftValueTypeId into 0, so an unset column reads as
            // the enum member with value 0. An integer with no enum member is cast through
            // unchecked.
            get { return (DocumentRuleConditionLeftValueType)this.LeftValueTypeId.GetValueOrDefault(); }
        }

        public DocumentRuleConditionRightValueType RightValueType
        {
            // The right side follows the same rule: null becomes 0 before the cast.
            get { return (DocumentRuleConditionRightValueType)this.RightValueTypeId.GetValueOrDefault(); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public ConditionValue RightValues {
            get {
                // Parsing happens only while _RightValues is null, which is before the first
                // successful read.
                if (this._RightValues == null) {
                    // An empty rightvalue is not parsed.
                    if (this.RightValue.IsNotEmpty()) {
                        this._RightValues = Serializer.Deserialize<ConditionValue>(this.RightValue);
                    }
                    // This check covers both an empty column and a deserializer that returns null,
                    // so the getter never returns null. An exception thrown by Deserialize
                    // propagates and leaves the cache empty, so the next read tries again.
                    if (this._RightValues == null) {
                        this._RightValues = new ConditionValue();
                    }
                }
                return this._RightValues;
            }
        }
        #endregion

        #region Methods
        public void SetRighValueXml()
        {
            // SetRightValue changes only the cached object, so this call is needed before a change
            // reaches the rightvalue column. Called on a record with nothing stored, it writes
            // whatever GetXml returns for a fresh ConditionValue.
            this.RightValue = this.RightValues.GetXml();
        }

        public List<string> GetRightValueList()
        {
            // Any exception from reading RightValues, including a failed parse of rightvalue, is
            // logged and replaced by a new empty list. That list is not attached to the record, so
            // adding to it changes nothing.
            try
            {
                return this.RightValues.Values;
            }
            catch (Exception oe)
            {
                Logger.TraceError(oe);
                return new List<string>();
            }
        }

        public void SetRightValue(string rightValue, string label = "")
        {
            // A value that IsNotEmpty rejects is skipped together with its label. Repeated values
            // are appended again, because there is no duplicate check.
            if (rightValue.IsNotEmpty())
            {
                this.RightValues.Values.Add(rightValue);
                // A label is added only when present, so Values and Labels can fall out of step.
                // For example, SetRightValue("a", "A") followed by SetRightValue("b") leaves
                // Values [a, b] and Labels [A].
                if (label.IsNotEmpty())
                {
                    this.RightValues.Labels.Add(label);
                }
            }
        }
        #endregion
        #region Inner class
        public static class Fields
        {
            /// <summary>
            /// These column keys are static readonly rather than const, so they cannot be used as
            /// switch case labels or attribute arguments.
            /// </summary>
            public static readonly string ConditionName = "conditionname";
            public static readonly string ConditionOperatorId = "conditionoperatorid";
            public static readonly string GroupConditionId = "groupconditionid";
            public static readonly string Inactive = "inactive";
            public static readonly string LeftAttributeName = "leftattributename";
            public static readonly string LeftEntityLogicalName = "leftentitylogicalname";
            public static readonly string LeftPlaceholderId = "leftplaceholderid";
            public static readonly string LeftQuestionId = "leftquestionid";
            public static readonly string LeftQuestionIdentifierId = "leftquestionidentifierid";
            public static readonly string LeftValueTypeId = "leftvaluetypeid";
            /// <summary>
            /// Name is bound to PrimaryFieldName, so the two cannot drift apart.
            /// </summary>
            public static readonly string Name = PrimaryFieldName;
            public static readonly string Order = "order";
            public static readonly string RightValue = "rightvalue";
            public static readonly string RightValueTypeId = "rightvaluetypeid";
        }
        #endregion
    }
}
