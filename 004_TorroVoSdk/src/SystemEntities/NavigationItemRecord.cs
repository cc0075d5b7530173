/*
 * Maps one row of the navigationitem table onto a BusinessData record, exposing each column as a
 * typed property that reads and writes the base field store by column name. For each column it
 * also exposes a changed flag and the previous value, and for lookup columns a display-name text
 * kept through the base reference-name helpers. Three builders produce DataQuery objects: one
 * record by key, every record, and a filtered, sorted and optionally paged list for a
 * RetrieveMultipleRequest. The single-record and list builders can add left joins that bring back
 * display names under "_cwname" aliases. Create and update validation run the base checks first,
 * then column rules and length limits.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// This is specific to TorroVo Portal Navigation data structure
	/// </summary>
	[DataContract]
	[Serializable]
	public  class NavigationItemRecord : BusinessData
	{

		/// <summary>
		/// Constructor - Define the database table and primary key
		/// </summary>		
		public NavigationItemRecord() : base( DatabaseTableName, DatabasePrimaryKeyName )
		{

		}
		#region DatabaseProperties

		/// <summary>
		/// Table name handed to the base constructor, used as the query table, reset in
		/// OnDeserializing and named as the local side of the option set field join.
		/// </summary>
		public const string DatabaseTableName = "navigationitem";

		/// <summary>
		/// Key column; it leads GetFields, is the column matched against the id in RetriveByIdQuery
		/// and is the final tie-break sort in RetrieveMultipleQuery.
		/// </summary>
		public const string DatabasePrimaryKeyName = "navigationitemid";

		/// <summary>
		/// Columns for the plain queries, which leave out the four audit columns (createdby,
		/// createdon, modifiedby, modifiedon); a new array is built on each call, so callers cannot
		/// change a shared list.
		/// </summary>
		private String[] GetFields()
        {
			return new string[] { 
				DatabasePrimaryKeyName,  "businessmoduleid",  "businessobjectrelationshipid",  "canbecustomized",  "dashboardid",  "displayorder",  "imagename",  "inactive",  "itemtypeid",  "labelid",  "navigationsubgroupid",  "needallprivileges",  "originatingproductid",  "passparameters",  "resourcename",  "systemcreated",  "targetpageorview",  "uniquename",  "visible" };
		} 

		/// <summary>
		/// Same columns as GetFields plus the four audit columns, in alphabetical order with the
		/// key in the middle; used by the list query and by formatted single-record retrieval.
		/// </summary>
		private String[] GetAllFields()
        {
			return new string[] { 
				"businessmoduleid",  "businessobjectrelationshipid",  "canbecustomized",  "createdby",  "createdon",  "dashboardid",  "displayorder",  "imagename",  "inactive",  "itemtypeid",  "labelid",  "modifiedby",  "modifiedon",  DatabasePrimaryKeyName,  "navigationsubgroupid",  "needallprivileges",  "originatingproductid",  "passparameters",  "resourcename",  "systemcreated",  "targetpageorview",  "uniquename",  "visible" };
		} 


		/// <summary>
		/// Guid columns read through GetGuidValue, while the setter writes through the base indexer
		/// under the same column string that HasChanged and GetPreviousGuidValue use, so the three
		/// spellings must stay identical.
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? NavigationSubGroupId
		{
			get { return GetGuidValue(  "navigationsubgroupid" ); }
			set { this["navigationsubgroupid"] = value; }
		}

		[IgnoreDataMember]
		public string UniqueName
		{
			get { return GetFieldValue<string>("uniquename"); }
			set { this["uniquename"] = value; }
		}

		[IgnoreDataMember]
		public System.Guid? LabelId
		{
			get { return GetGuidValue(  "labelid" ); }
			set { this["labelid"] = value; }
		}

		[IgnoreDataMember]
		public System.Guid? BusinessObjectRelationshipId
		{
			get { return GetGuidValue(  "businessobjectrelationshipid" ); }
			set { this["businessobjectrelationshipid"] = value; }
		}

		[IgnoreDataMember]
		public bool? PassParameters
		{
			// Nullable so that a column with no stored value reads as null rather than false;
			// ShouldSerializePassParameters depends on that null.
			get { return GetFieldValue<bool? >("passparameters"); }
			set { this["passparameters"] = value; }
		}

		[IgnoreDataMember]
		public int? DisplayOrder
		{
			get { return GetFieldValue<int? >("displayorder"); }
			set { this["displayorder"] = value; }
		}

		[IgnoreDataMember]
		public string ImageName
		{
			get { return GetFieldValue<string>("imagename"); }
			set { this["imagename"] = value; }
		}

		[IgnoreDataMember]
		public bool? NeedAllPrivileges
		{
			get { return GetFieldValue<bool? >("needallprivileges"); }
			set { this["needallprivileges"] = value; }
		}

		[IgnoreDataMember]
		public string TargetPageOrView
		{
			get { return GetFieldValue<string>("targetpageorview"); }
			set { this["targetpageorview"] = value; }
		}

		[IgnoreDataMember]
		public bool? Visible
		{
			get { return GetFieldValue<bool? >("visible"); }
			set { this["visible"] = value; }
		}

		[IgnoreDataMember]
		public string ResourceName
		{
			get { return GetFieldValue<string>("resourcename"); }
			set { this["resourcename"] = value; }
		}

		[IgnoreDataMember]
		public bool? SystemCreated
		{
			get { return GetFieldValue<bool? >("systemcreated"); }
			set { this["systemcreated"] = value; }
		}

		[IgnoreDataMember]
		public bool? CanBeCustomized
		{
			get { return GetFieldValue<bool? >("canbecustomized"); }
			set { this["canbecustomized"] = value; }
		}

		[IgnoreDataMember]
		public System.Guid? OriginatingProductId
		{
			get { return GetGuidValue(  "originatingproductid" ); }
			set { this["originatingproductid"] = value; }
		}

		[IgnoreDataMember]
		public System.Guid? BusinessModuleId
		{
			get { return GetGuidValue(  "businessmoduleid" ); }
			set { this["businessmoduleid"] = value; }
		}

		[IgnoreDataMember]
		public int? ItemTypeId
		{
			get { return GetFieldValue<int? >("itemtypeid"); }
			set { this["itemtypeid"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool? >("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public System.Guid? DashboardId
		{
			get { return GetGuidValue(  "dashboardid" ); }
			set { this["dashboardid"] = value; }
		}


		/// <summary>
		/// Each flag asks the base whether its column has changed, keyed by the same lowercase
		/// column string as the property setter.
		/// </summary>
		[XmlIgnore]
		public bool NavigationSubGroupIdHasChanged
		{
			get { return HasChanged( "navigationsubgroupid" ); }
		}

		[XmlIgnore]
		public bool UniqueNameHasChanged
		{
			get { return HasChanged( "uniquename" ); }
		}

		[XmlIgnore]
		public bool LabelIdHasChanged
		{
			get { return HasChanged( "labelid" ); }
		}

		[XmlIgnore]
		public bool BusinessObjectRelationshipIdHasChanged
		{
			get { return HasChanged( "businessobjectrelationshipid" ); }
		}

		[XmlIgnore]
		public bool PassParametersHasChanged
		{
			get { return HasChanged( "passparameters" ); }
		}

		[XmlIgnore]
		public bool DisplayOrderHasChanged
		{
			get { return HasChanged( "displayorder" ); }
		}

		[XmlIgnore]
		public bool ImageNameHasChanged
		{
			get { return HasChanged( "imagename" ); }
		}

		[XmlIgnore]
		public bool NeedAllPrivilegesHasChanged
		{
			get { return HasChanged( "needallprivileges" ); }
		}

		[XmlIgnore]
		public bool TargetPageOrViewHasChanged
		{
			get { return HasChanged( "targetpageorview" ); }
		}

		[XmlIgnore]
		public bool VisibleHasChanged
		{
			get { return HasChanged( "visible" ); }
		}

		[XmlIgnore]
		public bool ResourceNameHasChanged
		{
			get { return HasChanged( "resourcename" ); }
		}

		[XmlIgnore]
		public bool SystemCreatedHasChanged
		{
			get { return HasChanged( "systemcreated" ); }
		}

		[XmlIgnore]
		public bool CanBeCustomizedHasChanged
		{
			get { return HasChanged( "canbecustomized" ); }
		}

		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return HasChanged( "originatingproductid" ); }
		}

		[XmlIgnore]
		public bool BusinessModuleIdHasChanged
		{
			get { return HasChanged( "businessmoduleid" ); }
		}

		[XmlIgnore]
		public bool ItemTypeIdHasChanged
		{
			get { return HasChanged( "itemtypeid" ); }
		}

		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged( "inactive" ); }
		}

		[XmlIgnore]
		public bool DashboardIdHasChanged
		{
			get { return HasChanged( "dashboardid" ); }
		}


		/// <summary>
		/// Guid columns read their prior value through GetPreviousGuidValue; the other columns use
		/// GetPreviousFieldValue with the property's own nullable type.
		/// </summary>
		[XmlIgnore]
		public System.Guid? NavigationSubGroupIdOldValue
		{
			get { return GetPreviousGuidValue( "navigationsubgroupid" ); }
		}

		[XmlIgnore]
		public string UniqueNameOldValue
		{
			get { return GetPreviousFieldValue<System.String>( "uniquename" ); }
		}

		[XmlIgnore]
		public System.Guid? LabelIdOldValue
		{
			get { return GetPreviousGuidValue( "labelid" ); }
		}

		[XmlIgnore]
		public System.Guid? BusinessObjectRelationshipIdOldValue
		{
			get { return GetPreviousGuidValue( "businessobjectrelationshipid" ); }
		}

		[XmlIgnore]
		public bool? PassParametersOldValue
		{
			get { return GetPreviousFieldValue<System.Boolean? >( "passparameters" ); }
		}

		[XmlIgnore]
		public int? DisplayOrderOldValue
		{
			get { return GetPreviousFieldValue<System.Int32? >( "displayorder" ); }
		}

		[XmlIgnore]
		public string ImageNameOldValue
		{
			get { return GetPreviousFieldValue<System.String>( "imagename" ); }
		}

		[XmlIgnore]
		public bool? NeedAllPrivilegesOldValue
		{
			get { return GetPreviousFieldValue<System.Boolean? >( "needallprivileges" ); }
		}

		[XmlIgnore]
		public string TargetPageOrViewOldValue
		{
			get { return GetPreviousFieldValue<System.String>( "targetpageorview" ); }
		}

		[XmlIgnore]
		public bool? VisibleOldValue
		{
			get { return GetPreviousFieldValue<System.Boolean? >( "visible" ); }
		}

		[XmlIgnore]
		public string ResourceNameOldValue
		{
			get { return GetPreviousFieldValue<System.String>( "resourcename" ); }
		}

		[XmlIgnore]
		public bool? SystemCreatedOldValue
		{
			get { return GetPreviousFieldValue<System.Boolean? >( "systemcreated" ); }
		}

		[XmlIgnore]
		public bool? CanBeCustomizedOldValue
		{
			get { return GetPreviousFieldValue<System.Boolean? >( "canbecustomized" ); }
		}

		[XmlIgnore]
		public System.Guid? OriginatingProductIdOldValue
		{
			get { return GetPreviousGuidValue( "originatingproductid" ); }
		}

		[XmlIgnore]
		public System.Guid? BusinessModuleIdOldValue
		{
			get { return GetPreviousGuidValue( "businessmoduleid" ); }
		}

		[XmlIgnore]
		public int? ItemTypeIdOldValue
		{
			get { return GetPreviousFieldValue<System.Int32? >( "itemtypeid" ); }
		}

		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return GetPreviousFieldValue<System.Boolean? >( "inactive" ); }
		}

		[XmlIgnore]
		public System.Guid? DashboardIdOldValue
		{
			get { return GetPreviousGuidValue( "dashboardid" ); }
		}


		/// <summary>
		/// XmlSerializer calls a public ShouldSerializeX method to decide whether to write property
		/// X, so a null value writes no element; the string properties have no such method.
		/// </summary>
		public bool ShouldSerializeNavigationSubGroupId()
		{
			return NavigationSubGroupId.HasValue;
		}

		public bool ShouldSerializeLabelId()
		{
			return LabelId.HasValue;
		}

		public bool ShouldSerializeBusinessObjectRelationshipId()
		{
			return BusinessObjectRelationshipId.HasValue;
		}

		public bool ShouldSerializePassParameters()
		{
			return PassParameters.HasValue;
		}

		public bool ShouldSerializeDisplayOrder()
		{
			return DisplayOrder.HasValue;
		}

		public bool ShouldSerializeNeedAllPrivileges()
		{
			return NeedAllPrivileges.HasValue;
		}

		public bool ShouldSerializeVisible()
		{
			return Visible.HasValue;
		}

		public bool ShouldSerializeSystemCreated()
		{
			return SystemCreated.HasValue;
		}

		public bool ShouldSerializeCanBeCustomized()
		{
			return CanBeCustomized.HasValue;
		}

		public bool ShouldSerializeOriginatingProductId()
		{
			return OriginatingProductId.HasValue;
		}

		public bool ShouldSerializeBusinessModuleId()
		{
			return BusinessModuleId.HasValue;
		}

		public bool ShouldSerializeItemTypeId()
		{
			return ItemTypeId.HasValue;
		}

		public bool ShouldSerializeInactive()
		{
			return Inactive.HasValue;
		}

		public bool ShouldSerializeDashboardId()
		{
			return DashboardId.HasValue;
		}

		#endregion
		#region References
		/// <summary>
		/// Lookup display text sits beside the Guid value under the same column key and is kept out
		/// of both XML and data contract serialization.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get { return GetReferenceFieldValueName("businessmoduleid"); }
			set { SetReferenceFieldValueName("businessmoduleid", value); }
		}		

		[XmlIgnore]
		[IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get { return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
		}		

		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessObjectRelationshipIdName
		{
			get { return GetReferenceFieldValueName("businessobjectrelationshipid"); }
			set { SetReferenceFieldValueName("businessobjectrelationshipid", value); }
		}		

		[XmlIgnore]
		[IgnoreDataMember]
		public string LabelIdName
		{
			get { return GetReferenceFieldValueName("labelid"); }
			set { SetReferenceFieldValueName("labelid", value); }
		}		

		[XmlIgnore]
		[IgnoreDataMember]
		public string NavigationSubGroupIdName
		{
			get { return GetReferenceFieldValueName("navigationsubgroupid"); }
			set { SetReferenceFieldValueName("navigationsubgroupid", value); }
		}		

		#region HasChanged
		/// <summary>
		/// Reports a change to the display text, which the base tracks apart from the Guid's own
		/// HasChanged flag.
		/// </summary>
		[XmlIgnore]
		public bool BusinessModuleIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("businessmoduleid"); }
		}


		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}


		[XmlIgnore]
		public bool BusinessObjectRelationshipIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("businessobjectrelationshipid"); }
		}


		[XmlIgnore]
		public bool LabelIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("labelid"); }
		}


		[XmlIgnore]
		public bool NavigationSubGroupIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("navigationsubgroupid"); }
		}

		#endregion
		#region OldValue
		/// <summary>
		/// Previous display text for each lookup column, read through the same column keys as the
		/// name properties above.
		/// </summary>
		[XmlIgnore]
		public string BusinessModuleIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("businessmoduleid"); }
		}


		[XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
		}


		[XmlIgnore]
		public string BusinessObjectRelationshipIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("businessobjectrelationshipid"); }
		}


		[XmlIgnore]
		public string LabelIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("labelid"); }
		}


		[XmlIgnore]
		public string NavigationSubGroupIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("navigationsubgroupid"); }
		}

		#endregion

		#endregion

		#region Optionsets
		/// <summary>
		/// The option set column uses the same reference-name helpers; the formatted queries select
		/// its text under the alias itemtypeid_cwname.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string ItemTypeIdName
		{
			get { return GetReferenceFieldValueName("itemtypeid"); }
			set { SetReferenceFieldValueName("itemtypeid", value); }
		}

		#endregion

		#region Virtual Method to Overide

		/// <summary>
		/// Construct data query to retrieve specified record in Data Query format.
		/// </summary>
		/// <param name="id">The record primary key value</param>
        /// <param name="includeFormattedData">True to include formatted data</param>
		/// <returns>A DataQuery structure</returns>
		public override DataQuery RetriveByIdQuery( System.Guid id, bool includeFormattedData )
		{
			// Starts from GetFields, so the plain single-record result carries no audit columns.
			DataQuery query = new DataQuery( DatabaseTableName, GetFields() );
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			// Root And filter; the key condition added at the end is its only condition.
			query.Filter = new DataFilter( LogicalOperator.And );

            if (includeFormattedData)
            {
				// Formatted retrieval also asks for the audit columns, which need the systemuser
				// joins below for their names.
				query.AddThisTableFields( GetAllFields() );

				// The second argument names the join alias given to the matching
				// AddThisTableRelationship call below, and the third names the output as the local
				// column plus "_cwname"; renaming one alias without the other breaks the pairing.
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "name" , "businessmodulebusinessmoduleid" , "businessmoduleid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "name" , "productoriginatingproductid" , "originatingproductid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "displayname" , "businessobjectrelationshipbusinessobjectrelationshipid" , "businessobjectrelationshipid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "simpletext" , "localizedstringlabelid" , "labelid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "uniquename" , "navigationsubgroupnavigationsubgroupid" , "navigationsubgroupid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "fullname" , "systemusercreatedby" , "createdby_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "fullname" , "systemusermodifiedby" , "modifiedby_cwname" ) {  } );

				// Left joins keep the navigation item when a lookup column is null, leaving its
				// name empty; systemuser is joined twice under distinct aliases so createdby and
				// modifiedby each get their own fullname.
				query.AddThisTableRelationship( "businessmodule" , "businessmoduleid" , "businessmoduleid" , JoinOperator.LeftJoin , "businessmodulebusinessmoduleid" , false );
				query.AddThisTableRelationship( "product" , "productid" , "originatingproductid" , JoinOperator.LeftJoin , "productoriginatingproductid" , false );
				query.AddThisTableRelationship( "businessobjectrelationship" , "businessobjectrelationshipid" , "businessobjectrelationshipid" , JoinOperator.LeftJoin , "businessobjectrelationshipbusinessobjectrelationshipid" , false );
				query.AddThisTableRelationship( "localizedstring" , "localizedstringid" , "labelid" , JoinOperator.LeftJoin , "localizedstringlabelid" , false );
				query.AddThisTableRelationship( "navigationsubgroup" , "navigationsubgroupid" , "navigationsubgroupid" , JoinOperator.LeftJoin , "navigationsubgroupnavigationsubgroupid" , false );
				query.AddThisTableRelationship( "systemuser" , "systemuserid" , "createdby" , JoinOperator.LeftJoin , "systemusercreatedby" , false );
				query.AddThisTableRelationship( "systemuser" , "systemuserid" , "modifiedby" , JoinOperator.LeftJoin , "systemusermodifiedby" , false );
				// The item type text comes from optionsetvalue rows limited to one fixed
				// optionsetid, then matched on numericcode to this table's itemtypeid, because
				// itemtypeid holds a number rather than a Guid key.
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "text" , "optionsetvalueitemtypeid" , "itemtypeid_cwname" ) {  } );
				query.AddFilteredRelationship( "optionsetvalue" , "optionsetvalueitemtypeid" , "optionsetid" , JoinOperator.LeftJoin , System.Guid.Parse( "c732c64a-ac52-4d5d-b40e-ee9aa0f466f6" ) , false )
					.AddFieldJoin("numericcode",DatabaseTableName,"itemtypeid");
			}
			// Added after the joins, so the id filter applies to the main table alias whether or
			// not formatted data was requested.
			query.AddThisTableCondition( DatabasePrimaryKeyName, ConditionOperatorType.Equal, id );
			return query;
		}	

        /// <summary>
		/// Construct data query to retrieve all records in Data Query format.
		/// </summary>
		/// <returns>A DataQuery structure</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// Unlike RetrieveMultipleQuery, this builder adds no inactive filter, no ordering and
			// no joins.
			DataQuery query = new DataQuery( DatabaseTableName, GetFields() );
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter( LogicalOperator.And );
								
		    return query;
		}

		/// <summary>
		/// Construct data query for RetrieveMultipleRequest
		/// </summary>
		/// <param name="request">Retrieve multiple service request</param>
		/// <returns></returns>
		internal override DataQuery RetrieveMultipleQuery( RetrieveMultipleRequest request )
		{
			// GetAllFields here means list results always include the audit columns, even when
			// formatted data is off.
			DataQuery query = new DataQuery( DatabaseTableName, GetAllFields() );
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter( LogicalOperator.And );

			// Always excluding inactive records
			query.AddThisTableCondition( "inactive", ConditionOperatorType.Equal, false );

            // The formatted joins mirror those in RetriveByIdQuery; aliases must be kept in step
            // between the two builders.
            if (request.IncludeFormattedData == true)
			{
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "name" , "businessmodulebusinessmoduleid" , "businessmoduleid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "name" , "productoriginatingproductid" , "originatingproductid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "displayname" , "businessobjectrelationshipbusinessobjectrelationshipid" , "businessobjectrelationshipid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "simpletext" , "localizedstringlabelid" , "labelid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "uniquename" , "navigationsubgroupnavigationsubgroupid" , "navigationsubgroupid_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "fullname" , "systemusercreatedby" , "createdby_cwname" ) {  } );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "fullname" , "systemusermodifiedby" , "modifiedby_cwname" ) {  } );

				query.AddThisTableRelationship( "businessmodule" , "businessmoduleid" , "businessmoduleid" , JoinOperator.LeftJoin , "businessmodulebusinessmoduleid" , false );
				query.AddThisTableRelationship( "product" , "productid" , "originatingproductid" , JoinOperator.LeftJoin , "productoriginatingproductid" , false );
				query.AddThisTableRelationship( "businessobjectrelationship" , "businessobjectrelationshipid" , "businessobjectrelationshipid" , JoinOperator.LeftJoin , "businessobjectrelationshipbusinessobjectrelationshipid" , false );
				query.AddThisTableRelationship( "localizedstring" , "localizedstringid" , "labelid" , JoinOperator.LeftJoin , "localizedstringlabelid" , false );
				query.AddThisTableRelationship( "navigationsubgroup" , "navigationsubgroupid" , "navigationsubgroupid" , JoinOperator.LeftJoin , "navigationsubgroupnavigationsubgroupid" , false );
				query.AddThisTableRelationship( "systemuser" , "systemuserid" , "createdby" , JoinOperator.LeftJoin , "systemusercreatedby" , false );
				query.AddThisTableRelationship( "systemuser" , "systemuserid" , "modifiedby" , JoinOperator.LeftJoin , "systemusermodifiedby" , false );
				query.Fields.Add( new TorroVo.Sdk.Query.DataField( "text" , "optionsetvalueitemtypeid" , "itemtypeid_cwname" ) {  } );
				query.AddFilteredRelationship( "optionsetvalue" , "optionsetvalueitemtypeid" , "optionsetid" , JoinOperator.LeftJoin , System.Guid.Parse( "c732c64a-ac52-4d5d-b40e-ee9aa0f466f6" ) , false )
					.AddFieldJoin("numericcode",DatabaseTableName,"itemtypeid");
			}

			//Set Default Sorting
			query.AddThisTableOrder("displayorder", SortOrder.Ascending);
            
			// When paging is on, PageNumber and RecordsPerPage must both have values, since .Value
			// is read without a check.
			if (request.UsePaging == true)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Caller sort options replace the default order entirely instead of being added after
			// it.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}            

			// The key is appended after any sort, so rows with equal sort values keep a fixed
			// order from page to page; for example two items with displayorder 5 come out in key
			// order.
			query.AddThisTableOrder( query.PrimaryKeyName, SortOrder.Ascending );         
            
            // The search adds a nested Or group with a single Like condition on UniqueName, placed
            // under the And root so it also meets the inactive condition; SearchBy is passed
            // through unchanged, so any wildcard pattern is the caller's to supply.
            if(request.SearchBy.IsNotEmpty()) {
                query.Filter.AddFilter( LogicalOperator.Or )
                .AddCondition( query.TableAlias, "UniqueName", ConditionOperatorType.Like, request.SearchBy );
            }

            // With a parent field name, a condition is added only when ParentId also has a value;
            // a name with no id adds nothing.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if(request.ParentId.HasValue)
				{
					// The caller's field name becomes a column name in the query, so it is checked
					// as a database object name before use.
					ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");

                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }else
			{
					// With no field name given, ParentId filters on NavigationSubGroupId, so a
					// bare ParentId lists the items of one subgroup.
					if(request.ParentId.HasValue){
						query.AddThisTableCondition("NavigationSubGroupId",ConditionOperatorType.Equal,request.ParentId.Value);
					}
			}							                 			
			return query;           
		}

        /// <summary>
        /// Limits are UniqueName 100, ImageName 500, TargetPageOrView 500 and ResourceName 256
        /// characters; a 101-character UniqueName throws here, and both validations call this last.
        /// </summary>
        private void ValidateMaxLength()
        {
			ParameterHandler.ThrowIfMaxLengthExceed(UniqueName, "UniqueName", "Validation", 100);
			ParameterHandler.ThrowIfMaxLengthExceed(ImageName, "ImageName", "Validation", 500);
			ParameterHandler.ThrowIfMaxLengthExceed(TargetPageOrView, "TargetPageOrView", "Validation", 500);
			ParameterHandler.ThrowIfMaxLengthExceed(ResourceName, "ResourceName", "Validation", 256);
			
		}

		#endregion
		#region Serializer

		/// <summary>
		/// Data contract deserialization does not run the constructor, so the table and key names
		/// set there are put back before members are read.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion

		
		/// <summary>
		/// Null ItemTypeId gives Unknown; any other number is cast straight to the enum with no
		/// range check, so 999 yields (NavigationItemType)999, not Unknown.
		/// </summary>
		public NavigationItemType ItemType
        {
            get
			{
                if (!ItemTypeId.HasValue)
				{
                    return NavigationItemType.Unknown;
				}				
                return ( NavigationItemType ) ItemTypeId.Value;
			}
		}

        #region Validation methods
        //Validation Methods to override
        internal override void ValidateForCreate()
        {            
			// Base checks run first, so their failures are reported before the navigation item
			// rules.
			base.ValidateForCreate();
			// A new item needs a subgroup, a non-empty UniqueName made only of letters, digits and
			// underscores, and a positive DisplayOrder.
			ParameterHandler.ThrowIfGuidEmpty(NavigationSubGroupId, "NavigationSubGroupId", "Validation");
			ParameterHandler.ThrowIfEmpty(UniqueName, "UniqueName", "Validation");

            // Allow only alphanumeric underscore in UniqueName 
			ParameterHandler.ThrowIfNotAlphaNumericUnderScore(UniqueName, "UniqueName", "Validation");
			ParameterHandler.ThrowIfNotPositive(DisplayOrder, "DisplayOrder", "Validation");

            // Only Dashboard items must carry a DashboardId; a null ItemTypeId maps to Unknown and
            // skips this check.
            if(this.ItemType == NavigationItemType.Dashboard)
			{
				ParameterHandler.ThrowIfGuidEmpty(DashboardId, "DashboardId", "Validation");
			}

            ValidateMaxLength();
        }

        internal override void ValidateForUpdate()
        {
            // Update rechecks only DisplayOrder and the length limits; the subgroup and UniqueName
            // format rules run only on create.
            base.ValidateForUpdate();
            ParameterHandler.ThrowIfNotPositive(DisplayOrder, "DisplayOrder", "Validation");
            ValidateMaxLength();
        }

        #endregion

    }

}
