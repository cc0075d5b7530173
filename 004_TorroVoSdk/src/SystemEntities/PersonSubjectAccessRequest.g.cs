using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The PersonSubjectAccessRequest entity
    /// </summary>
    [DataContract]
    public class PersonSubjectAccessRequest : BusinessData
    {
        #region Database

        /// <summary>
        /// The database table name
        /// </summary>
        public const string DatabaseTableName = "personsubjectaccessrequest";

        /// <summary>
        /// The database primary key name
        /// </summary>
        public const string DatabasePrimaryKeyName = "personsubjectaccessrequestid";

        /// <summary>
        /// The primary field name
        /// </summary>
        public const string PrimaryFieldName = "title";

        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "accessdecisionid", 
				"createdby", 
				"createdon", 
				"datarequestreceived", 
				"datarestrictionid", 
				"dateofaccessdecision", 
				"datetimeexecutioncompleted", 
				"datetimeexecutionstarted", 
				"decisionmakerid", 
				"decisionnotes", 
				"documentgenerationerror", 
				"earliestcreationdate", 
				"excludedbusinessobjectrelationships", 
				"excludeemptyfields", 
				"filterbycreationdate", 
				"inactive", 
				"latestcreationdate", 
				"modifiedby", 
				"modifiedon", 
				"ownerid", 
				"owningbusinessunitid", 
				"personid", 
				DatabasePrimaryKeyName, 
				"recordedinerror", 
				"requestingpartydetails", 
				"requestsourceid", 
				"responseduedate", 
				"responsibleuserid", 
				"sardocumenttemplateid", 
				"statusid", 
				PrimaryFieldName, 
            };
        }

        /// <summary>
        /// Initializes a new instance of the PersonSubjectAccessRequest entity.
        /// </summary>
        public PersonSubjectAccessRequest()
        : base("personsubjectaccessrequest", "personsubjectaccessrequestid")
        {
        }

        #endregion

        #region Properties


        /// <summary>
        /// Gets or sets the AccessDecisionId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? AccessDecisionId
        {
            get { return GetGuidValue("accessdecisionid"); }
            set { this["accessdecisionid"] = value; }
        }
        /// <summary>
        /// Gets or sets the DataRequestReceived field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.DateTime.</exception>
        [IgnoreDataMember]
        public System.DateTime? DataRequestReceived
        {
            get { return GetFieldValue<System.DateTime?>("datarequestreceived"); }
            set { this["datarequestreceived"] = value; }
        }
        /// <summary>
        /// Gets or sets the DateOfAccessDecision field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.DateTime.</exception>
        [IgnoreDataMember]
        public System.DateTime? DateOfAccessDecision
        {
            get { return GetFieldValue<System.DateTime?>("dateofaccessdecision"); }
            set { this["dateofaccessdecision"] = value; }
        }
        /// <summary>
        /// Gets or sets the DateTimeExecutionCompleted field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.DateTime.</exception>
        [IgnoreDataMember]
        public System.DateTime? DateTimeExecutionCompleted
        {
            get { return GetFieldValue<System.DateTime?>("datetimeexecutioncompleted"); }
            set { this["datetimeexecutioncompleted"] = value; }
        }
        /// <summary>
        /// Gets or sets the DateTimeExecutionStarted field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.DateTime.</exception>
        [IgnoreDataMember]
        public System.DateTime? DateTimeExecutionStarted
        {
            get { return GetFieldValue<System.DateTime?>("datetimeexecutionstarted"); }
            set { this["datetimeexecutionstarted"] = value; }
        }
        /// <summary>
        /// Gets or sets the DecisionMakerId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? DecisionMakerId
        {
            get { return GetGuidValue("decisionmakerid"); }
            set { this["decisionmakerid"] = value; }
        }
        /// <summary>
        /// Gets or sets the DecisionNotes field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String DecisionNotes
        {
            get { return GetFieldValue<System.String>("decisionnotes"); }
            set { this["decisionnotes"] = value; }
        }
        /// <summary>
        /// Gets or sets the documentgenerationerror field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String documentgenerationerror
        {
            get { return GetFieldValue<System.String>("documentgenerationerror"); }
            set { this["documentgenerationerror"] = value; }
        }
        /// <summary>
        /// Gets or sets the EarliestCreationDate field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.DateTime.</exception>
        [IgnoreDataMember]
        public System.DateTime? EarliestCreationDate
        {
            get { return GetFieldValue<System.DateTime?>("earliestcreationdate"); }
            set { this["earliestcreationdate"] = value; }
        }
        /// <summary>
        /// Gets or sets the ExcludedBusinessObjectRelationships field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String ExcludedBusinessObjectRelationships
        {
            get { return GetFieldValue<System.String>("excludedbusinessobjectrelationships"); }
            set { this["excludedbusinessobjectrelationships"] = value; }
        }
        /// <summary>
        /// Gets or sets the ExcludeEmptyFields field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Boolean.</exception>
        [IgnoreDataMember]
        public System.Boolean? ExcludeEmptyFields
        {
            get { return GetFieldValue<System.Boolean?>("excludeemptyfields"); }
            set { this["excludeemptyfields"] = value; }
        }
        /// <summary>
        /// Gets or sets the FilterByCreationDate field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Boolean.</exception>
        [IgnoreDataMember]
        public System.Boolean? FilterByCreationDate
        {
            get { return GetFieldValue<System.Boolean?>("filterbycreationdate"); }
            set { this["filterbycreationdate"] = value; }
        }
        /// <summary>
        /// Gets or sets the Inactive field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Boolean.</exception>
        [IgnoreDataMember]
        public System.Boolean? Inactive
        {
            get { return GetFieldValue<System.Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Gets or sets the LatestCreationDate field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.DateTime.</exception>
        [IgnoreDataMember]
        public System.DateTime? LatestCreationDate
        {
            get { return GetFieldValue<System.DateTime?>("latestcreationdate"); }
            set { this["latestcreationdate"] = value; }
        }
        /// <summary>
        /// Gets or sets the PersonId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? PersonId
        {
            get { return GetGuidValue("personid"); }
            set { this["personid"] = value; }
        }
        /// <summary>
        /// Gets or sets the RequestingPartyDetails field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String RequestingPartyDetails
        {
            get { return GetFieldValue<System.String>("requestingpartydetails"); }
            set { this["requestingpartydetails"] = value; }
        }
        /// <summary>
        /// Gets or sets the RequestSourceId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? RequestSourceId
        {
            get { return GetGuidValue("requestsourceid"); }
            set { this["requestsourceid"] = value; }
        }
        /// <summary>
        /// Gets or sets the ResponseDueDate field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.DateTime.</exception>
        [IgnoreDataMember]
        public System.DateTime? ResponseDueDate
        {
            get { return GetFieldValue<System.DateTime?>("responseduedate"); }
            set { this["responseduedate"] = value; }
        }
        /// <summary>
        /// Gets or sets the ResponsibleUserId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? ResponsibleUserId
        {
            get { return GetGuidValue("responsibleuserid"); }
            set { this["responsibleuserid"] = value; }
        }
        /// <summary>
        /// Gets or sets the SarDocumentTemplateId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? SarDocumentTemplateId
        {
            get { return GetGuidValue("sardocumenttemplateid"); }
            set { this["sardocumenttemplateid"] = value; }
        }
        /// <summary>
        /// Gets or sets the StatusId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Int32.</exception>
        [IgnoreDataMember]
        public System.Int32? StatusId
        {
            get { return GetFieldValue<System.Int32?>("statusid"); }
            set { this["statusid"] = value; }
        }
        /// <summary>
        /// Gets or sets the Title field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String Title
        {
            get { return GetFieldValue<System.String>("title"); }
            set { this["title"] = value; }
        }

        #endregion

        #region Relationship Names

        /// <summary>
        /// Gets or sets the AccessDecisionId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String AccessDecisionIdName
        {
            get { return GetReferenceFieldValueName("accessdecisionid"); }
            set { SetReferenceFieldValueName("accessdecisionid", value); }
        }
        /// <summary>
        /// Gets or sets the DecisionMakerId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String DecisionMakerIdName
        {
            get { return GetReferenceFieldValueName("decisionmakerid"); }
            set { SetReferenceFieldValueName("decisionmakerid", value); }
        }
        /// <summary>
        /// Gets or sets the PersonId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String PersonIdName
        {
            get { return GetReferenceFieldValueName("personid"); }
            set { SetReferenceFieldValueName("personid", value); }
        }
        /// <summary>
        /// Gets or sets the RequestSourceId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String RequestSourceIdName
        {
            get { return GetReferenceFieldValueName("requestsourceid"); }
            set { SetReferenceFieldValueName("requestsourceid", value); }
        }
        /// <summary>
        /// Gets or sets the ResponsibleUserId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String ResponsibleUserIdName
        {
            get { return GetReferenceFieldValueName("responsibleuserid"); }
            set { SetReferenceFieldValueName("responsibleuserid", value); }
        }
        /// <summary>
        /// Gets or sets the SarDocumentTemplateId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String SarDocumentTemplateIdName
        {
            get { return GetReferenceFieldValueName("sardocumenttemplateid"); }
            set { SetReferenceFieldValueName("sardocumenttemplateid", value); }
        }
        /// <summary>
        /// Gets or sets the StatusId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String StatusIdName
        {
            get { return GetReferenceFieldValueName("statusid"); }
            set { SetReferenceFieldValueName("statusid", value); }
        }

        #endregion

        #region Code Properties

        /// <summary>
        /// Gets the StatusId code value.
        /// </summary>
        [IgnoreDataMember]
        public System.String StatusIdCode
        {
            get { return GetPickListCode("statusid"); }
        }

        #endregion

        #region GetFormattedField for DateTime

        /// <summary>
        /// Gets the DateTimeExecutionStarted datetime values convert to local date and time.
        /// </summary>
        /// <param name="userSetting">The user setting.</param>
        public DateTime? GetLocalDateTimeExecutionStarted(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("datetimeexecutionstarted", userSetting);
        }

        /// <summary>
        /// Gets the formatted DateTimeExecutionStarted datetime values convert to local date and time.
        /// </summary>
        /// <param name="userSetting">The user setting.</param>
        public string GetFormattedLocalDateTimeExecutionStarted(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("datetimeexecutionstarted", userSetting);
        }

        /// <summary>
        /// Gets the DateTimeExecutionCompleted datetime values convert to local date and time.
        /// </summary>
        /// <param name="userSetting">The user setting.</param>
        public DateTime? GetLocalDateTimeExecutionCompleted(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("datetimeexecutioncompleted", userSetting);
        }

        /// <summary>
        /// Gets the formatted DateTimeExecutionCompleted datetime values convert to local date and time.
        /// </summary>
        /// <param name="userSetting">The user setting.</param>
        public string GetFormattedLocalDateTimeExecutionCompleted(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("datetimeexecutioncompleted", userSetting);
        }

        #endregion


        #region Query

        /// <summary>
        /// Retrieves a <see cref="DataQuery"/> that can be used to fetch data for this table based on primary key id.
        /// </summary>
        /// <param name="id">The primary key id to use in the query.</param>
        /// <param name="includeDisplayNameData">
        /// When set to <c>true</c>, the query will return the human readable display name instead of the underlying ID
        /// for those fields marked as pickist.
        /// </param>
        /// <returns>A  query that can be executed using <see cref="DataBroker.DataAccess"/> to fetch the record.</returns>
        /// <example>
        /// <code>
        /// DataQuery query = PersonSubjectAccessRequest.RetriveByIdQuery(id, false);
        /// DataRecord person = DataBroker.DataAccess.ExecuteFetch(query).FirstOrDefault();
        /// PersonSubjectAccessRequest fetchedPersonSubjectAccessRequest= new PersonSubjectAccessRequest(person);
        /// </code>
        /// </example>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }

        /// <summary>
        /// Retrieves a <see cref="DataQuery"/> that can be used to fetch data for this table based on primary key id.
        /// </summary>
        /// <param name="id">The primary key id to use in the query.</param>
        /// <param name="includeFormattedData">
        /// When set to <c>true</c>, the query will return the formatted/display value instead of the raw/actual value
        /// for those fields marked as pickist.
        /// </param>
        /// <returns>A  query that can be executed using <see cref="DataBroker.DataAccess"/> to fetch the record.</returns>
        /// <example>
        /// <code>
        /// DataQuery query = PersonSubjectAccessRequest.RetriveByIdQuery(id, false);
        /// DataRecord person = DataBroker.DataAccess.ExecuteFetch(query).FirstOrDefault();
        /// PersonSubjectAccessRequest fetchedPersonSubjectAccessRequest= new PersonSubjectAccessRequest(person);
        /// </code>
        /// </example>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Retrieves a <see cref="DataQuery"/> that can be used to fetch multiple records in this table.
        /// </summary>
        /// <returns>A  query that can be executed using <see cref="DataBroker.DataAccess"/> to fetch records.</returns>
        /// <example>
        /// <code>
        /// DataQuery query = PersonSubjectAccessRequest.RetriveMultipleQuery();
        /// DataCollection<DataRecord> results = DataBroker.DataAccess.ExecuteFetch(query);
        /// </code>
        /// </example>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }

        #endregion

        #region Fields

        /// <summary>
        /// Database fields string constants for convenient variable passing.
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// The database field name for field AccessDecisionId.
            /// </summary>
            public static readonly string AccessDecisionId = "accessdecisionid";

            /// <summary>
            /// The database field name for field DataRequestReceived.
            /// </summary>
            public static readonly string DataRequestReceived = "datarequestreceived";

            /// <summary>
            /// The database field name for field DateOfAccessDecision.
            /// </summary>
            public static readonly string DateOfAccessDecision = "dateofaccessdecision";

            /// <summary>
            /// The database field name for field DateTimeExecutionCompleted.
            /// </summary>
            public static readonly string DateTimeExecutionCompleted = "datetimeexecutioncompleted";

            /// <summary>
            /// The database field name for field DateTimeExecutionStarted.
            /// </summary>
            public static readonly string DateTimeExecutionStarted = "datetimeexecutionstarted";

            /// <summary>
            /// The database field name for field DecisionMakerId.
            /// </summary>
            public static readonly string DecisionMakerId = "decisionmakerid";

            /// <summary>
            /// The database field name for field DecisionNotes.
            /// </summary>
            public static readonly string DecisionNotes = "decisionnotes";

            /// <summary>
            /// The database field name for field documentgenerationerror.
            /// </summary>
            public static readonly string documentgenerationerror = "documentgenerationerror";

            /// <summary>
            /// The database field name for field EarliestCreationDate.
            /// </summary>
            public static readonly string EarliestCreationDate = "earliestcreationdate";

            /// <summary>
            /// The database field name for field ExcludedBusinessObjectRelationships.
            /// </summary>
            public static readonly string ExcludedBusinessObjectRelationships = "excludedbusinessobjectrelationships";

            /// <summary>
            /// The database field name for field ExcludeEmptyFields.
            /// </summary>
            public static readonly string ExcludeEmptyFields = "excludeemptyfields";

            /// <summary>
            /// The database field name for field FilterByCreationDate.
            /// </summary>
            public static readonly string FilterByCreationDate = "filterbycreationdate";

            /// <summary>
            /// The database field name for field Inactive.
            /// </summary>
            public static readonly string Inactive = "inactive";

            /// <summary>
            /// The database field name for field LatestCreationDate.
            /// </summary>
            public static readonly string LatestCreationDate = "latestcreationdate";

            /// <summary>
            /// The database field name for field PersonId.
            /// </summary>
            public static readonly string PersonId = "personid";

            /// <summary>
            /// The database field name for field RequestingPartyDetails.
            /// </summary>
            public static readonly string RequestingPartyDetails = "requestingpartydetails";

            /// <summary>
            /// The database field name for field RequestSourceId.
            /// </summary>
            public static readonly string RequestSourceId = "requestsourceid";

            /// <summary>
            /// The database field name for field ResponseDueDate.
            /// </summary>
            public static readonly string ResponseDueDate = "responseduedate";

            /// <summary>
            /// The database field name for field ResponsibleUserId.
            /// </summary>
            public static readonly string ResponsibleUserId = "responsibleuserid";

            /// <summary>
            /// The database field name for field SarDocumentTemplateId.
            /// </summary>
            public static readonly string SarDocumentTemplateId = "sardocumenttemplateid";

            /// <summary>
            /// The database field name for field StatusId.
            /// </summary>
            public static readonly string StatusId = "statusid";

            /// <summary>
            /// The database field name for field Title.
            /// </summary>
            public static readonly string Title = "title";

        }

        #endregion
    }
}
