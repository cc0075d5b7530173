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
    /// The PersonSubjectAccessRequestFile entity
    /// </summary>
    [DataContract]
    public class PersonSubjectAccessRequestFile : BusinessData
    {
        #region Database

        /// <summary>
        /// The database table name
        /// </summary>
        public const string DatabaseTableName = "personsubjectaccessrequestfile";

        /// <summary>
        /// The database primary key name
        /// </summary>
        public const string DatabasePrimaryKeyName = "personsubjectaccessrequestfileid";

        /// <summary>
        /// The primary field name
        /// </summary>
        public const string PrimaryFieldName = "name";

        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "createdby", 
				"createdon", 
				"datarestrictionid", 
				"fileid", 
				"inactive", 
				"modifiedby", 
				"modifiedon", 
				PrimaryFieldName, 
				"ownerid", 
				"owningbusinessunitid", 
				"personid", 
				DatabasePrimaryKeyName, 
				"personsubjectaccessrequestid", 
            };
        }

        /// <summary>
        /// Initializes a new instance of the PersonSubjectAccessRequestFile entity.
        /// </summary>
        public PersonSubjectAccessRequestFile()
        : base("personsubjectaccessrequestfile", "personsubjectaccessrequestfileid")
        {
        }

        #endregion

        #region Properties


        /// <summary>
        /// Gets or sets the FileId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? FileId
        {
            get { return GetGuidValue("fileid"); }
            set { this["fileid"] = value; }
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
        /// Gets or sets the name field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String name
        {
            get { return GetFieldValue<System.String>("name"); }
            set { this["name"] = value; }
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
        /// Gets or sets the PersonSubjectAccessRequestId field value.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.Guid.</exception>
        [IgnoreDataMember]
        public System.Guid? PersonSubjectAccessRequestId
        {
            get { return GetGuidValue("personsubjectaccessrequestid"); }
            set { this["personsubjectaccessrequestid"] = value; }
        }

        #endregion

        #region Relationship Names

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
        /// Gets or sets the PersonSubjectAccessRequestId relationship name.
        /// </summary>
        /// <exception cref="System.InvalidCastException">is thrown when the value is not of System.String.</exception>
        [IgnoreDataMember]
        public System.String PersonSubjectAccessRequestIdName
        {
            get { return GetReferenceFieldValueName("personsubjectaccessrequestid"); }
            set { SetReferenceFieldValueName("personsubjectaccessrequestid", value); }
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
        /// DataQuery query = PersonSubjectAccessRequestFile.RetriveByIdQuery(id, false);
        /// DataRecord person = DataBroker.DataAccess.ExecuteFetch(query).FirstOrDefault();
        /// PersonSubjectAccessRequestFile fetchedPersonSubjectAccessRequestFile= new PersonSubjectAccessRequestFile(person);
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
        /// DataQuery query = PersonSubjectAccessRequestFile.RetriveByIdQuery(id, false);
        /// DataRecord person = DataBroker.DataAccess.ExecuteFetch(query).FirstOrDefault();
        /// PersonSubjectAccessRequestFile fetchedPersonSubjectAccessRequestFile= new PersonSubjectAccessRequestFile(person);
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
        /// DataQuery query = PersonSubjectAccessRequestFile.RetriveMultipleQuery();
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
            /// The database field name for field FileId.
            /// </summary>
            public static readonly string FileId = "fileid";

            /// <summary>
            /// The database field name for field Inactive.
            /// </summary>
            public static readonly string Inactive = "inactive";

            /// <summary>
            /// The database field name for field name.
            /// </summary>
            public static readonly string name = "name";

            /// <summary>
            /// The database field name for field PersonId.
            /// </summary>
            public static readonly string PersonId = "personid";

            /// <summary>
            /// The database field name for field PersonSubjectAccessRequestId.
            /// </summary>
            public static readonly string PersonSubjectAccessRequestId = "personsubjectaccessrequestid";

        }

        #endregion
    }
}
