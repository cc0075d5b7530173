/*
 * Maps one row of the auditchangeset table, which records one changed field of an audited record:
 * the field's name, an integer type code, and its before and after values. Each kind of value
 * (text, boolean, date, date-time, decimal, int, guid, time, checklist) has its own Previous/New
 * pair of columns. The typed properties read and write the base BusinessData store by lower-case
 * column name, so each literal must match the column lists here and the constants in
 * AuditChangeSetProperties. The retrieve methods build DataQuery objects, either for one row by id
 * or for many rows from a request, and can left-join the parent audit to return its tablename as
 * the auditid_cwname display name. A data-contract deserialization hook restores the table and key
 * names, and the save hook only clears the update flag.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;

using LorvoVia.Foundation;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;

using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

using System.Runtime.Serialization;


namespace TorroVo.Sdk.SystemEntities
{
    #region AuditChangeSet

    /// <summary>
    /// Under [DataContract], the data-contract serializer writes only members marked [DataMember],
    /// and none in this class are. XmlSerializer does not honour [IgnoreDataMember], so the typed
    /// properties still appear in XML output, while members marked [XmlIgnore] do not.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AuditChangeSet : BusinessData
    {

        #region Static

        /// <summary>
        /// These table and key names are passed to the base constructor and reused by the query
        /// builders and the deserialization hook. AuditChangeSetProperties repeats the same
        /// strings, so a rename has to change both files.
        /// </summary>
        public const string DatabaseTableName = "auditchangeset";
        /// <summary>
        /// Because these are const, their values are copied into any assembly compiled against
        /// them, and a change only takes effect after those assemblies are rebuilt.
        /// </summary>
        public const string DatabasePrimaryKeyName = "auditchangesetid";

        #endregion

        #region Fields

        /// <summary>
        /// Column list for the plain retrieve queries: the primary key first, then 21 data columns
        /// (auditid, fieldname, fieldtype and nine Previous/New pairs). A new property needs its
        /// column added here and in GetAllFields, using the same literal as its getter and setter.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] { 
            DatabasePrimaryKeyName,
            "auditid",
            "fieldname",
            "fieldtype",
            "newbooleanvalue",
            "newchecklistvalue",
            "newdatetimevalue",
            "newdatevalue",
            "newdecimalvalue",
            "newguidvalue",
            "newintvalue",
            "newtimevalue",
            "newvalue",
            "previousbooleanvalue",
            "previouschecklistvalue",
            "previousdatetimevalue",
            "previousdatevalue",
            "previousdecimalvalue",
            "previousguidvalue",
            "previousintvalue",
            "previoustimevalue",
            "previousvalue"};
        }

        /// <summary>
        /// Holds the same 22 names in the same order as GetFields. It is used by the formatted
        /// by-id query and by the request-based multiple query, so both lists must be kept in step
        /// when columns change.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] { 
            DatabasePrimaryKeyName,
            "auditid",
            "fieldname",
            "fieldtype",
            "newbooleanvalue",
            "newchecklistvalue",
            "newdatetimevalue",
            "newdatevalue",
            "newdecimalvalue",
            "newguidvalue",
            "newintvalue",
            "newtimevalue",
            "newvalue",
            "previousbooleanvalue",
            "previouschecklistvalue",
            "previousdatetimevalue",
            "previousdatevalue",
            "previousdecimalvalue",
            "previousguidvalue",
            "previousintvalue",
            "previoustimevalue",
            "previousvalue"};
        }
        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It passes the fixed table and
        /// key names to BusinessData.
        /// </summary>
        public AuditChangeSet() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }


        #endregion

        #region Properties


        /// <summary>
        /// Reference to the parent audit row. It is read through GetGuidValue, as are the two guid
        /// value columns, while the other columns use GetFieldValue&lt;T&gt;.
        /// </summary>
        [IgnoreDataMember]
        public Guid? AuditId
        {
            get { return this.GetGuidValue("auditid"); }
            set { this["auditid"] = value; }
        }


        /// <summary>
        /// Name of the changed field. AuditChangeSetProperties caps it at 128 characters and also
        /// makes it the table's primary field.
        /// </summary>
        [IgnoreDataMember()]
        public string FieldName
        {
            get { return this.GetFieldValue<string>("fieldname"); }
            set { this["fieldname"] = value; }
        }


        /// <summary>
        /// Untyped text slot for the new value. Each typed kind below has its own Previous/New
        /// pair, and the setters store whatever the caller passes, with no check against FieldType.
        /// </summary>
        [IgnoreDataMember()]
        public string NewValue
        {
            get { return this.GetFieldValue<string>("newvalue"); }
            set { this["newvalue"] = value; }
        }


        [IgnoreDataMember()]
        public string PreviousValue
        {
            get { return this.GetFieldValue<string>("previousvalue"); }
            set { this["previousvalue"] = value; }
        }


        /// <summary>
        /// When this getter yields null, ShouldSerializePreviousBooleanValue returns false and
        /// XmlSerializer leaves the element out. The other nullable value properties work the same
        /// way.
        /// </summary>
        [IgnoreDataMember()]
        public bool? PreviousBooleanValue
        {
            get { return this.GetFieldValue<bool?>("previousbooleanvalue"); }
            set { this["previousbooleanvalue"] = value; }
        }


        [IgnoreDataMember()]
        public bool? NewBooleanValue
        {
            get { return this.GetFieldValue<bool?>("newbooleanvalue"); }
            set { this["newbooleanvalue"] = value; }
        }


        /// <summary>
        /// This date column is kept apart from PreviousDateTimeValue. Only the date-time pair has
        /// local-time conversion helpers further down.
        /// </summary>
        [IgnoreDataMember()]
        public DateTime? PreviousDateValue
        {
            get { return this.GetFieldValue<DateTime?>("previousdatevalue"); }
            set { this["previousdatevalue"] = value; }
        }


        [IgnoreDataMember()]
        public DateTime? NewDateValue
        {
            get { return this.GetFieldValue<DateTime?>("newdatevalue"); }
            set { this["newdatevalue"] = value; }
        }


        [IgnoreDataMember()]
        public decimal? PreviousDecimalValue
        {
            get { return this.GetFieldValue<decimal?>("previousdecimalvalue"); }
            set { this["previousdecimalvalue"] = value; }
        }


        [IgnoreDataMember()]
        public decimal? NewDecimalValue
        {
            get { return this.GetFieldValue<decimal?>("newdecimalvalue"); }
            set { this["newdecimalvalue"] = value; }
        }


        [IgnoreDataMember()]
        public int? PreviousIntValue
        {
            get { return this.GetFieldValue<int?>("previousintvalue"); }
            set { this["previousintvalue"] = value; }
        }


        [IgnoreDataMember()]
        public int? NewIntValue
        {
            get { return this.GetFieldValue<int?>("newintvalue"); }
            set { this["newintvalue"] = value; }
        }


        /// <summary>
        /// The guid value pair uses the same GetGuidValue accessor as AuditId rather than
        /// GetFieldValue&lt;Guid?&gt;.
        /// </summary>
        [IgnoreDataMember]
        public Guid? PreviousGuidValue
        {
            get { return this.GetGuidValue("previousguidvalue"); }
            set { this["previousguidvalue"] = value; }
        }


        [IgnoreDataMember]
        public Guid? NewGuidValue
        {
            get { return this.GetGuidValue("newguidvalue"); }
            set { this["newguidvalue"] = value; }
        }


        [IgnoreDataMember()]
        public DateTime? PreviousDateTimeValue
        {
            get { return this.GetFieldValue<DateTime?>("previousdatetimevalue"); }
            set { this["previousdatetimevalue"] = value; }
        }


        [IgnoreDataMember()]
        public DateTime? NewDateTimeValue
        {
            get { return this.GetFieldValue<DateTime?>("newdatetimevalue"); }
            set { this["newdatetimevalue"] = value; }
        }


        /// <summary>
        /// Time values are exposed as TimeSpan? and are stored under their own column pair,
        /// separate from the date and date-time columns.
        /// </summary>
        [IgnoreDataMember()]
        public TimeSpan? PreviousTimeValue
        {
            get { return this.GetFieldValue<TimeSpan?>("previoustimevalue"); }
            set { this["previoustimevalue"] = value; }
        }


        [IgnoreDataMember()]
        public TimeSpan? NewTimeValue
        {
            get { return this.GetFieldValue<TimeSpan?>("newtimevalue"); }
            set { this["newtimevalue"] = value; }
        }


        /// <summary>
        /// Integer code for the kind of field that changed. The request-based multiple query sorts
        /// by it unless the caller supplies sort options.
        /// </summary>
        [IgnoreDataMember()]
        public int? FieldType
        {
            get { return this.GetFieldValue<int?>("fieldtype"); }
            set { this["fieldtype"] = value; }
        }


        /// <summary>
        /// Checklist values are held as text, like NewValue and PreviousValue. String-typed
        /// properties get no ShouldSerialize method, unlike the nullable ones.
        /// </summary>
        [IgnoreDataMember()]
        public string PreviousChecklistValue
        {
            get { return this.GetFieldValue<string>("previouschecklistvalue"); }
            set { this["previouschecklistvalue"] = value; }
        }


        [IgnoreDataMember()]
        public string NewChecklistValue
        {
            get { return this.GetFieldValue<string>("newchecklistvalue"); }
            set { this["newchecklistvalue"] = value; }
        }


        /// <summary>
        /// Each *HasChanged property asks the base HasChanged about the same column key that its
        /// matching property writes. A literal renamed in one place but not the other would
        /// silently check a different column.
        /// </summary>
        [XmlIgnore]
        public bool AuditIdHasChanged
        {
            get
            {
                return this.HasChanged("auditid");
            }
        }

        [XmlIgnore]
        public bool FieldNameHasChanged
        {
            get
            {
                return this.HasChanged("fieldname");
            }
        }

        [XmlIgnore]
        public bool NewValueHasChanged
        {
            get
            {
                return this.HasChanged("newvalue");
            }
        }

        [XmlIgnore]
        public bool PreviousValueHasChanged
        {
            get
            {
                return this.HasChanged("previousvalue");
            }
        }

        [XmlIgnore]
        public bool PreviousBooleanValueHasChanged
        {
            get
            {
                return this.HasChanged("previousbooleanvalue");
            }
        }

        [XmlIgnore]
        public bool NewBooleanValueHasChanged
        {
            get
            {
                return this.HasChanged("newbooleanvalue");
            }
        }

        [XmlIgnore]
        public bool PreviousDateValueHasChanged
        {
            get
            {
                return this.HasChanged("previousdatevalue");
            }
        }

        [XmlIgnore]
        public bool NewDateValueHasChanged
        {
            get
            {
                return this.HasChanged("newdatevalue");
            }
        }

        [XmlIgnore]
        public bool PreviousDecimalValueHasChanged
        {
            get
            {
                return this.HasChanged("previousdecimalvalue");
            }
        }

        [XmlIgnore]
        public bool NewDecimalValueHasChanged
        {
            get
            {
                return this.HasChanged("newdecimalvalue");
            }
        }

        [XmlIgnore]
        public bool PreviousIntValueHasChanged
        {
            get
            {
                return this.HasChanged("previousintvalue");
            }
        }

        [XmlIgnore]
        public bool NewIntValueHasChanged
        {
            get
            {
                return this.HasChanged("newintvalue");
            }
        }

        [XmlIgnore]
        public bool PreviousGuidValueHasChanged
        {
            get
            {
                return this.HasChanged("previousguidvalue");
            }
        }

        [XmlIgnore]
        public bool NewGuidValueHasChanged
        {
            get
            {
                return this.HasChanged("newguidvalue");
            }
        }

        [XmlIgnore]
        public bool PreviousDateTimeValueHasChanged
        {
            get
            {
                return this.HasChanged("previousdatetimevalue");
            }
        }

        [XmlIgnore]
        public bool NewDateTimeValueHasChanged
        {
            get
            {
                return this.HasChanged("newdatetimevalue");
            }
        }

        [XmlIgnore]
        public bool PreviousTimeValueHasChanged
        {
            get
            {
                return this.HasChanged("previoustimevalue");
            }
        }

        [XmlIgnore]
        public bool NewTimeValueHasChanged
        {
            get
            {
                return this.HasChanged("newtimevalue");
            }
        }

        [XmlIgnore]
        public bool FieldTypeHasChanged
        {
            get
            {
                return this.HasChanged("fieldtype");
            }
        }

        [XmlIgnore]
        public bool PreviousChecklistValueHasChanged
        {
            get
            {
                return this.HasChanged("previouschecklistvalue");
            }
        }

        [XmlIgnore]
        public bool NewChecklistValueHasChanged
        {
            get
            {
                return this.HasChanged("newchecklistvalue");
            }
        }

        /// <summary>
        /// The *OldValue getters return a column's earlier value from the base: guid columns
        /// through GetPreviousGuidValue and the rest through GetPreviousFieldValue&lt;T&gt;. They
        /// are read-only and kept out of XML.
        /// </summary>
        [XmlIgnore]
        public Guid? AuditIdOldValue
        {
            get { return this.GetPreviousGuidValue("auditid"); }
        }

        [XmlIgnore]
        public string FieldNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("fieldname"); }
        }

        /// <summary>
        /// This is the earlier value of the newvalue column itself, not the PreviousValue column.
        /// Each of these names joins the column name to the OldValue suffix.
        /// </summary>
        [XmlIgnore]
        public string NewValueOldValue
        {
            get { return this.GetPreviousFieldValue<string>("newvalue"); }
        }

        /// <summary>
        /// Likewise, this is the earlier content of the previousvalue column, separate from what
        /// PreviousValue returns now.
        /// </summary>
        [XmlIgnore]
        public string PreviousValueOldValue
        {
            get { return this.GetPreviousFieldValue<string>("previousvalue"); }
        }

        [XmlIgnore]
        public bool? PreviousBooleanValueOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("previousbooleanvalue"); }
        }

        [XmlIgnore]
        public bool? NewBooleanValueOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("newbooleanvalue"); }
        }

        [XmlIgnore]
        public DateTime? PreviousDateValueOldValue
        {
            get { return this.GetPreviousFieldValue<DateTime?>("previousdatevalue"); }
        }

        [XmlIgnore]
        public DateTime? NewDateValueOldValue
        {
            get { return this.GetPreviousFieldValue<DateTime?>("newdatevalue"); }
        }

        [XmlIgnore]
        public decimal? PreviousDecimalValueOldValue
        {
            get { return this.GetPreviousFieldValue<decimal?>("previousdecimalvalue"); }
        }

        [XmlIgnore]
        public decimal? NewDecimalValueOldValue
        {
            get { return this.GetPreviousFieldValue<decimal?>("newdecimalvalue"); }
        }

        [XmlIgnore]
        public int? PreviousIntValueOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("previousintvalue"); }
        }

        [XmlIgnore]
        public int? NewIntValueOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("newintvalue"); }
        }

        [XmlIgnore]
        public Guid? PreviousGuidValueOldValue
        {
            get { return this.GetPreviousGuidValue("previousguidvalue"); }
        }

        [XmlIgnore]
        public Guid? NewGuidValueOldValue
        {
            get { return this.GetPreviousGuidValue("newguidvalue"); }
        }

        [XmlIgnore]
        public DateTime? PreviousDateTimeValueOldValue
        {
            get { return this.GetPreviousFieldValue<DateTime?>("previousdatetimevalue"); }
        }

        [XmlIgnore]
        public DateTime? NewDateTimeValueOldValue
        {
            get { return this.GetPreviousFieldValue<DateTime?>("newdatetimevalue"); }
        }

        [XmlIgnore]
        public TimeSpan? PreviousTimeValueOldValue
        {
            get { return this.GetPreviousFieldValue<TimeSpan?>("previoustimevalue"); }
        }

        [XmlIgnore]
        public TimeSpan? NewTimeValueOldValue
        {
            get { return this.GetPreviousFieldValue<TimeSpan?>("newtimevalue"); }
        }

        [XmlIgnore]
        public int? FieldTypeOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("fieldtype"); }
        }

        [XmlIgnore]
        public string PreviousChecklistValueOldValue
        {
            get { return this.GetPreviousFieldValue<string>("previouschecklistvalue"); }
        }

        [XmlIgnore]
        public string NewChecklistValueOldValue
        {
            get { return this.GetPreviousFieldValue<string>("newchecklistvalue"); }
        }

        /// <summary>
        /// XmlSerializer calls a public bool ShouldSerializeX() to decide whether to write property
        /// X. Each method here returns true only when its nullable value is set, so empty columns
        /// are left out of the XML.
        /// </summary>
        public bool ShouldSerializeAuditId()
        {
            return (this.AuditId.HasValue);
        }

        public bool ShouldSerializePreviousBooleanValue()
        {
            return (this.PreviousBooleanValue.HasValue);
        }

        public bool ShouldSerializeNewBooleanValue()
        {
            return (this.NewBooleanValue.HasValue);
        }

        public bool ShouldSerializePreviousDateValue()
        {
            return (this.PreviousDateValue.HasValue);
        }

        public bool ShouldSerializeNewDateValue()
        {
            return (this.NewDateValue.HasValue);
        }

        public bool ShouldSerializePreviousDecimalValue()
        {
            return (this.PreviousDecimalValue.HasValue);
        }

        public bool ShouldSerializeNewDecimalValue()
        {
            return (this.NewDecimalValue.HasValue);
        }

        public bool ShouldSerializePreviousIntValue()
        {
            return (this.PreviousIntValue.HasValue);
        }

        public bool ShouldSerializeNewIntValue()
        {
            return (this.NewIntValue.HasValue);
        }

        public bool ShouldSerializePreviousGuidValue()
        {
            return (this.PreviousGuidValue.HasValue);
        }

        public bool ShouldSerializeNewGuidValue()
        {
            return (this.NewGuidValue.HasValue);
        }

        public bool ShouldSerializePreviousDateTimeValue()
        {
            return (this.PreviousDateTimeValue.HasValue);
        }

        public bool ShouldSerializeNewDateTimeValue()
        {
            return (this.NewDateTimeValue.HasValue);
        }

        public bool ShouldSerializePreviousTimeValue()
        {
            return (this.PreviousTimeValue.HasValue);
        }

        public bool ShouldSerializeNewTimeValue()
        {
            return (this.NewTimeValue.HasValue);
        }

        /// <summary>
        /// FieldType gets the same treatment: a null type code is not written to XML.
        /// </summary>
        public bool ShouldSerializeFieldType()
        {
            return (this.FieldType.HasValue);
        }
        #endregion

        #region references
        /// <summary>
        /// Display name of the referenced audit, kept by the base under the auditid key rather than
        /// as a column. The formatted queries select the joined audit's tablename as
        /// auditid_cwname, the name AuditChangeSetProperties gives AuditIdName. It is excluded from
        /// both XML and data-contract output.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember()]
        public string AuditIdName
        {
            get { return this.GetReferenceFieldValueName("auditid"); }
            set { this.SetReferenceFieldValueName("auditid", value); }
        }

        /// <summary>
        /// Tracks a change to the display name separately from AuditIdHasChanged, so changing only
        /// the name does not report the reference as changed.
        /// </summary>
        [XmlIgnore]
        public bool AuditIdNameHasChanged
        {
            get
            {
                return this.HasReferenceFieldValueNameChanged("auditid");
            }
        }
        [XmlIgnore]
        public string AuditIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("auditid"); }
        }
        #endregion


        #region Conversion Methods

        /// <summary>
        /// Returns the previous date-time converted by the base helper using the given user
        /// setting. Only the date-time pair has these conversions; the date and time columns do
        /// not.
        /// </summary>
        public DateTime? GetLocalPreviousDateTimeValue(IUserSetting userSetting)
        {
            return this.GetLocalDateTimeValue("previousdatetimevalue", userSetting);
        }

        /// <summary>
        /// Returns a formatted string form of the same previous date-time, produced by the base
        /// from the user setting.
        /// </summary>
        public string GetFormattedLocalPreviousDateTimeValue(IUserSetting userSetting)
        {
            return this.GetFormattedLocalDateTimeValue("previousdatetimevalue", userSetting);
        }

        /// <summary>
        /// Same conversion as above, applied to the newdatetimevalue column.
        /// </summary>
        public DateTime? GetLocalNewDateTimeValue(IUserSetting userSetting)
        {
            return this.GetLocalDateTimeValue("newdatetimevalue", userSetting);
        }

        public string GetFormattedLocalNewDateTimeValue(IUserSetting userSetting)
        {
            return this.GetFormattedLocalDateTimeValue("newdatetimevalue", userSetting);
        }
        #endregion
        #region Retrieve Method
        /// <summary>
        /// Builds the single-row query. With includeFormattedData false it selects only GetFields.
        /// With true it also adds GetAllFields and selects tablename from the audit row,
        /// left-joined under alias auditauditid and returned as auditid_cwname. Either way, the AND
        /// filter gets a primary-key equality on id.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if(includeFormattedData)
            {
                query.AddThisTableFields( GetAllFields());
                // The alias auditauditid here must stay identical to the alias of the join on the
                // next line, because that alias is what ties this field to the audit table.
                query.Fields.Add(new DataField("tablename", "auditauditid", "auditid_cwname"));
                // Because this is a left join, a change set whose auditid is null or matches no
                // audit row is still returned.
                query.AddThisTableRelationship("audit", "auditid", "auditid", JoinOperator.LeftJoin, "auditauditid", false);
            }

            //Set the ID Condition
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Bare many-row query: every GetFields column and an empty AND filter, with no order,
        /// paging, join or parent condition.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };


            return query;
        }

        /// <summary>
        /// Request-driven list query, built in a fixed order: columns, optional audit join, default
        /// fieldtype order, paging, caller sort replacing that default, primary-key order appended
        /// last, then the parent filter. Moving the Clear after the primary-key order would drop
        /// the tiebreak.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // GetValueOrDefault treats a null IncludeFormattedData as false, so the join is added
            // only when it is explicitly true.
            if(request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("tablename", "auditauditid", "auditid_cwname"));
                query.AddThisTableRelationship("audit", "auditid", "auditid", JoinOperator.LeftJoin, "auditauditid", false);
            
            }
            //Set the Order
            query.AddThisTableOrder("fieldtype", SortOrder.Ascending);
          


            //Page info
            if (request.UsePaging)
            {
                // Paging reads PageNumber.Value and RecordsPerPage.Value directly, so a request
                // with UsePaging set must supply both.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            //Sorting
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace the fieldtype default rather than adding to it, and
                // an empty list keeps the default. For example, options [fieldname descending]
                // give fieldname descending and then the primary-key order added below; with no
                // options the order is fieldtype, then auditchangesetid.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            //Default Sorting
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);


            //Set the default parent ID settings
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                // With a custom ParentIdFieldName but a null ParentId, no parent condition is
                // added at all.
                if (request.ParentId != null)
                {
                    // The caller-supplied column name is passed to
                    // ParameterHandler.ThrowIfInvalidDatabaseObjectName, along with an error text
                    // and a context, before it is used as a column in the condition.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else
            {
                // Without a field name, a ParentId filters on the AuditId column, limiting results
                // to the change sets of one audit. For example, ParentId g with an empty
                // ParentIdFieldName adds AuditId = g. With neither value set, the query stays
                // unfiltered.
                if (request.ParentId != null)
                    query.AddThisTableCondition("AuditId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            
            return query;
        }
        #endregion

        #region On Deserialize Method

        /// <summary>
        /// Data-contract deserialization does not run the constructor. This callback runs before
        /// member values are read and sets the same table and key names that the constructor passes
        /// to the base.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;


        }
        #endregion

        #region On Save
        /// <summary>
        /// Save hook override. Whatever user, name and operation are passed, its only effect is
        /// setting IsValidRecordForUpdate to false.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
            //Change it to false
            this.IsValidRecordForUpdate = false;
        }
        #endregion



    }

    #endregion

}
#pragma warning restore
