/*
 * Wraps one documentrule row in the BusinessData indexer storage, keyed by lowercase column name.
 * It gives typed accessors for its columns, display names and picklist codes for reference
 * columns, previous values and change flags. Every accessor reads or writes the entry under the
 * same names that GetFieldNames lists. The static RetriveByIdQuery builds a single-row query for
 * any chosen columns; the override calls it with the full list. RetriveMultipleQuery selects all
 * listed columns with no condition.
 */
using System;
using System.Runtime.Serialization; 
using System.Runtime.Serialization.Json;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// 'DocumentRule'.<br />
    ////
    /// </summary>
    [DataContract]
    public class DocumentRuleRecord : BusinessData
    {
        /// <summary>
        /// A collection of the field names using various inheritance levels up.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            // Ten columns, including the key documentruleid. Both query overrides select exactly
            // this list, so a column left out here is never selected by them.
            string[] fields = new string[]{
                "description",
                "documentid",
                "documentruleid",
                "documentrulestatusid",
                "eventsjson",
                "functionname",
                "javascript",
                "name",
                "plugintypeid",
                "ruletypeid"             };
            return fields;
        }
        
        /// <summary>
        /// Table and key names are passed as literals that must match DatabaseTableName and
        /// DatabasePrimaryKeyName below.
        /// </summary>
        public DocumentRuleRecord() :base("documentrule", "documentruleid")
		{
		}
        public const string DatabaseTableName = "documentrule";
        public const string DatabasePrimaryKeyName = "documentruleid";
        public const string PrimaryFieldName = "name";
        /// <summary>
        /// 'Description'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string Description
        {
            // Each getter uses the base helper that matches its property type:
            // GetFieldValue<string> for text columns, GetGuidValue for Guid columns and
            // GetFieldValue<int?> for int columns. Each setter writes the raw value into the
            // indexer under the same column name.
            get
            {
                return this.GetFieldValue<string>("description");
            }
            set
            {
                this["description"] = value;
            }
        }
        /// <summary>
        /// 'DocumentId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public Guid? DocumentId
        {
            get
            {
                return this.GetGuidValue("documentid");
            }
            set
            {
                this["documentid"] = value;
            }
        }
        /// <summary>
        /// 'DocumentRuleStatusId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public int? DocumentRuleStatusId
        {
            get
            {
                // Status and rule type are int columns exposed as int?; their Name and Code
                // accessors further down describe the same stored values.
                return this.GetFieldValue<int?>("documentrulestatusid");
            }
            set
            {
                this["documentrulestatusid"] = value;
            }
        }
        /// <summary>
        /// 'EventsJson'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string EventsJson
        {
            get
            {
                return this.GetFieldValue<string>("eventsjson");
            }
            set
            {
                this["eventsjson"] = value;
            }
        }
        /// <summary>
        /// 'FunctionName'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string FunctionName
        {
            get
            {
                return this.GetFieldValue<string>("functionname");
            }
            set
            {
                this["functionname"] = value;
            }
        }
        /// <summary>
        /// 'javascript'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string javascript
        {
            get
            {
                // The properties javascript and plugintypeid keep the lowercase spelling of their
                // column names, and their Name, Previous and HasChanged companions follow that
                // spelling.
                return this.GetFieldValue<string>("javascript");
            }
            set
            {
                this["javascript"] = value;
            }
        }
        /// <summary>
        /// 'Name'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get
            {
                return this.GetFieldValue<string>("name");
            }
            set
            {
                this["name"] = value;
            }
        }
        /// <summary>
        /// 'plugintypeid'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public Guid? plugintypeid
        {
            get
            {
                return this.GetGuidValue("plugintypeid");
            }
            set
            {
                this["plugintypeid"] = value;
            }
        }
        /// <summary>
        /// 'RuleTypeId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public int? RuleTypeId
        {
            get
            {
                return this.GetFieldValue<int?>("ruletypeid");
            }
            set
            {
                this["ruletypeid"] = value;
            }
        }

        #region Field ReferenceId properties

        /// <summary>
        /// 'DocumentId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string DocumentIdName
		{
			get
			{
                // Reference display names exist for documentid, documentrulestatusid, plugintypeid
                // and ruletypeid. Each getter and setter goes through the base reference-name
                // helpers for that column.
                return this.GetReferenceFieldValueName( "documentid" );
			}
			
			set
			{
              this.SetReferenceFieldValueName( "documentid", value );
			}
		}
        /// <summary>
        /// 'DocumentRuleStatusId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string DocumentRuleStatusIdName
		{
			get
			{
                return this.GetReferenceFieldValueName( "documentrulestatusid" );
			}
			
			set
			{
              this.SetReferenceFieldValueName( "documentrulestatusid", value );
			}
		}
        /// <summary>
        /// 'DocumentRuleStatusId' - Picklist enum code.
        /// </summary>
        [IgnoreDataMember]
        public string DocumentRuleStatusIdCode
        {
            get
            {
                // Code accessors are read-only and exist only for the two int columns, status and
                // rule type; each returns GetPickListCode for that column.
                return this.GetPickListCode( "documentrulestatusid" );
            }
        }
        /// <summary>
        /// 'plugintypeid'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string plugintypeidName
		{
			get
			{
                return this.GetReferenceFieldValueName( "plugintypeid" );
			}
			
			set
			{
              this.SetReferenceFieldValueName( "plugintypeid", value );
			}
		}
        /// <summary>
        /// 'RuleTypeId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string RuleTypeIdName
		{
			get
			{
                return this.GetReferenceFieldValueName( "ruletypeid" );
			}
			
			set
			{
              this.SetReferenceFieldValueName( "ruletypeid", value );
			}
		}
        /// <summary>
        /// 'RuleTypeId' - Picklist enum code.
        /// </summary>
        [IgnoreDataMember]
        public string RuleTypeIdCode
        {
            get
            {
                return this.GetPickListCode( "ruletypeid" );
            }
        }

        #endregion
        /// <summary>
        /// 'PreviousDescription'
        /// </summary>
        public string PreviousDescription
        {
            get
            {
                // Previous accessors mirror the typed getters through the GetPrevious helpers. The
                // four reference columns also get a previous display name.
                return this.GetPreviousFieldValue<string>("description");
            }
        }
        /// <summary>
        /// 'PreviousDocumentId'
        /// </summary>
        public Guid? PreviousDocumentId
        {
            get
            {
                return this.GetPreviousGuidValue("documentid");
            }
        }
        /// <summary>
        /// 'PreviousDocumentId_Name'
        /// </summary>
        public string PreviousDocumentIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("documentid");
            }
        }
        /// <summary>
        /// 'PreviousDocumentRuleStatusId'
        /// </summary>
        public int? PreviousDocumentRuleStatusId
        {
            get
            {
                return this.GetPreviousFieldValue<int?>("documentrulestatusid");
            }
        }
        /// <summary>
        /// 'PreviousDocumentRuleStatusId_Name'
        /// </summary>
        public string PreviousDocumentRuleStatusIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("documentrulestatusid");
            }
        }
        /// <summary>
        /// 'PreviousEventsJson'
        /// </summary>
        public string PreviousEventsJson
        {
            get
            {
                return this.GetPreviousFieldValue<string>("eventsjson");
            }
        }
        /// <summary>
        /// 'PreviousFunctionName'
        /// </summary>
        public string PreviousFunctionName
        {
            get
            {
                return this.GetPreviousFieldValue<string>("functionname");
            }
        }
        /// <summary>
        /// 'Previousjavascript'
        /// </summary>
        public string Previousjavascript
        {
            get
            {
                return this.GetPreviousFieldValue<string>("javascript");
            }
        }
        /// <summary>
        /// 'PreviousName'
        /// </summary>
        public string PreviousName
        {
            get
            {
                return this.GetPreviousFieldValue<string>("name");
            }
        }
        /// <summary>
        /// 'Previousplugintypeid'
        /// </summary>
        public Guid? Previousplugintypeid
        {
            get
            {
                return this.GetPreviousGuidValue("plugintypeid");
            }
        }
        /// <summary>
        /// 'Previousplugintypeid_Name'
        /// </summary>
        public string PreviousplugintypeidName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("plugintypeid");
            }
        }
        /// <summary>
        /// 'PreviousRuleTypeId'
        /// </summary>
        public int? PreviousRuleTypeId
        {
            get
            {
                return this.GetPreviousFieldValue<int?>("ruletypeid");
            }
        }
        /// <summary>
        /// 'PreviousRuleTypeId_Name'
        /// </summary>
        public string PreviousRuleTypeIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("ruletypeid");
            }
        }


        /// <summary>
        /// One change flag for each non-key column, nine in all, each asking the base class about
        /// its column name.
        /// </summary>
        public bool DescriptionHasChanged { get { return this.HasChanged("description"); } }
        public bool DocumentIdHasChanged { get { return this.HasChanged("documentid"); } }
        public bool DocumentRuleStatusIdHasChanged { get { return this.HasChanged("documentrulestatusid"); } }
        public bool EventsJsonHasChanged { get { return this.HasChanged("eventsjson"); } }
        public bool FunctionNameHasChanged { get { return this.HasChanged("functionname"); } }
        public bool javascriptHasChanged { get { return this.HasChanged("javascript"); } }
        public bool NameHasChanged { get { return this.HasChanged("name"); } }
        public bool plugintypeidHasChanged { get { return this.HasChanged("plugintypeid"); } }
        public bool RuleTypeIdHasChanged { get { return this.HasChanged("ruletypeid"); } }

        /// <summary>
        /// Column-name constants; Inactive appears here although GetFieldNames does not include it.
        /// </summary>
        public static class Fields
        {
            public static readonly string Description = "description";
            public static readonly string DocumentId = "documentid";
            public static readonly string DocumentRuleStatusId = "documentrulestatusid";
            public static readonly string EventsJson = "eventsjson";
            public static readonly string FunctionName = "functionname";
			public static readonly string Inactive = "inactive";
            public static readonly string javascript = "javascript";
            public static readonly string Name = "name";
            public static readonly string plugintypeid = "plugintypeid";
            public static readonly string RuleTypeId = "ruletypeid";
        }


        /// <summary>
        /// Builds a one-row query for a caller-chosen column list, with an And filter and an
        /// equality condition on documentruleid, and copies includeDisplayNameData onto the query.
        /// Calling it with no field arguments passes an empty array through as the column list.
        /// </summary>
        public static TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
			var dataQuery = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData } ;
			dataQuery.AddThisTableCondition( DatabasePrimaryKeyName, ConditionOperatorType.Equal, id );
            return dataQuery;
        }
        /// <summary>
        /// The override's includeFormattedData flag is passed on as includeDisplayNameData, with
        /// the full GetFieldNames list as the columns.
        /// </summary>
        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
			return RetriveByIdQuery( id, includeFormattedData, DocumentRuleRecord.GetFieldNames() );
        }
        /// <summary>
        /// Selects every listed column and adds no condition. Unlike the two query builders above,
        /// it neither assigns a Filter nor sets IncludeDisplayNameData.
        /// </summary>
        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
			var dataQuery = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, DocumentRuleRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName } ;
			
			return dataQuery;
        }
    }
}
