/*
 * Gives two views of a documentrelatedentity row. DocumentRelatedEntityRecord keeps each column in
 * the BusinessData indexer under its lowercase name, with typed, display-name, previous-value and
 * change-flag accessors over those entries. DocumentRelatedEntity holds the same three columns as
 * plain properties and builds its queries from the record's GetFieldNames list. It takes column
 * values one at a time through SetValue and converts back into a record through ToBusinessData
 * using the same keys. Its cache members use DocumentCategoryId as the first group id.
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
    /// 'DocumentRelatedEntity'.<br />
    ////
    /// </summary>
    [DataContract]
    public class DocumentRelatedEntityRecord : BusinessData
    {
        /// <summary>
        /// A collection of the field names using various inheritance levels up.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            // Hides the base GetFieldNames with this table's four columns, key included. A new
            // column must be added here, to the typed properties, and to the DocumentRelatedEntity
            // switch and copy so that it is selected and carried across.
            string[] fields = new string[]{
                "documentcategoryid",
                "documentrelatedentityid",
                "entityname",
                "query"             };
            return fields;
        }
        
        public DocumentRelatedEntityRecord() :base("documentrelatedentity", "documentrelatedentityid")
		{
		}
        public const string DatabaseTableName = "documentrelatedentity";
        public const string DatabasePrimaryKeyName = "documentrelatedentityid";
        public const string PrimaryFieldName = "entityname";
        /// <summary>
        /// 'DocumentCategoryId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public Guid? DocumentCategoryId
        {
            get
            {
                // Each typed getter reads the indexer entry for its column through a base helper,
                // and the setter writes that same entry, so the property and
                // this["documentcategoryid"] address one value.
                return this.GetGuidValue("documentcategoryid");
            }
            set
            {
                this["documentcategoryid"] = value;
            }
        }
        /// <summary>
        /// 'EntityName'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string EntityName
        {
            get
            {
                return this.GetFieldValue<string>("entityname");
            }
            set
            {
                this["entityname"] = value;
            }
        }
        /// <summary>
        /// 'Query'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string Query
        {
            get
            {
                return this.GetFieldValue<string>("query");
            }
            set
            {
                this["query"] = value;
            }
        }

        #region Field ReferenceId properties

        /// <summary>
        /// 'DocumentCategoryId'.<br />
        /// 
        /// </summary>
        [IgnoreDataMember]
        public string DocumentCategoryIdName
		{
			get
			{
                // Reads and writes the display name the base class keeps for the
                // documentcategoryid reference, not the Guid itself.
                return this.GetReferenceFieldValueName( "documentcategoryid" );
			}
			
			set
			{
              this.SetReferenceFieldValueName( "documentcategoryid", value );
			}
		}

        #endregion
        /// <summary>
        /// 'PreviousDocumentCategoryId'
        /// </summary>
        public Guid? PreviousDocumentCategoryId
        {
            get
            {
                // Previous accessors return what the base class holds as the column's earlier
                // value; the HasChanged flags below report whether it differs.
                return this.GetPreviousGuidValue("documentcategoryid");
            }
        }
        /// <summary>
        /// 'PreviousDocumentCategoryId_Name'
        /// </summary>
        public string PreviousDocumentCategoryIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("documentcategoryid");
            }
        }
        /// <summary>
        /// 'PreviousEntityName'
        /// </summary>
        public string PreviousEntityName
        {
            get
            {
                return this.GetPreviousFieldValue<string>("entityname");
            }
        }
        /// <summary>
        /// 'PreviousQuery'
        /// </summary>
        public string PreviousQuery
        {
            get
            {
                return this.GetPreviousFieldValue<string>("query");
            }
        }


        /// <summary>
        /// Only the three non-key columns have change flags.
        /// </summary>
        public bool DocumentCategoryIdHasChanged { get { return this.HasChanged("documentcategoryid"); } }
        public bool EntityNameHasChanged { get { return this.HasChanged("entityname"); } }
        public bool QueryHasChanged { get { return this.HasChanged("query"); } }
        /// <summary>
        /// Fields also names Inactive, which GetFieldNames does not list; the list query below
        /// filters on that column through the literal "inactive".
        /// </summary>
        public static class Fields
        {
            public static readonly string DocumentCategoryId = "documentcategoryid";
            public static readonly string EntityName = "entityname";
			public static readonly string Inactive = "inactive";
            public static readonly string Query = "query";
        }

    }

    /// <summary>
    /// Plain-property copy of the same row used as a cached instance. It has only the three column
    /// properties and the key that SetValue sets into DataId and Id.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentRelatedEntity : CachedInstance, ICacheData
    {
        /// <summary>
        /// These repeat the record class's constants and the constructor literals, and all of them
        /// must stay equal.
        /// </summary>
        public const string DatabaseTableName = "documentrelatedentity";
        public const string DatabasePrimaryKeyName = "documentrelatedentityid";
        public const string PrimaryFieldName = "entityname";
        public DocumentRelatedEntity() : base("documentrelatedentity", "documentrelatedentityid")
		{
		}
		/// <summary>
		/// 'DocumentCategoryId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? DocumentCategoryId { get; set; }

		/// <summary>
		/// 'EntityName'.<br />
		/// 
		/// </summary>
		[DataMember]
		public string EntityName { get; set; }

		/// <summary>
		/// 'Query'.<br />
		/// 
		/// </summary>
		[DataMember]
		public string Query { get; set; }



        internal override TorroVo.Sdk.Query.DataQuery RetrieveByIdQuery(Guid id)
		{
			// Single-row query over the record's column list, with an And filter and an equality
			// condition on documentrelatedentityid.
			var dataQuery = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, DocumentRelatedEntityRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And) } ;
			dataQuery.AddThisTableCondition( DatabasePrimaryKeyName, ConditionOperatorType.Equal, id );
			
			return dataQuery;
		}

        /// <summary>
        /// Unless includeInactive is true, only rows whose inactive column is false are returned.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive = false)
		{
			var dataQuery = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, DocumentRelatedEntityRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName } ;
			if (!includeInactive)
				dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			
			return dataQuery;
		}

        /// <summary>
        /// Null values are skipped, names are matched lower-cased, and unknown names have no
        /// effect. The key case requires ToGuid to produce a value, because .Value on null throws
        /// InvalidOperationException.
        /// </summary>
        internal override  void SetValue(string field, object value)
		{
			if (value == null) 
			{
				return;
			}
			
			switch (field.ToLower()) 
			{
				case "documentcategoryid":
					this.DocumentCategoryId = this.ToGuid( value );
					break;
				case "entityname":
					this.EntityName = (string)value;
					break;
				case "query":
					this.Query = (string)value;
					break;
				case "documentrelatedentityid":
					this.DataId = this.ToGuid( value ).Value;
					this.Id = this.DataId; 
					break;
			}
		}
		
	

        /// <summary>
		/// Converts the portal object into a business data object.
		/// </summary>
        public override T ToBusinessData<T>()
		{
			// Copies the three properties under the keys SetValue reads and adds the key only when
			// DataId differs from Guid.Empty; the as operator gives null for an incompatible T.
			var businessData = new DocumentRelatedEntityRecord();
			
			businessData["documentcategoryid"] = this.DocumentCategoryId;
			businessData["entityname"] = this.EntityName;
			businessData["query"] = this.Query;
			
			if( this.DataId != Guid.Empty )
			{
				businessData["documentrelatedentityid"] = this.DataId;
			}
			
			return businessData as T;
		}

        public string Name => EntityName;

        public bool StoreByName => false;

        /// <summary>
        /// StoreByGroupId1 is the only true flag. Its group id, CacheGroupId1, reads
        /// DocumentCategoryId.Value, so reading it on an instance without a category throws
        /// InvalidOperationException.
        /// </summary>
        public bool StoreByGroupId1 => true;

        public Guid CacheGroupId1 => DocumentCategoryId.Value;

        public bool StoreByGroupId2 => false;

        public Guid CacheGroupId2 => Guid.Empty;

        public string GroupId1Field => "";

        public string GroupId2Field => "";

        public string CacheNameField => "";
    }
}
