/*
 * Gives a typed view of a documentrulegroupcondition row held in BusinessData's string-keyed field
 * store. Current properties read through GetFieldValue or GetGuidValue and write through the
 * indexer, so a property and the indexer entry with its column key hold one value. Name and Code
 * properties expose display names and pick-list codes. The Previous and HasChanged properties
 * expose the base class's previous-value and change tracking. The BlockType and GroupBy enum
 * wrappers repeat the mapping on GroupCondition.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Record Class

    [DataContract]
    public class GroupConditionRecord : BusinessData
    {
        #region Database Attributes

        public const string DatabaseTableName = "documentrulegroupcondition";
        public const string DatabasePrimaryKeyName = "documentrulegroupconditionid";

        public const string PrimaryFieldName = "name";

        #endregion Database Attributes

        #region Constructors

        public GroupConditionRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// new hides the base GetFieldNames. GroupCondition's queries use these six names as their
        /// select columns, with the primary key included and inactive left out.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            return new string[] { "conditionblocktypeid", "documentrulegroupconditionid", "documentrulestepid", "groupbyid", "name", "parentgroupconditionid" };
        }

        #endregion Constructors

        #region Public Instance Properites

        #region Current Field Properties

        /// <summary>
        /// IgnoreDataMember keeps the wrapper out of data contract serialization; the value is read
        /// from and written to the field store under conditionblocktypeid.
        /// </summary>
        [IgnoreDataMember]
        public int? ConditionBlockTypeId
        {
            get { return this.GetFieldValue<int?>("conditionblocktypeid"); }
            set { this["conditionblocktypeid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentRuleStepId
        {
            get { return this.GetGuidValue("documentrulestepid"); }
            set { this["documentrulestepid"] = value; }
        }

        [IgnoreDataMember]
        public int? GroupById
        {
            get { return this.GetFieldValue<int?>("groupbyid"); }
            set { this["groupbyid"] = value; }
        }

        [IgnoreDataMember]
        public string name
        {
            get { return this.GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public Guid? ParentGroupConditionId
        {
            get { return this.GetGuidValue("parentgroupconditionid"); }
            set { this["parentgroupconditionid"] = value; }
        }

        #endregion Current Field Properties

        #region Current Reference Field Value Name Properties

        /// <summary>
        /// Get and set go through the reference field name helpers under the same key as the id
        /// value.
        /// </summary>
        [IgnoreDataMember]
        public string ConditionBlockTypeIdName
        {
            get { return this.GetReferenceFieldValueName("conditionblocktypeid"); }
            set { this.SetReferenceFieldValueName("conditionblocktypeid", value); }
        }

        /// <summary>
        /// Code properties are read-only and exist only for the two integer columns,
        /// conditionblocktypeid and groupbyid, both through GetPickListCode.
        /// </summary>
        [IgnoreDataMember]
        public string ConditionBlockTypeIdCode
        {
            get { return this.GetPickListCode("conditionblocktypeid"); }
        }

        [IgnoreDataMember]
        public string DocumentRuleStepIdName
        {
            get { return this.GetReferenceFieldValueName("documentrulestepid"); }
            set { this.SetReferenceFieldValueName("documentrulestepid", value); }
        }

        [IgnoreDataMember]
        public string GroupByIdName
        {
            get { return this.GetReferenceFieldValueName("groupbyid"); }
            set { this.SetReferenceFieldValueName("groupbyid", value); }
        }

        [IgnoreDataMember]
        public string GroupByIdCode
        {
            get { return this.GetPickListCode("groupbyid"); }
        }

        [IgnoreDataMember]
        public string ParentGroupConditionIdName
        {
            get { return this.GetReferenceFieldValueName("parentgroupconditionid"); }
            set { this.SetReferenceFieldValueName("parentgroupconditionid", value); }
        }

        #endregion Current Reference Field Value Name Properties

        #region Previous Field Properties

        /// <summary>
        /// Previous properties mirror the current ones through the base class's previous-value
        /// getters and have no setter.
        /// </summary>
        public int? PreviousConditionBlockTypeId
        {
            get { return this.GetPreviousFieldValue<int?>("conditionblocktypeid"); }
        }

        public Guid? PreviousDocumentRuleStepId
        {
            get { return this.GetPreviousGuidValue("documentrulestepid"); }
        }

        public int? PreviousGroupById
        {
            get { return this.GetPreviousFieldValue<int?>("groupbyid"); }
        }

        public string Previousname
        {
            get { return this.GetPreviousFieldValue<string>(PrimaryFieldName); }
        }

        public Guid? PreviousParentGroupConditionId
        {
            get { return this.GetPreviousGuidValue("parentgroupconditionid"); }
        }

        #endregion Previous Field Properties

        #region Previous Reference Field Value Name Properties

        public string PreviousConditionBlockTypeIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("conditionblocktypeid"); }
        }

        public string PreviousDocumentRuleStepIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("documentrulestepid"); }
        }

        public string PreviousGroupByIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("groupbyid"); }
        }

        public string PreviousParentGroupConditionIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("parentgroupconditionid"); }
        }

        #endregion Previous Reference Field Value Name Properties

        #region Has Field Changed Properties

        /// <summary>
        /// Each flag passes its column key to HasChanged; nameHasChanged uses PrimaryFieldName,
        /// which is the name column.
        /// </summary>
        public bool ConditionBlockTypeIdHasChanged
        {
            get { return this.HasChanged("conditionblocktypeid"); }
        }

        public bool DocumentRuleStepIdHasChanged
        {
            get { return this.HasChanged("documentrulestepid"); }
        }

        public bool GroupByIdHasChanged
        {
            get { return this.HasChanged("groupbyid"); }
        }

        public bool nameHasChanged
        {
            get { return this.HasChanged(PrimaryFieldName); }
        }

        public bool ParentGroupConditionIdHasChanged
        {
            get { return this.HasChanged("parentgroupconditionid"); }
        }

        #endregion Has Field Changed Properties

        /// <summary>
        /// A null ConditionBlockTypeId reads as enum value 0, so an unset column gives
        /// (ConditionBlockType)0. There is no setter.
        /// </summary>
        public Enums.ConditionBlockType BlockType
        {
            get { return (Enums.ConditionBlockType)(this.ConditionBlockTypeId ?? 0); }
        }

        /// <summary>
        /// Setting GroupBy writes the enum's integer through GroupById, so the change lands in the
        /// groupbyid entry of the field store.
        /// </summary>
        public Enums.ConditionGroupByType GroupBy
        {
            get { return (Enums.ConditionGroupByType)(this.GroupById ?? 0); }
            set { this.GroupById = (int)value; }
        }

        #endregion Public Instance Properites

        #region Class Metadata

        /// <summary>
        /// Holds the column name strings. It includes inactive, which has no property here and is
        /// absent from GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string ConditionBlockTypeId = "conditionblocktypeid";
            public static readonly string DocumentRuleStepId = "documentrulestepid";
            public static readonly string GroupById = "groupbyid";
            public static readonly string Inactive = "inactive";
            public static readonly string name = "name";
            public static readonly string ParentGroupConditionId = "parentgroupconditionid";
        }

        #endregion Class Metadata
    }

    #endregion Record Class
}
