/*
 * Holds a duplicate detection condition as plain serializable properties on a CachedInstance, and
 * converts it to the BusinessData form in DuplicateDetectionConditionRecord. The query methods
 * build their load queries from the record type's column list. SetValue assigns one column value
 * at a time by column name, and ToBusinessData copies the properties back into a new record. Both
 * types use the same table, key and column keys, so a change to a column must be made in both.
 */
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Unlike in the record type, the properties here are auto-properties marked [DataMember], so
    /// their values are serialized with the object itself.
    /// </summary>
    [DataContract]
    public class DuplicateDetectionCondition
        : CachedInstance
    {

        #region Constructor

        public DuplicateDetectionCondition()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Static Properties
        public const string DatabaseTableName = "duplicatedetectioncondition";
        public const string DatabasePrimaryKeyName = "duplicatedetectionconditionid";
        public const string PrimaryFieldName = "name";

        #endregion

        #region Properties

        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }
        [DataMember]
        public int? CriterionId { get; set; }
        [DataMember]
        public Guid? duplicatedetectionruleid { get; set; }
        [DataMember]
        public bool? IgnoreBlankValues { get; set; }
        [DataMember]
        public bool? Inactive { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public int? nofcharacters { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Selects the record type's 13 columns with an AND filter on duplicatedetectionconditionid
        /// = id. Unlike the record type's query, it does not set IncludeDisplayNameData.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DuplicateDetectionConditionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }

        /// <summary>
        /// When includeInactive is false, only conditions whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DuplicateDetectionConditionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // With includeInactive true, no filter or condition is added at all.
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false, null);
            return query;
        }

        /// <summary>
        /// Assigns one column value by name; the name is compared after ToLower, so "Name" and
        /// "name" both reach the name property. A null value returns at once, so it never clears a
        /// property that is already set, and a name matching no branch is ignored. When value is
        /// not null, field must not be null. The casts need the value boxed as exactly int, bool or
        /// string; another boxed type, such as a long for criterionid, throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            else if (field.ToLower() == "businessobjectfieldid")
            {
                this.BusinessObjectFieldId = ToGuid(value);
            }
            else if (field.ToLower() == "criterionid")
            {
                this.CriterionId = (int?)value;
            }
            else if (field.ToLower() == "duplicatedetectionruleid")
            {
                this.duplicatedetectionruleid = ToGuid(value);
            }
            else if (field.ToLower() == "ignoreblankvalues")
            {
                this.IgnoreBlankValues = (bool?)value;
            }
            else if (field.ToLower() == "inactive")
            {
                this.Inactive = (bool?)value;
            }
            else if (field.ToLower() == "name")
            {
                this.name = (string)value;
            }
            else if (field.ToLower() == "nofcharacters")
            {
                this.nofcharacters = (int?)value;
            }
            else if (field.ToLower() == DatabasePrimaryKeyName)
            {
                // The key column sets both DataId and Id to the same Guid.
                this.DataId = ToGuid(value).Value;
                this.Id = this.DataId;
            }
        }

        /// <summary>
        /// Builds a new DuplicateDetectionConditionRecord and writes every property, null included,
        /// under its column key. When DataId is Guid.Empty, the record gets no key value. The as
        /// cast returns null when T is neither DuplicateDetectionConditionRecord nor one of its
        /// base types.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessData = new DuplicateDetectionConditionRecord();
            businessData["businessobjectfieldid"] = this.BusinessObjectFieldId;
            businessData["criterionid"] = this.CriterionId;
            businessData["duplicatedetectionruleid"] = this.duplicatedetectionruleid;
            businessData["ignoreblankvalues"] = this.IgnoreBlankValues;
            businessData["inactive"] = this.Inactive;
            businessData["name"] = this.name;
            businessData["nofcharacters"] = this.nofcharacters;
            if (this.DataId != Guid.Empty)
            {
                businessData[DatabasePrimaryKeyName] = this.DataId;
            }
            return (businessData as T);
        }
        #endregion
    }
}
