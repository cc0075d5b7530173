/*
 * Maps rows of the "audit" table onto typed properties and builds the data queries that read them
 * back. Each property reads and writes a value in the inherited BusinessData field store, keyed by
 * the column name, and has companion members that report whether the value changed and what it was
 * before. RetriveByIdQuery and RetrieveMultipleQuery start from one of two column lists. When
 * formatted data is requested, they add left joins to system user, application, error management
 * reason and option set value rows to fetch display text. SetCoreValues stamps creator details
 * only when the operation is Create.
 */
using System;
using System.Collections.Generic;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Query;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using System.Xml.Serialization;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable()]
    [DataContract]
    public class Audit : BusinessData
    {
        #region Class Constants
        /// <summary>
        /// Passed to the base constructor, used as the query table and the joined-table side of the
        /// option set join, and restored after deserialization, so it must match the stored table
        /// name.
        /// </summary>
        public const string DatabaseTableName = "audit";
        /// <summary>
        /// Serves as the base primary key, the single-record filter column and the final sort
        /// column of multiple-record queries.
        /// </summary>
        public const string DatabasePrimaryKeyName = "auditid";
        #endregion

        #region Private Methods
        /// <summary>
        /// Base column set for the plain queries. It lacks createdby and createdon, so those values
        /// are only present when GetAllFields is used.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                    Audit.DatabasePrimaryKeyName,
                    "applicationid",
                    "comments",
                    "errormanagementreasonid",
                    "operation",
                    "recordid",
                    "recordtitle",
                    "tablename"
            };
        }

        /// <summary>
        /// Full column set: the base columns plus createdby and createdon. The createdby column is
        /// also the join key for the creator's full name in the formatted queries.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                    "applicationid",
                    Audit.DatabasePrimaryKeyName,
                    "comments",
                    "createdby",
                    "createdon",
                    "errormanagementreasonid",
                    "operation",
                    "recordid",
                    "recordtitle",
                    "tablename"
            };
        }
        #endregion

        #region Class Constructors
        /// <summary>
        /// Hands the table and key names to the base class, which the shared field access and query
        /// helpers rely on.
        /// </summary>
        public Audit():base(Audit.DatabaseTableName, Audit.DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Standard Properities
        #region String property TableName
        /// <summary>
        /// Every typed property stores its value in the base field store under a literal column
        /// name. That name must match the one in the column lists, or the value will not round-trip
        /// through a query.
        /// </summary>
        [IgnoreDataMember]
        public string TableName
        {
            get { return this.GetFieldValue<string>("tablename"); }
            set { this["tablename"] = value; }
        }
        #endregion

        #region Integer property Operation
        [IgnoreDataMember]
        public int? Operation
        {
            get { return this.GetFieldValue<int?>("operation"); }
            set { this["operation"] = value; }
        }
        #endregion

        #region Guid property RecordId
        [IgnoreDataMember]
        public Guid? RecordId
        {
            get { return this.GetGuidValue("recordid"); }
            set { this["recordid"] = value; }
        }
        #endregion

        #region String property RecordTitle
        [IgnoreDataMember]
        public string RecordTitle
        {
            get { return this.GetFieldValue<string>("recordtitle"); }
            set { this["recordtitle"] = value; }
        }
        #endregion

        #region String property Comments
        [IgnoreDataMember]
        public string Comments
        {
            get { return this.GetFieldValue<string>("comments"); }
            set { this["comments"] = value; }
        }
        #endregion

        #region Guid property ErrorManagementReasonId
        [IgnoreDataMember]
        public Guid? ErrorManagementReasonId
        {
            get { return this.GetGuidValue("errormanagementreasonid"); }
            set { this["errormanagementreasonid"] = value; }
        }
        #endregion

        #region Guid property ApplicationId
        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            get { return this.GetGuidValue("applicationid"); }
            set { this["applicationid"] = value; }
        }
        #endregion

        #region Standard Property Has Changed Properties
        /// <summary>
        /// Each flag asks the base class whether the named column was altered. Flags and old values
        /// are kept out of XML output.
        /// </summary>
        [XmlIgnore]
        public bool TableNameHasChanged
        {
            get { return this.HasChanged("tablename"); }
        }

        [XmlIgnore]
        public bool OperationHasChanged
        {
            get { return this.HasChanged("operation"); }
        }

        [XmlIgnore]
        public bool RecordIdHasChanged
        {
            get { return this.HasChanged("recordid"); }
        }

        [XmlIgnore]
        public bool RecordTitleHasChanged
        {
            get { return this.HasChanged("recordtitle"); }
        }

        [XmlIgnore]
        public bool CommentsHasChanged
        {
            get { return this.HasChanged("comments"); }
        }

        [XmlIgnore]
        public bool ErrorManagementReasonIdHasChanged
        {
            get { return this.HasChanged("errormanagementreasonid"); }
        }

        [XmlIgnore]
        public bool ApplicationIdHasChanged
        {
            get { return this.HasChanged("applicationid"); }
        }

        #endregion

        #region Standard Property Old Value Properties
        [XmlIgnore]
        public string TableNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("tablename"); }
        }

        [XmlIgnore]
        public int? OperationOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("operation"); }
        }

        [XmlIgnore]
        public Guid? RecordIdOldValue
        {
            get { return this.GetPreviousGuidValue("recordid"); }
        }

        [XmlIgnore]
        public string RecordTitleOldValue
        {
            get { return this.GetPreviousFieldValue<string>("recordtitle"); }
        }

        [XmlIgnore]
        public string CommentsOldValue
        {
            get { return this.GetPreviousFieldValue<string>("comments"); }
        }

        [XmlIgnore]
        public Guid? ErrorManagementReasonIdOldValue
        {
            get { return this.GetPreviousGuidValue("errormanagementreasonid"); }
        }

        [XmlIgnore]
        public Guid? ApplicationIdOldValue
        {
            get { return this.GetPreviousGuidValue("applicationid"); }
        }

        #endregion

        #region Serialization (ShouldSerialize...()) Methods
        /// <summary>
        /// These follow the XmlSerializer ShouldSerialize convention, so the nullable id and
        /// operation values are left out of XML when null.
        /// </summary>
        public bool ShouldSerializeOperation()
        {
            return this.Operation != null;
        }

        public bool ShouldSerializeRecordId()
        {
            return this.RecordId != null;
        }

        public bool ShouldSerializeErrorManagementReasonId()
        {
            return this.ErrorManagementReasonId != null;
        }

        public bool ShouldSerializeApplicationId()
        {
            return this.ApplicationId != null;
        }

        #endregion
        #endregion


        #region Lookup property ApplicationId
        /// <summary>
        /// Read and write the name held for a reference column through the base reference helpers,
        /// keyed by the same column name as the id property.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ApplicationIdName
        {
            get { return this.GetReferenceFieldValueName("applicationid"); }
            set { this.SetReferenceFieldValueName("applicationid", value); }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public string ErrorManagementReasonIdName
        {
            get { return this.GetReferenceFieldValueName("errormanagementreasonid"); }
            set { this.SetReferenceFieldValueName("errormanagementreasonid", value); }
        }

        #region Standard Property Has Changed Properties
        [XmlIgnore]
        public bool ApplicationIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("applicationid"); }
        }

        [XmlIgnore]
        public bool ErrorManagementReasonIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("errormanagementreasonid"); }
        }

        #endregion

        #region Standard Property Old Value Properties
        [XmlIgnore]
        public string ApplicationIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("applicationid"); }
        }

        [XmlIgnore]
        public string ErrorManagementReasonIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("errormanagementreasonid"); }
        }

        #endregion

        #endregion

        #region Option Set Properties
        /// <summary>
        /// The operation column is an option set code, so its name is handled through the same
        /// reference-name helpers as the lookup ids.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OperationName
        {
            get { return this.GetReferenceFieldValueName("operation"); }
            set { this.SetReferenceFieldValueName("operation", value); }
        }



        #endregion

        
        #region Standard Query Based-Methods
        /// <summary>
        /// Builds a single-record query from the base columns with an AND filter. With
        /// includeFormattedData it also adds createdby, createdon and the joined display columns.
        /// </summary>
        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            //-------------------------
            //Get the generic column set
            var query = new Query.DataQuery(Audit.DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = Audit.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            //-------------------------
            //Check if we are wanting formatted data.
            if (includeFormattedData)
            {
                // Adding the full list here is what brings createdby and createdon into the
                // formatted result, because the base list does not contain them.
                query.AddThisTableFields(GetAllFields());
                //-------------------
                //Add any fields from relationship tables

                query.Fields.Add(new DataField(
                    "fullname",
                    "systemusercreatedby",
                    "createdby_cwname"));
                // The second argument of each DataField is the alias of a joined table and must
                // equal the alias given in the matching relationship call below. The third names
                // the result column, ending in _cwname.
                query.Fields.Add(new DataField(
                    "displayname",
                    "applicationapplicationid",
                    "applicationid_cwname"));
                query.Fields.Add(new DataField(
                    "name",
                    "errormanagementreasonerrormanagementreasonid",
                    "errormanagementreasonid_cwname"));
                //-------------------
                //Add relationships
                query.AddThisTableRelationship(
                    "systemuser",
                    "systemuserid",
                    "createdby",
                    JoinOperator.LeftJoin,
                    "systemusercreatedby");
                // Left joins keep audit rows whose application, reason or creator is missing, and
                // return a null display value for them instead.
                query.AddThisTableRelationship(
                    "application",
                    "applicationid",
                    "applicationid",
                    JoinOperator.LeftJoin,
                    "applicationapplicationid");
                query.AddThisTableRelationship(
                    "errormanagementreason",
                    "errormanagementreasonid",
                    "errormanagementreasonid",
                    JoinOperator.LeftJoin,
                    "errormanagementreasonerrormanagementreasonid");
                //-------------------
                //Add optionset relationships

                query.Fields.Add(new DataField(
                    "text",
                    "optionsetvalueoperation",
                    "operation_cwname"));
                // Joins option set value rows restricted to one fixed optionsetid, then matches
                // their numericcode to audit.operation, so the text column gives the operation's
                // label.
                query.AddFilteredRelationship(
                    "optionsetvalue",
                    "optionsetvalueoperation",
                    "optionsetid",
                    JoinOperator.LeftJoin,
                    Guid.Parse("49f729d1-4183-43ec-8188-282918ac6916"))
                    .AddFieldJoin("numericcode", Audit.DatabaseTableName, "operation");
            }
                //-------------------
                //Add the ID filter for the retrieve request
                query.AddThisTableCondition(
                    Audit.DatabasePrimaryKeyName, 
                    ConditionOperatorType.Equal, 
                    id);
            // Whatever the flag, the query ends with one equality condition on the primary key, so
            // it matches at most one row.
            return query;
        }

        /// <summary>
        /// Bare form: base columns, an empty AND filter, and no conditions, ordering or paging.
        /// </summary>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            //-------------------------
            //Get the generic column set
            var query = new Query.DataQuery(Audit.DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = Audit.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            return query;
        }
        /// <summary>
        /// Request-driven form. It always uses the full column list, then applies formatted joins,
        /// ordering, paging and an optional parent filter taken from the request.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            //-------------------------
            //Get the generic column set
            var query = new Query.DataQuery(Audit.DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = Audit.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            // The same joins and aliases as the single-record query, so the two must be changed
            // together.
            if (request.IncludeFormattedData == true)
            {
                //-------------------
                //Add any fields from relationship tables

                query.Fields.Add(new DataField(
                    "fullname",
                    "systemusercreatedby",
                    "createdby_cwname"));
                query.Fields.Add(new DataField(
                    "displayname",
                    "applicationapplicationid",
                    "applicationid_cwname"));
                query.Fields.Add(new DataField(
                    "name",
                    "errormanagementreasonerrormanagementreasonid",
                    "errormanagementreasonid_cwname"));
                //-------------------
                //Add relationships
                query.AddThisTableRelationship(
                    "systemuser",
                    "systemuserid",
                    "createdby",
                    JoinOperator.LeftJoin,
                    "systemusercreatedby");
                query.AddThisTableRelationship(
                    "application",
                    "applicationid",
                    "applicationid",
                    JoinOperator.LeftJoin,
                    "applicationapplicationid");
                query.AddThisTableRelationship(
                    "errormanagementreason",
                    "errormanagementreasonid",
                    "errormanagementreasonid",
                    JoinOperator.LeftJoin,
                    "errormanagementreasonerrormanagementreasonid");
                //-------------------
                //Add optionset relationships

                query.Fields.Add(new DataField(
                    "text",
                    "optionsetvalueoperation",
                    "operation_cwname"));
                // Same fixed option set filter and numericcode-to-operation match as in
                // RetriveByIdQuery.
                query.AddFilteredRelationship(
                    "optionsetvalue",
                    "optionsetvalueoperation",
                    "optionsetid",
                    JoinOperator.LeftJoin,
                    Guid.Parse("49f729d1-4183-43ec-8188-282918ac6916"))
                    .AddFieldJoin("numericcode", Audit.DatabaseTableName, "operation");
            }
            //-------------------------
            //Add paging and sorting.
            query.AddThisTableOrder("createdon", SortOrder.Descending);
            // When UsePaging is set, PageNumber and RecordsPerPage must both have values, because
            // .Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller sort options replace the default newest-first order entirely instead of being
            // appended to it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is always appended last as a descending tie-breaker. Rows with equal
            // sort values then keep a fixed order from page to page.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Descending);

            //-------------------------
            //Add the parent filter 
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The field name comes from the caller and is used as a column in the condition,
                // so it is passed through the database-object-name check first.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(
                    request.ParentIdFieldName,
                    ConditionOperatorType.Equal,
                    request.ParentId.Value);
            }
            else if(request.ParentId.HasValue)
            {
                // With a parent id but no field name, the id is matched against recordid. For
                // example, ParentId X with an empty name gives the condition recordid = X.
                query.AddThisTableCondition(
                    "recordid",
                    ConditionOperatorType.Equal,
                    request.ParentId.Value);
            }
            return query;
        }
        #endregion

        #region OnDeserializing Method
        /// <summary>
        /// Data contract deserialization does not run the constructor, so the table and key names
        /// the constructor would pass to the base are set here instead.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = Audit.DatabaseTableName;
            this.PrimaryKeyName = Audit.DatabasePrimaryKeyName;
        }
        #endregion

        #region Non-Standard / Helper Methods
        [IgnoreDataMember]
        public AuditOperation OperationType
        {
            // A null Operation becomes 0 before the cast, so OperationType never fails and yields
            // the enum value for 0.
            get { return (AuditOperation)(this.Operation ?? 0); }
        }

        /// <summary>
        /// Overridden to set the time stamp values 
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
            //-------------
            //If this is a new record, then we need to set the create values
            if (operation == AuditOperation.Create)
            {
                // Any operation other than Create leaves the record unchanged, so no update-time
                // values are stamped here.
                this.CreatedByName = userFullName;
                this.CreatedBy = userId;
                this.IsValidRecordForUpdate = false;

                // Runs after the creator fields are set, with the same operation passed through.
                this.SetTimeStampValues(operation);
            }
        }
        #endregion
    }


}
