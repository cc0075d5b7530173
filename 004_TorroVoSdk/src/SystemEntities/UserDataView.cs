using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using TorroVo.Sdk.GridFormatRules;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
    /// Provides access to Business Data records for the 'UserDataView' entity.
    /// </summary>
    [Serializable, DataContract]
    public class UserDataView : CachedInstance
    {
        public const string DatabaseTableName = "userdataview";
        public const string DatabasePrimaryKeyName = "userdataviewid";

        #region Private Fields
        private List<UserDefinedFilter> _UserDefinedFilters;
		private List<GridFormatRule> _FormatRules;
		private List<GridColumnLink> _ColumnLinks;
		#endregion
        
        /// <summary>
        /// Returns an array of field names to retrieve from the database
		/// </summary>
        /// <returns></returns>
        private string[] GetFields() 
        {
            // The fields that are loaded when a record is retrieved. Any field added here also
            // needs a case in SetValue, or the loaded value is dropped.
            return new string[] { 
                DatabasePrimaryKeyName, 
				"allowuserdefinedvalues", 
				"apiroute", 
				"businessobjectid", 
				"columnlinksjson", 
				"conditionbuilderxml", 
				"dataqueryxml", 
				"description", 
				"firstsortascending", 
				"firstsortfieldid", 
				"gridformatrulesjson", 
				"inactive", 
				"isaggregatequery", 
				"layoutxml", 
				"name", 
				"owninguserid", 
				"secondsortascending", 
				"secondsortfieldid", 
				"targetdashboardid", 
				"userdefinedfiltersjson", 
				"validforexport"
            };
        }
        
        /// <summary>
        /// Returns an array of all field names for this Business Object
        /// </summary>
        /// <returns></returns>
        private string[] GetAllFields() 
        {
            // Unlike GetFields, this list also includes the audit fields (createdby, createdon,
            // modifiedby, modifiedon).
            return new string[] { 
				"allowuserdefinedvalues", 
				"apiroute", 
				"businessobjectid", 
				"columnlinksjson", 
				"conditionbuilderxml", 
				"createdby", 
				"createdon", 
				"dataqueryxml", 
				"description", 
				"firstsortascending", 
				"firstsortfieldid", 
				"gridformatrulesjson", 
				"inactive", 
				"isaggregatequery", 
				"layoutxml", 
				"modifiedby", 
				"modifiedon", 
				"name", 
				"owninguserid", 
				"secondsortascending", 
				"secondsortfieldid", 
				"targetdashboardid", 
				DatabasePrimaryKeyName, 
				"userdefinedfiltersjson", 
				"validforexport"
            };
        }

        public UserDataView() : base(DatabaseTableName, DatabasePrimaryKeyName) {}


        #region Public Properties

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DataQueryXml { get; set; }

        [DataMember]
        public string LayoutXml { get; set; }

        [DataMember]
        public Guid? OwningUserId { get; set; }

        [DataMember]
        public Guid? FirstSortFieldId { get; set; }

        [DataMember]
        public Guid? SecondSortFieldId { get; set; }

        [DataMember]
        public bool? FirstSortAscending { get; set; }

        [DataMember]
        public bool? SecondSortAscending { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public bool? ValidForExport { get; set; }

        [DataMember]
        public string ConditionBuilderXml { get; set; }

        [DataMember]
        public string ApiRoute { get; set; }

        [DataMember]
        public bool? IsAggregateQuery { get; set; }

        [DataMember]
        public bool? AllowUserDefinedValues { get; set; }

        [DataMember]
        public string UserDefinedFiltersJson { get; set; }

        [DataMember]
        public string GridFormatRulesJson { get; set; }

        [DataMember]
        public Guid? TargetDashboardId { get; set; }

        [DataMember]
        public string ColumnLinksJson { get; set; }
        #endregion


        #region JSON shadow properties

        /// <summary>
        /// Returns true if the BusinessObjectId property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            // These ShouldSerialize methods follow the Json.NET convention of leaving out null
            // nullable values, so a missing property does not overwrite data with null.
            return BusinessObjectId.HasValue;
        }
        /// <summary>
        /// Returns true if the OwningUserId property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeOwningUserId()
        {
            return OwningUserId.HasValue;
        }
        /// <summary>
        /// Returns true if the FirstSortFieldId property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeFirstSortFieldId()
        {
            return FirstSortFieldId.HasValue;
        }
        /// <summary>
        /// Returns true if the SecondSortFieldId property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeSecondSortFieldId()
        {
            return SecondSortFieldId.HasValue;
        }
        /// <summary>
        /// Returns true if the FirstSortAscending property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeFirstSortAscending()
        {
            return FirstSortAscending.HasValue;
        }
        /// <summary>
        /// Returns true if the SecondSortAscending property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeSecondSortAscending()
        {
            return SecondSortAscending.HasValue;
        }
        /// <summary>
        /// Returns true if the Inactive property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        /// <summary>
        /// Returns true if the ValidForExport property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }
        /// <summary>
        /// Returns true if the IsAggregateQuery property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeIsAggregateQuery()
        {
            return IsAggregateQuery.HasValue;
        }
        /// <summary>
        /// Returns true if the AllowUserDefinedValues property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeAllowUserDefinedValues()
        {
            return AllowUserDefinedValues.HasValue;
        }
        /// <summary>
        /// Returns true if the TargetDashboardId property if not empty and should be serialized
        /// </summary>
        public bool ShouldSerializeTargetDashboardId()
        {
            return TargetDashboardId.HasValue;
        }
        #endregion


        #region Overrides

        /// <summary>
        /// Creates a DataQuery object to return a single UserDataView record by its Id
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery( DatabaseTableName, GetFields() )
            {
                 PrimaryKeyName = DatabasePrimaryKeyName,
                 Filter = new DataFilter( TorroVo.Sdk.Enums.LogicalOperator.And )
            };

            // The single condition matches the primary key, so this query returns at most one
            // record.
            query.AddThisTableCondition( DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id, null );
            return query;
        }

        /// <summary>
        /// Creates a DataQuery object to return multiple UserDataView records 
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // When includeInactive is false, only records whose inactive field is false are
            // returned; otherwise every record is returned.
            var query = new DataQuery( DatabaseTableName, GetFields() )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter( TorroVo.Sdk.Enums.LogicalOperator.And )
            };

            if( !includeInactive )
            {
                query.AddThisTableCondition( "inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false, null );
            }
            return query;
        }
        
        /// <summary>
        /// Invoked when the Class is deserializing, used to set property values that are
        /// not serialized in json to prevent overwriting of data
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // The table and key names are not data members, so they are restored before
            // deserializing. Without this, an instance rebuilt from a stream would have no table
            // or key name for later queries.
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Used by the UQD infrastructure to assign a value to a property based on passed in string value
        /// </summary>
        /// <param name="field">the case insensitive logical name of the property</param>
        /// <param name="value">the value being set</param>
        internal override void SetValue(string field, object value)
        {
            // A null value is ignored rather than clearing the property, so a field already set
            // keeps its value when the source returns null for it.
            if( value == null ) { return; }

            // Field names are matched after lower-casing, so "Name" and "name" set the same
            // property. Unknown names, including createdby, createdon, modifiedby and modifiedon,
            // fall through the switch without effect.
            switch(field.ToLower())
			{
				case "businessobjectid":
	                BusinessObjectId = ToGuid( value );
	                break;
				case "name":
	                Name = (string)value;
	                break;
				case "description":
	                Description = (string)value;
	                break;
				case "dataqueryxml":
	                DataQueryXml = (string)value;
	                break;
				case "layoutxml":
	                LayoutXml = (string)value;
	                break;
				case "owninguserid":
	                OwningUserId = ToGuid( value );
	                break;
				case "firstsortfieldid":
	                FirstSortFieldId = ToGuid( value );
	                break;
				case "secondsortfieldid":
	                SecondSortFieldId = ToGuid( value );
	                break;
				case "firstsortascending":
	                // A direct cast: the value must already be a boxed bool, otherwise this throws
	                // InvalidCastException. The same holds for the other bool? and string casts in
	                // this switch.
	                FirstSortAscending = (bool?)value;
	                break;
				case "secondsortascending":
	                SecondSortAscending = (bool?)value;
	                break;
				case "inactive":
	                Inactive = (bool?)value;
	                break;
				case "validforexport":
	                ValidForExport = (bool?)value;
	                break;
				case "conditionbuilderxml":
	                ConditionBuilderXml = (string)value;
	                break;
				case "apiroute":
	                this.ApiRoute = (string)value;
	                break;
				case "isaggregatequery":
	                IsAggregateQuery = (bool?)value;
	                break;
				case "allowuserdefinedvalues":
	                AllowUserDefinedValues = (bool?)value;
	                break;
				case "userdefinedfiltersjson":
	                UserDefinedFiltersJson = (string)value;
	                break;
				case "gridformatrulesjson":
	                GridFormatRulesJson = (string)value;
	                break;
				case "targetdashboardid":
	                TargetDashboardId = ToGuid( value );
	                break;
				case "columnlinksjson":
	                ColumnLinksJson = (string)value;
	                break;
                // The primary key fills both DataId and Id so they always agree. The .Value
                // assumes ToGuid returns a Guid for any non-null value; this case is only reached
                // with a non-null value because of the check above.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid( value ).Value;
                    this.Id = this.DataId;
                    break;
            }
        }
        
        /// <summary>
        /// Used by the UQD infrastructure to retrieve the GUID Id associated with a LookupId attribute
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            // Only the lookup fields return a value; every other field name, including the primary
            // key, returns null.
            switch(fieldName.ToLower())
            {
                case "businessobjectid":
                    return BusinessObjectId;
                case "owninguserid":
                    return OwningUserId;
                case "firstsortfieldid":
                    return FirstSortFieldId;
                case "secondsortfieldid":
                    return SecondSortFieldId;
                case "targetdashboardid":
                    return TargetDashboardId;
            }
            return null;
        }

        /// <summary>
        /// Converts the current class to a C# BusinessData object
        /// </summary>
        /// <typeparam name="T">A C# BusinessData object of the specific Entity.</typeparam>
        /// <returns>BusinessData object of type matching the entity and populated with same values as the current object.</returns>
        public override T ToBusinessData<T>()
        {
            var data = new UserDataViewRecord();

			data[ "businessobjectid" ] = this.BusinessObjectId;
			data[ "name" ] = this.Name;
			data[ "description" ] = this.Description;
			data[ "dataqueryxml" ] = this.DataQueryXml;
			data[ "layoutxml" ] = this.LayoutXml;
			data[ "owninguserid" ] = this.OwningUserId;
			data[ "firstsortfieldid" ] = this.FirstSortFieldId;
			data[ "secondsortfieldid" ] = this.SecondSortFieldId;
			data[ "firstsortascending" ] = this.FirstSortAscending;
			data[ "secondsortascending" ] = this.SecondSortAscending;
			data[ "inactive" ] = this.Inactive;
			data[ "validforexport" ] = this.ValidForExport;
			data[ "conditionbuilderxml" ] = this.ConditionBuilderXml;
			data[ "apiroute" ] = this.ApiRoute;
			data[ "isaggregatequery" ] = this.IsAggregateQuery;
			data[ "allowuserdefinedvalues" ] = this.AllowUserDefinedValues;
			data[ "userdefinedfiltersjson" ] = this.UserDefinedFiltersJson;
			data[ "gridformatrulesjson" ] = this.GridFormatRulesJson;
			data[ "targetdashboardid" ] = this.TargetDashboardId;
			data[ "columnlinksjson" ] = this.ColumnLinksJson;

            // The key is written only for a record that has an id, so a new view converts without
            // a userdataviewid entry. The field list is built in the same order every time and
            // holds no Guid.Empty placeholder.
            if( this.DataId != Guid.Empty )
            {
                data["userdataviewid"] = this.DataId;
            }
            
            // "as T" gives null when T is not UserDataViewRecord or one of its base types, instead
            // of throwing.
            return data as T;
        }
        #endregion

		#region UnitTest Properties
			/// <summary>
			/// (Unit Test) Gets the UserQuery DataQuery as parsed from the DataQueryXml
			/// </summary>
			public DataQuery UserQuery
			{
				get
				{
					// The XML is parsed again on every read, so each call returns a new DataQuery.
					// An empty XML value gives null.
					if( this.DataQueryXml.IsNotEmpty() )
					{
						return DataQuery.Deserialize( this.DataQueryXml );
					}

					return null;
				}
			}

			/// <summary>
			/// (Unit Test) Gets the Layout as parsed from the LayoutXml
			/// </summary>
			public DataViewLayout Layout
			{
				get
				{
					if( this.LayoutXml.IsNotEmpty() )
					{
						// A new layout is made on every read. An empty LayoutXml gives null.
						return DataViewLayout.Deserialize( this.LayoutXml );
					}

					return null;
				}
			}

			/// <summary>
			/// Gets the user defined filters.
			/// </summary>
			public List<UserDefinedFilter> UserDefinedFilters
			{
				get
				{
					// The JSON is parsed only on the first read and the list is kept after that.
					// Later changes to UserDefinedFiltersJson are not reflected here until the
					// list is set to null again.
					if( this._UserDefinedFilters == null && this.UserDefinedFiltersJson.IsNotEmpty() )
					{
						this._UserDefinedFilters = JsonSerializer.Deserialize<List<UserDefinedFilter>>( this.UserDefinedFiltersJson );
					}

					// An empty or missing JSON value, or JSON that deserializes to null, gives an
					// empty list, so callers never get null back.
					if( this._UserDefinedFilters == null )
					{
						this._UserDefinedFilters = new List<UserDefinedFilter>();
					}

					return this._UserDefinedFilters;
				}
				set
				{
					// Setting the list does not update UserDefinedFiltersJson, so the two can
					// differ until the JSON is written separately.
					this._UserDefinedFilters = value;
				}
			}

			/// <summary>
			/// Gets the grid format rules.
			/// </summary>
			public List<GridFormatRule> FormatRules
			{
				get
				{
					// The rules are parsed once and kept, as with UserDefinedFilters, and the list
					// is not rebuilt when GridFormatRulesJson changes.
					if( this._FormatRules == null && this.GridFormatRulesJson.IsNotEmpty() )
					{
						this._FormatRules = JsonSerializer.Deserialize<List<GridFormatRule>>( this.GridFormatRulesJson );
					}

					if( this._FormatRules == null )
					{
						this._FormatRules = new List<GridFormatRule>();
					}

					return this._FormatRules;
				}
				set
				{
					// The list is stored without being serialized back into GridFormatRulesJson.
					this._FormatRules = value;
				}
			}

			/// <summary>
			/// Gets the grid column links which are used to link a column to a record type and view.
			/// </summary>
			public List<GridColumnLink> ColumnLinks
			{
				get
				{
					// The links are parsed once and kept, and the list is not rebuilt when
					// ColumnLinksJson changes.
					if( this._ColumnLinks == null && this.ColumnLinksJson.IsNotEmpty() )
					{
						this._ColumnLinks = JsonSerializer.Deserialize<List<GridColumnLink>>( this.ColumnLinksJson );
					}

					if( this._ColumnLinks == null )
					{
						this._ColumnLinks = new List<GridColumnLink>();
					}

					return this._ColumnLinks;
				}
				set
				{
					// The list is stored without being serialized back into ColumnLinksJson.
					this._ColumnLinks = value;
				}
			}
			#endregion
    }
    #region Class PropertiesClasses

        /// <summary>
        /// Provides access to the metadata properties for the UserDataView table
        /// </summary>
        public static class UserDataViewProperties
        {
            /// <summary>
            /// Gets the query name to use when retrieving UserDataView entities
            /// </summary>
            public static readonly string DatabaseTableName = "userdataview";
            public static readonly string DatabasePrimaryKeyName = "userdataviewid";
            public static readonly string PrimaryFieldName = "name";

            /// <summary>
            /// These names match the keys used by SetValue and ToBusinessData. There is no Inactive
            /// entry here, even though the entity has an inactive field.
            /// </summary>
            public static readonly string BusinessObjectId = "businessobjectid";
			public static readonly string Name = "name";
			public static readonly string Description = "description";
			public static readonly string DataQueryXml = "dataqueryxml";
			public static readonly string LayoutXml = "layoutxml";
			public static readonly string OwningUserId = "owninguserid";
			public static readonly string FirstSortFieldId = "firstsortfieldid";
			public static readonly string SecondSortFieldId = "secondsortfieldid";
			public static readonly string FirstSortAscending = "firstsortascending";
			public static readonly string SecondSortAscending = "secondsortascending";
			public static readonly string ValidForExport = "validforexport";
			public static readonly string ConditionBuilderXml = "conditionbuilderxml";
			public static readonly string ApiRoute = "apiroute";
			public static readonly string IsAggregateQuery = "isaggregatequery";
			public static readonly string AllowUserDefinedValues = "allowuserdefinedvalues";
			public static readonly string UserDefinedFiltersJson = "userdefinedfiltersjson";
			public static readonly string GridFormatRulesJson = "gridformatrulesjson";
			public static readonly string TargetDashboardId = "targetdashboardid";
			public static readonly string ColumnLinksJson = "columnlinksjson";

			/// <summary>
            /// Returns an 'LookupId' property name used for formatted (in _cwname) values
            /// </summary>
            public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
/// <summary>
            /// Returns an 'LookupId' property name used for formatted (in _cwname) values
            /// </summary>
            public static readonly string OwningUserIdName = "owninguserid_cwname";
            
			#region Column Lengths 
			/// <summary>
			/// These are the limits for the stored text. This class does not enforce them itself.
			/// </summary>
			public static readonly int Name_MaxLength = 200;
			public static readonly int Description_MaxLength = 500;
			public static readonly int ApiRoute_MaxLength = 450;
			public static readonly int BusinessObjectIdName_MaxLength = 128;
			public static readonly int OwningUserIdName_MaxLength = 200;
			#endregion
        }
        #endregion
}
