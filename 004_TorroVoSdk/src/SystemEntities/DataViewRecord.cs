/*
 * Maps one row of the dataview table onto a typed record that keeps its column values, change
 * flags, previous values and lookup display names in the BusinessData base, reached through string
 * column keys. Model properties read and write those columns. The three query builders turn a
 * by-id lookup, a plain listing or a filtered, paged and sorted listing request into a DataQuery
 * over the same table, optionally joining related tables to fetch display names. Validation hooks
 * and update blocking run before writes. Helpers wrap the integer columns as enums, parse the
 * stored layout and query XML, and decide which view types may stand in for or copy a layout to
 * another.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using LorvoVia.Foundation.Enums;
	using LorvoVia.Foundation.Exceptions;
	using LorvoVia.Foundation.Extensions;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;
	using TorroVo.Sdk.ServiceRequest;

	/// <summary>
	/// The column store lives in BusinessData, so every typed member below is a view over a
	/// string-keyed value, and the column names used here must match the table's columns exactly.
	/// </summary>
	[DataContract]           
	[Serializable]
	public class DataViewRecord : BusinessData
	{         
		/// <summary>
		/// Used both as the base table of every query built here and as the left side of the option
		/// set joins on numericcode, so renaming it changes those joins too.
		/// </summary>
		public const string DatabaseTableName = "dataview";
		public const string DatabasePrimaryKeyName = "dataviewid";   
		/// <summary>
		/// Cache for the parsed layout; filled on the first read of Layout that finds non-empty
		/// LayoutXml, and not reset by the setters in this class.
		/// </summary>
		private DataViewLayout _Layout = null;	
		
		/// <summary>
		/// Column set for the lean queries: the primary key plus the 23 model columns, without the
		/// four audit columns createdby, createdon, modifiedby and modifiedon.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]
			{
				DatabasePrimaryKeyName,
				"apiroute",
				"availableoffline",
				"businessmoduleid",
				"businessobjectid",
				"canbecustomized",
				"conditionbuilderxml",
				"dataqueryxml",
				"dataviewtype",
				"defaultview",
				"description",
				"displaynameid",
				"firstsortascending",
				"firstsortfieldid",
				"inactive",
				"layoutxml",
				"name",
				"originatingproductid",
				"secondsortascending",
				"secondsortfieldid",
				"securityprofileid",
				"systemcreated",
				"viewforid",
				"visible"
			};
		}		   
		
		/// <summary>
		/// Superset of GetFields with the four audit columns added, 28 names in all; used when
		/// formatted data is wanted and for every filtered listing, since the createdby and
		/// modifiedby joins read those columns.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]
			{
				"apiroute",	
				"availableoffline",	
				"businessmoduleid",	
				"businessobjectid",	
				"canbecustomized",	
				"conditionbuilderxml",	
				"createdby",	
				"createdon",	
				"dataqueryxml",	
				DatabasePrimaryKeyName,	
				"dataviewtype",	
				"defaultview",	
				"description",	
				"displaynameid",	
				"firstsortascending",	
				"firstsortfieldid",	
				"inactive",	
				"layoutxml",	
				"modifiedby",	
				"modifiedon",	
				"name",	
				"originatingproductid",	
				"secondsortascending",	
				"secondsortfieldid",	
				"securityprofileid",	
				"systemcreated",	
				"viewforid",	
				"visible"
			};
		}	 

		/// <summary>
		/// Passes the table and key names to the base so queries and change tracking know which
		/// table this record maps to.
		/// </summary>
		public DataViewRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		
		#region Model Properties 				  
		
		/// <summary>
		/// Each model property stores its value in the base column store under the lower-case
		/// column name; IgnoreDataMember keeps the property itself out of data contract output, so
		/// values travel through the base store instead.
		/// </summary>
		[IgnoreDataMember]                   
		public Guid? BusinessObjectId
		{
			// Guid columns go through GetGuidValue rather than GetFieldValue, so the base converts
			// whatever form the stored value has into a nullable Guid.
			get { return this.GetGuidValue("businessobjectid"); }
			set { this["businessobjectid"] = value; }
		}

		[IgnoreDataMember]					
		public string Name
		{
			get { return this.GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]                   
		public Guid? DisplayNameId
		{
			get { return this.GetGuidValue("displaynameid"); }
			set { this["displaynameid"] = value; }
		}

		[IgnoreDataMember]					
		public string Description
		{
			get { return this.GetFieldValue<string>("description"); }
			set { this["description"] = value; }
		}

		[IgnoreDataMember]					
		public int? DataViewType
		{
			// Holds the raw integer of the view type; ViewType below exposes it as the enum and
			// maps null to Unknown.
			get { return this.GetFieldValue<int?>("dataviewtype"); }
			set { this["dataviewtype"] = value; }
		}

		[IgnoreDataMember]					
		public string DataQueryXml
		{
			get { return this.GetFieldValue<string>("dataqueryxml"); }
			set { this["dataqueryxml"] = value; }
		}

		[IgnoreDataMember]					
		public bool? DefaultView
		{
			get { return this.GetFieldValue<bool?>("defaultview"); }
			set { this["defaultview"] = value; }
		}

		[IgnoreDataMember]                   
		public Guid? FirstSortFieldId
		{
			get { return this.GetGuidValue("firstsortfieldid"); }
			set { this["firstsortfieldid"] = value; }
		}

		[IgnoreDataMember]					
		public bool? FirstSortAscending
		{
			get { return this.GetFieldValue<bool?>("firstsortascending"); }
			set { this["firstsortascending"] = value; }
		}

		[IgnoreDataMember]                   
		public Guid? SecondSortFieldId
		{
			get { return this.GetGuidValue("secondsortfieldid"); }
			set { this["secondsortfieldid"] = value; }
		}

		[IgnoreDataMember]					
		public bool? SecondSortAscending
		{
			get { return this.GetFieldValue<bool?>("secondsortascending"); }
			set { this["secondsortascending"] = value; }
		}

		[IgnoreDataMember]					
		public bool? SystemCreated
		{
			get { return this.GetFieldValue<bool?>("systemcreated"); }
			set { this["systemcreated"] = value; }
		}

		[IgnoreDataMember]					
		public int? ViewForId
		{
			get { return this.GetFieldValue<int?>("viewforid"); }
			set { this["viewforid"] = value; }
		}

		[IgnoreDataMember]					
		public bool? AvailableOffline
		{
			get { return this.GetFieldValue<bool?>("availableoffline"); }
			set { this["availableoffline"] = value; }
		}

		[IgnoreDataMember]					
		public string LayoutXml
		{
			get { return this.GetFieldValue<string>("layoutxml"); }
			set { this["layoutxml"] = value; }
		}

		[IgnoreDataMember]					
		public bool? CanBeCustomized
		{
			get { return this.GetFieldValue<bool?>("canbecustomized"); }
			set { this["canbecustomized"] = value; }
		}
		
		[IgnoreDataMember]                   
		public Guid? OriginatingProductId
		{
			get { return this.GetGuidValue("originatingproductid"); }
			set { this["originatingproductid"] = value; }
		}

		[IgnoreDataMember]                   
		public Guid? BusinessModuleId
		{
			get { return this.GetGuidValue("businessmoduleid"); }
			set { this["businessmoduleid"] = value; }
		}

		[IgnoreDataMember]					
		public bool? Visible
		{
			get { return this.GetFieldValue<bool?>("visible"); }
			set { this["visible"] = value; }
		}

		[IgnoreDataMember]                   
		public Guid? SecurityProfileId
		{
			get { return this.GetGuidValue("securityprofileid"); }
			set { this["securityprofileid"] = value; }
		}

		[IgnoreDataMember]					
		public string ConditionBuilderXml
		{
			get { return this.GetFieldValue<string>("conditionbuilderxml"); }
			set { this["conditionbuilderxml"] = value; }
		}	

		[IgnoreDataMember]					
		public string ApiRoute
		{
			get { return this.GetFieldValue<string>("apiroute"); }
			set { this["apiroute"] = value; }
		}

		[IgnoreDataMember]					
		public bool? Inactive
		{
			get { return this.GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		#endregion		
		
		#region Change Tracking Properties					
		
		/// <summary>
		/// Each flag asks the base whether the named column was set to a new value since tracking
		/// began; XmlIgnore keeps these derived flags out of XML output.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectIdHasChanged
		{
			get { return this.HasChanged("businessobjectid"); }	
		}
		
		[XmlIgnore]		
		public bool NameHasChanged
		{
			get { return this.HasChanged("name"); }	
		}
		
		[XmlIgnore]
		public bool DisplayNameIdHasChanged
		{
			get { return this.HasChanged("displaynameid"); }	
		}
		
		[XmlIgnore]		
		public bool DescriptionHasChanged
		{
			get { return this.HasChanged("description"); }	
		}
		
		[XmlIgnore]		
		public bool DataViewTypeHasChanged
		{
			get { return this.HasChanged("dataviewtype"); }	
		}
		
		[XmlIgnore]		
		public bool DataQueryXmlHasChanged
		{
			get { return this.HasChanged("dataqueryxml"); }	
		}
		
		[XmlIgnore]		
		public bool DefaultViewHasChanged
		{
			get { return this.HasChanged("defaultview"); }	
		}
		
		[XmlIgnore]
		public bool FirstSortFieldIdHasChanged
		{
			get { return this.HasChanged("firstsortfieldid"); }	
		}
		
		[XmlIgnore]		
		public bool FirstSortAscendingHasChanged
		{
			get { return this.HasChanged("firstsortascending"); }	
		}
		
		[XmlIgnore]
		public bool SecondSortFieldIdHasChanged
		{
			get { return this.HasChanged("secondsortfieldid"); }	
		}
		
		[XmlIgnore]		
		public bool SecondSortAscendingHasChanged
		{
			get { return this.HasChanged("secondsortascending"); }	
		}
		
		[XmlIgnore]		
		public bool SystemCreatedHasChanged
		{
			get { return this.HasChanged("systemcreated"); }	
		}
		
		[XmlIgnore]		
		public bool ViewForIdHasChanged
		{
			get { return this.HasChanged("viewforid"); }	
		}
		
		[XmlIgnore]		
		public bool AvailableOfflineHasChanged
		{
			get { return this.HasChanged("availableoffline"); }	
		}
		
		[XmlIgnore]		
		public bool LayoutXmlHasChanged
		{
			get { return this.HasChanged("layoutxml"); }	
		}
		
		[XmlIgnore]		
		public bool CanBeCustomizedHasChanged
		{
			get { return this.HasChanged("canbecustomized"); }	
		}
		
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return this.HasChanged("originatingproductid"); }	
		}
		
		[XmlIgnore]
		public bool BusinessModuleIdHasChanged
		{
			get { return this.HasChanged("businessmoduleid"); }	
		}
		
		[XmlIgnore]		
		public bool VisibleHasChanged
		{
			get { return this.HasChanged("visible"); }	
		}
		
		[XmlIgnore]
		public bool SecurityProfileIdHasChanged
		{
			get { return this.HasChanged("securityprofileid"); }	
		}
		
		[XmlIgnore]		
		public bool ConditionBuilderXmlHasChanged
		{
			get { return this.HasChanged("conditionbuilderxml"); }	
		}
		
		[XmlIgnore]		
		public bool ApiRouteHasChanged
		{
			get { return this.HasChanged("apiroute"); }	
		}
		
		[XmlIgnore]		
		public bool InactiveHasChanged
		{
			get { return this.HasChanged("inactive"); }	
		}
				
		#endregion				
		
		#region Previous Value Properties				
		
		/// <summary>
		/// Each getter returns the value the base recorded for the column before it changed, using
		/// the Guid-specific reader for Guid columns.
		/// </summary>
		[XmlIgnore]		
		public Guid? BusinessObjectIdOldValue
		{
			get { return this.GetPreviousGuidValue("businessobjectid"); }	
		}
		
		[XmlIgnore]		
		public string NameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("name"); }	
		}
		
		[XmlIgnore]		
		public Guid? DisplayNameIdOldValue
		{
			get { return this.GetPreviousGuidValue("displaynameid"); }	
		}
		
		[XmlIgnore]		
		public string DescriptionOldValue
		{
			get { return this.GetPreviousFieldValue<string>("description"); }	
		}
		
		[XmlIgnore]		
		public int? DataViewTypeOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("dataviewtype"); }	
		}
		
		[XmlIgnore]		
		public string DataQueryXmlOldValue
		{
			get { return this.GetPreviousFieldValue<string>("dataqueryxml"); }	
		}
		
		[XmlIgnore]		
		public bool? DefaultViewOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("defaultview"); }	
		}
		
		[XmlIgnore]		
		public Guid? FirstSortFieldIdOldValue
		{
			get { return this.GetPreviousGuidValue("firstsortfieldid"); }	
		}
		
		[XmlIgnore]		
		public bool? FirstSortAscendingOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("firstsortascending"); }	
		}
		
		[XmlIgnore]		
		public Guid? SecondSortFieldIdOldValue
		{
			get { return this.GetPreviousGuidValue("secondsortfieldid"); }	
		}
		
		[XmlIgnore]		
		public bool? SecondSortAscendingOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("secondsortascending"); }	
		}
		
		[XmlIgnore]		
		public bool? SystemCreatedOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("systemcreated"); }	
		}
		
		[XmlIgnore]		
		public int? ViewForIdOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("viewforid"); }	
		}
		
		[XmlIgnore]		
		public bool? AvailableOfflineOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("availableoffline"); }	
		}
		
		[XmlIgnore]		
		public string LayoutXmlOldValue
		{
			get { return this.GetPreviousFieldValue<string>("layoutxml"); }	
		}
		
		[XmlIgnore]		
		public bool? CanBeCustomizedOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canbecustomized"); }	
		}
		
		[XmlIgnore]		
		public Guid? OriginatingProductIdOldValue
		{
			get { return this.GetPreviousGuidValue("originatingproductid"); }	
		}
		
		[XmlIgnore]		
		public Guid? BusinessModuleIdOldValue
		{
			get { return this.GetPreviousGuidValue("businessmoduleid"); }	
		}
		
		[XmlIgnore]		
		public bool? VisibleOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("visible"); }	
		}
		
		[XmlIgnore]		
		public Guid? SecurityProfileIdOldValue
		{
			get { return this.GetPreviousGuidValue("securityprofileid"); }	
		}
		
		[XmlIgnore]		
		public string ConditionBuilderXmlOldValue
		{
			get { return this.GetPreviousFieldValue<string>("conditionbuilderxml"); }	
		}
		
		[XmlIgnore]		
		public string ApiRouteOldValue
		{
			get { return this.GetPreviousFieldValue<string>("apiroute"); }	
		}
		
		[XmlIgnore]		
		public bool? InactiveOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("inactive"); }	
		}
		
		#endregion				
		
		#region ShouldSerialize Methods 				
		
		/// <summary>
		/// XmlSerializer calls a public ShouldSerializeX method before writing property X, so each
		/// of these drops the element when the nullable value is null; string properties have no
		/// such method here.
		/// </summary>
		public bool ShouldSerializeBusinessObjectId()
		{
			return this.BusinessObjectId.HasValue;
		}

		public bool ShouldSerializeDisplayNameId()
		{
			return this.DisplayNameId.HasValue;
		}

		public bool ShouldSerializeDataViewType()
		{
			return this.DataViewType.HasValue;
		}

		public bool ShouldSerializeDefaultView()
		{
			return this.DefaultView.HasValue;
		}

		public bool ShouldSerializeFirstSortFieldId()
		{
			return this.FirstSortFieldId.HasValue;
		}

		public bool ShouldSerializeFirstSortAscending()
		{
			return this.FirstSortAscending.HasValue;
		}

		public bool ShouldSerializeSecondSortFieldId()
		{
			return this.SecondSortFieldId.HasValue;
		}

		public bool ShouldSerializeSecondSortAscending()
		{
			return this.SecondSortAscending.HasValue;
		}

		public bool ShouldSerializeSystemCreated()
		{
			return this.SystemCreated.HasValue;
		}

		public bool ShouldSerializeViewForId()
		{
			return this.ViewForId.HasValue;
		}

		public bool ShouldSerializeAvailableOffline()
		{
			return this.AvailableOffline.HasValue;
		}

		public bool ShouldSerializeCanBeCustomized()
		{
			return this.CanBeCustomized.HasValue;
		}
		
		public bool ShouldSerializeOriginatingProductId()
		{
			return this.OriginatingProductId.HasValue;
		}
		
		public bool ShouldSerializeBusinessModuleId()
		{
			return this.BusinessModuleId.HasValue;
		}

		public bool ShouldSerializeVisible()
		{
			return this.Visible.HasValue;
		}
		
		public bool ShouldSerializeSecurityProfileId()
		{
			return this.SecurityProfileId.HasValue;
		}

		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}				
		
		#endregion		
		
		#region Reference Fields				
		
		/// <summary>
		/// Display names for lookup columns, kept by the base beside the raw id under the same
		/// column key; they are excluded from both XML and data contract output, and the formatted
		/// queries below fill them from the *_cwname aliases.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]			
		public string OriginatingProductIdName
		{
			get { return this.GetReferenceFieldValueName("originatingproductid"); }
			set { this.SetReferenceFieldValueName("originatingproductid", value); }
		}				
		
		[XmlIgnore]
		[IgnoreDataMember]			
		public string DisplayNameIdName
		{
			get { return this.GetReferenceFieldValueName("displaynameid"); }
			set { this.SetReferenceFieldValueName("displaynameid", value); }
		}				
		
		[XmlIgnore]
		[IgnoreDataMember]			
		public string BusinessObjectIdName
		{
			get { return this.GetReferenceFieldValueName("businessobjectid"); }
			set { this.SetReferenceFieldValueName("businessobjectid", value); }
		}				
		
		[XmlIgnore]
		[IgnoreDataMember]			
		public string SecurityProfileIdName
		{
			get { return this.GetReferenceFieldValueName("securityprofileid"); }
			set { this.SetReferenceFieldValueName("securityprofileid", value); }
		}				
		
		[XmlIgnore]
		[IgnoreDataMember]			
		public string BusinessModuleIdName
		{
			get { return this.GetReferenceFieldValueName("businessmoduleid"); }
			set { this.SetReferenceFieldValueName("businessmoduleid", value); }
		}				
		
		[XmlIgnore]
		[IgnoreDataMember]			
		public string FirstSortFieldIdName
		{
			get { return this.GetReferenceFieldValueName("firstsortfieldid"); }
			set { this.SetReferenceFieldValueName("firstsortfieldid", value); }
		}				
		
		[XmlIgnore]
		[IgnoreDataMember]			
		public string SecondSortFieldIdName
		{
			get { return this.GetReferenceFieldValueName("secondsortfieldid"); }
			set { this.SetReferenceFieldValueName("secondsortfieldid", value); }
		}				

		#region Reference Field Change Tracking Properties				
		
		/// <summary>
		/// Reports whether the display name stored for a lookup column changed, separately from
		/// whether the id itself changed.
		/// </summary>
		[XmlIgnore]		
		public bool OriginatingProductIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("originatingproductid"); }	
		}
		
		[XmlIgnore]		
		public bool DisplayNameIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("displaynameid"); }	
		}
		
		[XmlIgnore]		
		public bool BusinessObjectIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("businessobjectid"); }	
		}
		
		[XmlIgnore]		
		public bool SecurityProfileIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("securityprofileid"); }	
		}
		
		[XmlIgnore]		
		public bool BusinessModuleIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("businessmoduleid"); }	
		}
		
		[XmlIgnore]		
		public bool FirstSortFieldIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("firstsortfieldid"); }	
		}
		
		[XmlIgnore]		
		public bool SecondSortFieldIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("secondsortfieldid"); }	
		}				
		
		#endregion				
		
		#region Reference Field Previous Value Properties				
		
		/// <summary>
		/// The display name recorded for each lookup column before its latest change.
		/// </summary>
		[XmlIgnore]		
		public string OriginatingProductIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("originatingproductid"); }	
		}
		
		[XmlIgnore]		
		public string DisplayNameIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("displaynameid"); }	
		}
		
		[XmlIgnore]		
		public string BusinessObjectIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("businessobjectid"); }	
		}
		
		[XmlIgnore]		
		public string SecurityProfileIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("securityprofileid"); }	
		}
		
		[XmlIgnore]		
		public string BusinessModuleIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("businessmoduleid"); }	
		}
		
		[XmlIgnore]		
		public string FirstSortFieldIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("firstsortfieldid"); }	
		}
		
		[XmlIgnore]		
		public string SecondSortFieldIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("secondsortfieldid"); }	
		}				
		
		#endregion				
		
		#endregion				
		
		#region Reference Optionset Fields				
		
		/// <summary>
		/// Display text for the two option-set-backed integer columns, stored the same way as the
		/// lookup names and filled from the option set joins in the formatted queries.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]			
		public string DataViewTypeName
		{
			get { return this.GetReferenceFieldValueName("dataviewtype"); }
			set { this.SetReferenceFieldValueName("dataviewtype", value); }
		}				
		
		[XmlIgnore]
		[IgnoreDataMember]			
		public string ViewForIdName
		{
			get { return this.GetReferenceFieldValueName("viewforid"); }
			set { this.SetReferenceFieldValueName("viewforid", value); }
		}				
		
		#endregion				

		#region Basic Data Methods

		/// <summary>
		/// Builds a query for one record by primary key; without formatted data it reads only the
		/// GetFields columns, and with it the audit columns and joined display names are added as
		/// well.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery query = new DataQuery(DataViewRecord.DatabaseTableName, this.GetFields())
			{
				PrimaryKeyName = DataViewRecord.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			if (includeFormattedData)
			{
				// Adds the full column list, including the audit columns that the systemuser joins
				// below depend on.
				query.AddThisTableFields(this.GetAllFields());
				// Each DataField reads a column from a joined table alias and returns it under a
				// *_cwname alias, which is how a lookup's display name comes back beside its id;
				// the alias in the second argument must match the one given to the matching
				// relationship below.
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringdisplaynameid", "displaynameid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldfirstsortfieldid", "firstsortfieldid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldsecondsortfieldid", "secondsortfieldid_cwname"));
				// Left joins keep the record in the result when a lookup column is null or has no
				// matching row, leaving only its display name empty; systemuser and
				// businessobjectfield are each joined twice under different aliases because two
				// columns point at each table.
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "displaynameid", JoinOperator.LeftJoin, "localizedstringdisplaynameid");
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				query.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "firstsortfieldid", JoinOperator.LeftJoin, "businessobjectfieldfirstsortfieldid");
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "secondsortfieldid", JoinOperator.LeftJoin, "businessobjectfieldsecondsortfieldid");
				query.Fields.Add(new DataField("text", "optionsetvaluedataviewtype", "dataviewtype_cwname"));
				// The option set value table holds rows for many option sets, so the join is
				// restricted to one option set id and then matched on numericcode equal to this
				// table's dataviewtype column; the next pair does the same for viewforid with its
				// own option set id.
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedataviewtype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("55d5988f-bafe-e811-9c08-1866da1e4209")).AddFieldJoin("numericcode", DataViewRecord.DatabaseTableName, "dataviewtype");
				query.Fields.Add(new DataField("text", "optionsetvalueviewforid", "viewforid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueviewforid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("e06372cb-bcfe-e811-9c08-1866da1e4209")).AddFieldJoin("numericcode", DataViewRecord.DatabaseTableName, "viewforid");
			}

			// The key condition is added after all joins so it applies to the base table whether
			// or not formatted data was requested.
			query.AddThisTableCondition(DataViewRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary>
		/// Bare listing query over the lean column set with an empty And filter and no conditions,
		/// ordering or paging, so it matches inactive rows as well.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DataViewRecord.DatabaseTableName, this.GetFields())
			{
				PrimaryKeyName = DataViewRecord.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
		}

		/// <summary>
		/// Builds the listing query for a request: active rows only, optional display names,
		/// default or caller ordering, paging, a name search and a parent filter. Steps run in a
		/// fixed order because the primary key order must be appended after any replacement of the
		/// sort list.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery query = new DataQuery(DataViewRecord.DatabaseTableName, this.GetAllFields())
			{
				PrimaryKeyName = DataViewRecord.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			// Inactive rows are always excluded here, unlike RetriveMultipleQuery.
			query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			// A null IncludeFormattedData counts as false; the joins and aliases match those in
			// RetriveByIdQuery.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringdisplaynameid", "displaynameid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldfirstsortfieldid", "firstsortfieldid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldsecondsortfieldid", "secondsortfieldid_cwname"));
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "displaynameid", JoinOperator.LeftJoin, "localizedstringdisplaynameid");
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				query.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "firstsortfieldid", JoinOperator.LeftJoin, "businessobjectfieldfirstsortfieldid");
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "secondsortfieldid", JoinOperator.LeftJoin, "businessobjectfieldsecondsortfieldid");
				query.Fields.Add(new DataField("text", "optionsetvaluedataviewtype", "dataviewtype_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedataviewtype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("55d5988f-bafe-e811-9c08-1866da1e4209")).AddFieldJoin("numericcode", DataViewRecord.DatabaseTableName, "dataviewtype");
				query.Fields.Add(new DataField("text", "optionsetvalueviewforid", "viewforid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueviewforid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("e06372cb-bcfe-e811-9c08-1866da1e4209")).AddFieldJoin("numericcode", DataViewRecord.DatabaseTableName, "viewforid");
			}

			// Default ordering by name, kept only when the request supplies no sort options.
			query.AddThisTableOrder("name", SortOrder.Ascending);

			// use paging
			if (request.UsePaging)
			{
				// Reads the nullable page values with .Value, so a request with UsePaging set must
				// carry both PageNumber and RecordsPerPage.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// use sorting
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Caller sort options replace the name ordering entirely rather than being added
				// after it.
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// Appended after every other order so rows with equal sort values still come back in a
			// fixed order; for example two views both named "All" sort by their keys, which keeps
			// page boundaries stable from call to call.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// searching condition
			if (request.SearchBy.IsNotEmpty())
			{
				// The search becomes a nested Or group inside the top-level And filter, holding
				// one Like condition on Name with the search text as given.
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);				
			}

			if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
			{
				// The parent field name comes from the request and becomes a column name in the
				// query, so it is checked as a valid database object name before use.
				ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
				query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);	
			}
			else if (request.ParentId.HasValue)
			{
				// With a parent id but no field name, the parent is taken to be the business
				// object; a field name without a parent id adds no condition.
				query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
			}

			return query;
		}

		/// <summary>
		/// Data contract deserialization does not run constructors, so this restores the table and
		/// key names that the constructor would have passed to the base.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		#endregion		

		#region Custom Methods 				
		
		/// <summary>
		/// Null maps to Unknown on read, and a stored integer outside the enum casts to an unnamed
		/// enum value rather than Unknown.
		/// </summary>
		public DataViewType ViewType
		{
			get
			{
				if (this.DataViewType.HasValue)
				{
					return (TorroVo.Sdk.Enums.DataViewType)this.DataViewType.Value;
				}

				return TorroVo.Sdk.Enums.DataViewType.Unknown;
			}

			set
			{
				// Setting Unknown is ignored and leaves the stored value as it was, so ViewType
				// cannot clear DataViewType; set DataViewType to null for that.
				if (value != TorroVo.Sdk.Enums.DataViewType.Unknown)
				{
					this.DataViewType = (int)value;
				}
			}
		 }
		
		/// <summary>
		/// Same mapping as ViewType over ViewForId: null reads as Unknown, and assigning Unknown
		/// leaves the column unchanged.
		/// </summary>
		public ViewForType ViewFor
		{
			get
			{
				if (this.ViewForId.HasValue)
				{
					return (ViewForType)this.ViewForId.Value;
				}

				return ViewForType.Unknown;
			}

			set
			{
				if (value != ViewForType.Unknown)
				{
					this.ViewForId = (int)value;
				}
			}
		 }

		/// <summary>
		/// Parses LayoutXml once and caches the result; after that the cached object is returned
		/// even if LayoutXml is later assigned a new value on this instance.
		/// </summary>
		public DataViewLayout Layout
		{
			get
			{
				if (_Layout != null)
				{
					return _Layout;
				}

				// Empty XML returns null without caching, so a later read checks LayoutXml again.
				if (this.LayoutXml.IsEmpty())
				{
					return null;
				}

				_Layout = DataViewLayout.Deserialize(LayoutXml);
				return _Layout;
			}
		}

		/// <summary>
		/// Unlike Layout this is not cached: each read parses DataQueryXml again and returns a new
		/// object, so edits to a returned query are not written back to the column.
		/// </summary>
		public DataQuery DataQuery
		{
			get
			{
				if (this.DataQueryXml.IsNotEmpty())
				{
					return DataQuery.Deserialize(this.DataQueryXml);
				}

				return null;
			}
		}

		#region MISC Override

		/// <summary>
		/// Blocks updates to businessobjectid and dataviewtype, so a view stays tied to its
		/// business object and kind after creation; other fields fall through to the base rule.
		/// </summary>
		internal override bool IsValidForUpdate(string field)
		{
			var lstBlockedFields = new string[]
			{
				"businessobjectid",
				"dataviewtype",
			};

			// Case-insensitive match, so "BusinessObjectId" and "businessobjectid" are both
			// blocked.
			if (lstBlockedFields.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase))) // Linq for cleaner code
			{
				return false;
			}

			return base.IsValidForUpdate(field);
		}

		/// <summary>
		/// Runs the base checks first, then requires a business object id, a name and a defined
		/// view type.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate();

			ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectId, "BusinessObjectId", "Validation");	
			ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");	
			// A display name id is only required when no display name text was supplied, so text
			// can stand in for an existing localized string id.
			if (this.DisplayNameIdName.IsEmpty())
			{
			ParameterHandler.ThrowIfGuidEmpty(this.DisplayNameId, "Display Name", "Validation");	
			}

			// The null check comes first so the enum check below only sees a value; an integer not
			// defined in DataViewType fails the second check.
			ParameterHandler.ThrowIfNull(this.DataViewType, "DataViewType", "Validation");	
			ParameterHandler.ThrowIfInValidEnumValue(this.DataViewType, "DataViewType", "Validation", typeof(DataViewType));	
		}

		/// <summary>
		/// On update only a supplied display name id is checked; leaving it null passes.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();

			if (this.DisplayNameId.HasValue) {
				ParameterHandler.ThrowIfGuidEmpty(this.DisplayNameId, "Display Name", "Validation");	
			}	
		}

		/// <summary>
		/// Decides whether this record can serve as a view of the requested type. A Main request
		/// accepts any record that is not SearchResults, Related or Lookup, so a record whose
		/// ViewType is Unknown also passes; each of those three requests needs an exact match.
		/// </summary>
		internal bool IsValidView(DataViewType type)
		{
			switch (type)
			{
				case TorroVo.Sdk.Enums.DataViewType.Main:
					return (this.ViewType != TorroVo.Sdk.Enums.DataViewType.SearchResults
						&& this.ViewType != TorroVo.Sdk.Enums.DataViewType.Related
						&& this.ViewType != TorroVo.Sdk.Enums.DataViewType.Lookup);

				case TorroVo.Sdk.Enums.DataViewType.Related:
					return this.ViewType == TorroVo.Sdk.Enums.DataViewType.Related;

				case TorroVo.Sdk.Enums.DataViewType.SearchResults:
					return this.ViewType == TorroVo.Sdk.Enums.DataViewType.SearchResults;

				case TorroVo.Sdk.Enums.DataViewType.Lookup:
					return this.ViewType == TorroVo.Sdk.Enums.DataViewType.Lookup;

				// Unknown and any other requested type are never valid.
				default:
					return false;
			}
		}
		/// <summary>
		/// Looser than IsValidView: a Main, Related or Lookup target accepts a layout from any
		/// record that is not SearchResults, while SearchResults only copies from SearchResults.
		/// </summary>
		internal bool IsValidViewForLayoutCopy(DataViewType type)
		{			
			switch (type)
			{
				case TorroVo.Sdk.Enums.DataViewType.Main:
				case TorroVo.Sdk.Enums.DataViewType.Related:
				case TorroVo.Sdk.Enums.DataViewType.Lookup:
					return this.ViewType != TorroVo.Sdk.Enums.DataViewType.SearchResults; //so we can copy to main the layout from related

				// For example a SearchResults record can supply a SearchResults target, but a Main
				// or Related record cannot, and a SearchResults record cannot supply a Main
				// target.
				case TorroVo.Sdk.Enums.DataViewType.SearchResults:
					return this.ViewType == TorroVo.Sdk.Enums.DataViewType.SearchResults;

				default:
					return false;
			}
		}

		#endregion

		#endregion	
	}
}
