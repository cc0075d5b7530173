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
    /// The PostDataMigrationProcess entity
    /// </summary>
    [DataContract]
    public class PostDataMigrationProcess : BusinessData
    {
        #region Database

        /// <summary>
        /// The database table name
        /// </summary>
        public const string DatabaseTableName = "postdatamigrationprocess";

        /// <summary>
        /// The database primary key name
        /// </summary>
        public const string DatabasePrimaryKeyName = "postdatamigrationprocessid";

        /// <summary>
        /// The primary field name
        /// </summary>
        public const string PrimaryFieldName = "name";

        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "businessmoduleid", 
				"createdby", 
				"createdon", 
				"description", 
				"executionlog", 
				"handlerid", 
				"inactive", 
				"isexecuting", 
				"modifiedby", 
				"modifiedon", 
				PrimaryFieldName, 
				DatabasePrimaryKeyName, 
				"processorder", 
				"validforexport", 
            };
        }

        /// <summary>
        /// Initializes a new instance of the PostDataMigrationProcess entity.
        /// </summary>
        public PostDataMigrationProcess()
        : base("postdatamigrationprocess", "postdatamigrationprocessid")
        {
        }

        #endregion

        #region Properties


        /// <summary>
        /// Gets or sets the BusinessModuleId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? BusinessModuleId
        {
            get { return GetGuidValue("businessmoduleid"); }
            set { this["businessmoduleid"] = value; }
        }
        /// <summary>
        /// Gets or sets the Description field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String Description
        {
            get { return GetFieldValue<System.String>("description"); }
            set { this["description"] = value; }
        }
        /// <summary>
        /// Gets or sets the ExecutionLog field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String ExecutionLog
        {
            get { return GetFieldValue<System.String>("executionlog"); }
            set { this["executionlog"] = value; }
        }
        /// <summary>
        /// Gets or sets the HandlerId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? HandlerId
        {
            get { return GetGuidValue("handlerid"); }
            set { this["handlerid"] = value; }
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
        /// Gets or sets the IsExecuting field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Boolean.</exception>
        [IgnoreDataMember]
        public System.Boolean? IsExecuting
        {
            get { return GetFieldValue<System.Boolean?>("isexecuting"); }
            set { this["isexecuting"] = value; }
        }
        /// <summary>
        /// Gets or sets the Name field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String Name
        {
            get { return GetFieldValue<System.String>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// Gets or sets the ProcessOrder field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Int32.</exception>
        [IgnoreDataMember]
        public System.Int32? ProcessOrder
        {
            get { return GetFieldValue<System.Int32?>("processorder"); }
            set { this["processorder"] = value; }
        }

        #endregion

        #region Relationship Names

        /// <summary>
        /// Gets or sets the BusinessModuleId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String BusinessModuleIdName
        {
            get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
        }
        /// <summary>
        /// Gets or sets the HandlerId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String HandlerIdName
        {
            get { return GetReferenceFieldValueName("handlerid"); }
            set { SetReferenceFieldValueName("handlerid", value); }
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
        /// DataQuery query = PostDataMigrationProcess.RetriveByIdQuery(id, false);
        /// DataRecord person = DataBroker.DataAccess.ExecuteFetch(query).FirstOrDefault();
        /// PostDataMigrationProcess fetchedPostDataMigrationProcess= new PostDataMigrationProcess(person);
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
        /// DataQuery query = PostDataMigrationProcess.RetriveByIdQuery(id, false);
        /// DataRecord person = DataBroker.DataAccess.ExecuteFetch(query).FirstOrDefault();
        /// PostDataMigrationProcess fetchedPostDataMigrationProcess= new PostDataMigrationProcess(person);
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
        /// DataQuery query = PostDataMigrationProcess.RetriveMultipleQuery();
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
            /// The database field name for field BusinessModuleId.
            /// </summary>
            public static readonly string BusinessModuleId = "businessmoduleid";

            /// <summary>
            /// The database field name for field Description.
            /// </summary>
            public static readonly string Description = "description";

            /// <summary>
            /// The database field name for field ExecutionLog.
            /// </summary>
            public static readonly string ExecutionLog = "executionlog";

            /// <summary>
            /// The database field name for field HandlerId.
            /// </summary>
            public static readonly string HandlerId = "handlerid";

            /// <summary>
            /// The database field name for field Inactive.
            /// </summary>
            public static readonly string Inactive = "inactive";

            /// <summary>
            /// The database field name for field IsExecuting.
            /// </summary>
            public static readonly string IsExecuting = "isexecuting";

            /// <summary>
            /// The database field name for field Name.
            /// </summary>
            public static readonly string Name = "name";

            /// <summary>
            /// The database field name for field ProcessOrder.
            /// </summary>
            public static readonly string ProcessOrder = "processorder";

        }

        #endregion
    }
}
