namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;
    using LorvoVia.Foundation.Interface;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// RulePlaceholder class.
    /// Use this class to modify or access record values with out-of-the-box logic. Use for best performance.
    /// To add new properties that are not already provided by this class, use RulePlaceholderRecord class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RulePlaceholder : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "ruleplaceholder";
        public const string DatabasePrimaryKeyName = "ruleplaceholderid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// RulePlaceholder constructor.
        /// </summary>
        public RulePlaceholder() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// Gets or sets DefaultBooleanValue.
        /// </summary>
        [DataMember]
        public Boolean? DefaultBooleanValue { get; set; }

        /// <summary>
        /// Gets or sets DefaultDateValue.
        /// </summary>
        [DataMember]
        public DateTime? DefaultDateValue { get; set; }

        /// <summary>
        /// Gets or sets DefaultDecimalValue.
        /// </summary>
        [DataMember]
        public decimal? DefaultDecimalValue { get; set; }

        /// <summary>
        /// Gets or sets DefaultNumericValue.
        /// </summary>
        [DataMember]
        public int? DefaultNumericValue { get; set; }

        /// <summary>
        /// Gets or sets DefaultTextValue.
        /// </summary>
        [DataMember]
        public string DefaultTextValue { get; set; }

        /// <summary>
        /// Gets or sets DocumentRuleId.
        /// </summary>
        [DataMember]
        public Guid? DocumentRuleId { get; set; }

        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets TypeId.
        /// </summary>
        [DataMember]
        public int? TypeId { get; set; }

        /// <summary>
        /// Returns DataQuery instance of this class to retrieve a RulePlaceholder record by record id.
        /// </summary>
        /// <param name="id">Record id</param>
        /// <returns>DataQuery instance</returns>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The field list comes from RulePlaceholderRecord, so a column added there is fetched
            // here too but is only kept if SetValue also handles it.
            DataQuery Query = new DataQuery(RulePlaceholder.DatabaseTableName, RulePlaceholderRecord.GetFieldNames())
            {
                PrimaryKeyName = RulePlaceholder.DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
            };

            // A single equality condition on the primary key, so the query yields at most one row.
            Query.AddThisTableCondition(RulePlaceholder.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return Query;
        }

        /// <summary>
        /// Returns DataQuery instance of the RulePlaceholder record.
        /// </summary>
        /// <param name="includeInactive">Set true to include inactive records</param>
        /// <returns>DataQuery instance</returns>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // includeInactive is not used, and no filter is set, so every row of the table is
            // returned.
            return new DataQuery(RulePlaceholder.DatabaseTableName, RulePlaceholderRecord.GetFieldNames()) { PrimaryKeyName = RulePlaceholder.DatabasePrimaryKeyName };
        }

        /// <summary>
        /// Sets RulePlaceholder record field with the value.
        /// </summary>
		/// <param name="field">Record field name</param>
		/// <param name="value">Record field value</param>
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property untouched, so a database null never clears a value
            // set earlier on this instance.
            if (value == null)
            {
                return;
            }

            // Field names are matched in lower case, so the case labels and the name constants
            // they use must stay lower case.
            switch (field.ToLower())
            {
                case "defaultbooleanvalue":
                    {
                        // The direct casts expect the exact boxed type; a value of another type,
                        // such as a long for an int field, throws InvalidCastException.
                        this.DefaultBooleanValue = (Boolean?)value;

                        break;
                    }
                case "defaultdatevalue":
                    {
                        this.DefaultDateValue = (DateTime?)value;

                        break;
                    }
                case "defaultdecimalvalue":
                    {
                        this.DefaultDecimalValue = (decimal?)value;

                        break;
                    }
                case "defaultnumericvalue":
                    {
                        this.DefaultNumericValue = (int?)value;

                        break;
                    }
                case "defaulttextvalue":
                    {
                        this.DefaultTextValue = (String)value;

                        break;
                    }
                case "documentruleid":
                    {
                        this.DocumentRuleId = ToGuid(value);

                        break;
                    }
                case RulePlaceholder.PrimaryFieldName:
                    {
                        this.Name = (String)value;

                        break;
                    }
                case "typeid":
                    {
                        this.TypeId = (int?)value;

                        break;
                    }
                case RulePlaceholder.DatabasePrimaryKeyName:
                    {
                        // The primary key is not nullable here; ToGuid must give a value or Value
                        // throws.
                        this.DataId = ToGuid(value).Value;
                        // Id mirrors DataId so both stay equal after a load.
                        this.Id = DataId;

                        break;
                    }

            }
        }

        /// <summary>
        /// Converts RulePlaceholder record into BusinessData so it could be saved to database.
        /// </summary>
        /// <typeparam name="T">Type of BusinessData</typeparam>
        /// <returns>BusinessData instance</returns>
        public override T ToBusinessData<T>()
        {
            RulePlaceholderRecord BusinessData = new RulePlaceholderRecord();

            // Null properties are still written, so saving can clear a column.
            BusinessData["defaultbooleanvalue"] = this.DefaultBooleanValue;
            BusinessData["defaultdatevalue"] = this.DefaultDateValue;
            BusinessData["defaultdecimalvalue"] = this.DefaultDecimalValue;
            BusinessData["defaultnumericvalue"] = this.DefaultNumericValue;
            BusinessData["defaulttextvalue"] = this.DefaultTextValue;
            BusinessData["documentruleid"] = this.DocumentRuleId;
            BusinessData[RulePlaceholder.PrimaryFieldName] = this.Name;
            BusinessData["typeid"] = this.TypeId;
            // An empty DataId marks a new record, so no key is written and the record is treated
            // as an insert.
            if (DataId != Guid.Empty)
            {
                BusinessData[RulePlaceholder.DatabasePrimaryKeyName] = DataId;
            }

            // The as cast yields null when T is not RulePlaceholderRecord or a base of it.
            return BusinessData as T;
        }

        /// <summary>
        /// Gets or sets Type.
        /// </summary>
        public PlaceholderType Type
        {
            get
            {
                // A missing TypeId reads as Unknown; an int with no matching member is cast
                // through unchanged.
                return this.TypeId.HasValue ?
                    (PlaceholderType)this.TypeId :
                    PlaceholderType.Unknown;
            }
            set
            {
                // Setting Type always stores a value, so Unknown is saved as its number rather
                // than as null.
                this.TypeId = (int)value;
            }
        }

        /// <summary>
        /// Gets ToQuestionType.
        /// </summary>
        public QuestionType ToQuestionType
        {
            get
            {
                // Unknown and any unlisted type fall back to a single line question, the same as
                // Text.
                switch (this.Type)
                {
                    case PlaceholderType.Boolean:
                        return QuestionType.TrueFalseQuestion;
                    case PlaceholderType.Date:
                        return QuestionType.DateQuestion;
                    case PlaceholderType.Decimal:
                        return QuestionType.DecimalQuestion;
                    case PlaceholderType.Numeric:
                        return QuestionType.NumericQuestion;
                    case PlaceholderType.Text:
                        return QuestionType.SingleLineQuestion;
                    default:
                        return QuestionType.SingleLineQuestion;
                }
            }
        }

        #region ICacheData implementation

        /// <summary>
        /// Gets StoreByName
        /// </summary>
        public bool StoreByName
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets StoreByGroupId1
        /// </summary>
        public bool StoreByGroupId1
        {
            get
            {
                // Placeholders are cached in groups keyed by CacheGroupId1, the owning document
                // rule.
                return true;
            }
        }

        /// <summary>
        /// Gets StoreByGroupId2
        /// </summary>
        public bool StoreByGroupId2
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets CacheGroupId1
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                // A placeholder with no DocumentRuleId falls into the Guid.Empty group.
                return this.DocumentRuleId.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gets CacheGroupId2
        /// </summary>
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Gets GroupId1Field
        /// </summary>
        public string GroupId1Field
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Gets GroupId2Field
        /// </summary>
        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Gets CacheNameField
        /// </summary>
        public string CacheNameField
        {
            get
            {
                return "";
            }
        }

        #endregion

        /// <summary>
        /// Clone this instance to a new instance.
        /// </summary>
        /// <returns>New instance of RulePlaceholder with all its data copied.</returns>
        public RulePlaceholder Clone()
        {
            // Clone copies values only; a caller can change the copy without touching the cached
            // instance.
            RulePlaceholder RulePlaceholderInstance = new RulePlaceholder();

            RulePlaceholderInstance.DataId = this.DataId;
            RulePlaceholderInstance.Id = this.Id;

            RulePlaceholderInstance.Name = this.Name;
            // Copying through Type turns a null TypeId into the Unknown value, so the clone always
            // has a TypeId.
            RulePlaceholderInstance.Type = this.Type;
            RulePlaceholderInstance.DocumentRuleId = this.DocumentRuleId;
            RulePlaceholderInstance.DefaultNumericValue = this.DefaultNumericValue;
            RulePlaceholderInstance.DefaultDecimalValue = this.DefaultDecimalValue;
            RulePlaceholderInstance.DefaultBooleanValue = this.DefaultBooleanValue;
            RulePlaceholderInstance.DefaultTextValue = this.DefaultTextValue;
            RulePlaceholderInstance.DefaultDateValue = this.DefaultDateValue;

            return RulePlaceholderInstance;
        }

    }
}
