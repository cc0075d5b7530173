/*
 * Maps the sardocumenttemplate table onto typed properties over BusinessData and builds the
 * queries that load it. The file column is read as a Guid through GetGuidValue, and the title key
 * is exposed in lower case both in Fields and as the property name. RetriveByIdQuery has a static
 * form that takes an explicit column list and an override that passes every name from
 * GetFieldNames. RetriveMultipleQuery selects the same columns with no condition.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk;
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Auto generated code
    /// </summary>
    [DataContract]
    public class SarDocumentTemplate : BusinessData
    {
        public const string DatabaseTableName = "sardocumenttemplate";
        public const string DatabasePrimaryKeyName = "sardocumenttemplateid";
        public const string PrimaryFieldName = "title";

        public SarDocumentTemplate() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }
      
        public static class Fields
        {
            public static readonly string File = "file";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string title = "title";
        }

        /// <summary>
        /// Builds a new array on each call. Besides the typed columns, it lists the audit columns,
        /// ownerid, owningbusinessunitid and the primary key, which have no properties here but are
        /// still selected by both query builders.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "createdby", "createdon", "file", "inactive", "modifiedby", "modifiedon", "name", "ownerid", "owningbusinessunitid", "sardocumenttemplateid", "title", "validforexport" };
        }


        /// <summary>
        /// Read with GetGuidValue rather than GetFieldValue, while the setter passes the Guid?
        /// straight to the base indexer.
        /// </summary>
        [IgnoreDataMember]
        public Guid? File
        {            
            get
            {
                return GetGuidValue("file");
            }
            set
            {
                this["file"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Inactive
        {            
            get
            {
                return GetFieldValue<bool?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
                
        [IgnoreDataMember]
        public string Name
        {            
            get
            {
                return GetFieldValue<string>("name");
            }
            set
            {
                this["name"] = value;
            }
        }
                
        [IgnoreDataMember]
        public string title
        {            
            get
            {
                return GetFieldValue<string>("title");
            }
            set
            {
                this["title"] = value;
            }
        }

        /// <summary>
        /// Builds a single-record query from the chosen columns, the primary key name, an AND
        /// filter, the display-name flag and an equality condition of sardocumenttemplateid against
        /// id. Because it is static, it can be called without an instance, for example to fetch
        /// only title and name.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, Boolean includeDisplayNameData, params string[] fields)
        {
            DataQuery q = new DataQuery(DatabaseTableName, fields);
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(Enums.LogicalOperator.And);
            q.IncludeDisplayNameData = includeDisplayNameData;
            q.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return q;
        }

        /// <summary>
        /// Passes every column from GetFieldNames; the includeFormattedData argument becomes the
        /// query's IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, Boolean includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Uses the same table, columns and key name as the override above, but sets no filter and
        /// no condition and leaves IncludeDisplayNameData untouched.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery q = new DataQuery(DatabaseTableName, GetFieldNames());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            return q; 
        }

    }

}
