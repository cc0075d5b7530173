using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	#region SitemapNodeRecord

	/// <summary>
	/// Data record for one sitemap node row. Every property reads and writes the base field store
	/// by its column name, so a column rename must change the getter, the setter, the HasChanged
	/// and OldValue members and the field lists together.
	/// </summary>
	[Serializable]
	[DataContract]
	public class SitemapNodeRecord : BusinessData
	{
		/// <summary>
		/// The name of database table - sitemapnode
		/// </summary>
		public const string DatabaseTableName = "sitemapnode";
		/// <summary>
		/// The name of primary key - sitemapnodeid
		/// </summary>
		public const string DatabasePrimaryKeyName = "sitemapnodeid";

		/// <summary>
		/// Short field list used when formatted data is not wanted. It has the primary key first
		/// and leaves out audit and import columns.
		/// </summary>
		private string[] GetFields()
		{
			string[] fields = { DatabasePrimaryKeyName, "businessmoduleid", "businessobjectid", "canbecustomized", "dataviewid", "displayposition", "imagename", "inactive", "name", "originatingproductid", "privilegeid", "sitemapsubgroupid", "targetpagevieworname", "titlelocalizedstringid", "validforexport", "visible" };
			return fields;
		}
		/// <summary>
		/// Full field list, including audit, import and legacy columns. The primary key sits in
		/// alphabetical order here instead of first.
		/// </summary>
		private string[] GetAllFields()
		{
			string[] fields = { "businessmoduleid", "businessobjectid", "canbecustomized", "createdby", "createdon", "dataviewid", "displayposition", "imagename", "importcreatesequence", "importupdatesequence", "inactive", "legacyid", "modifiedby", "modifiedon", "name", "originatingproductid", "privilegeid", DatabasePrimaryKeyName, "sitemapsubgroupid", "targetpagevieworname", "titlelocalizedstringid", "validforexport", "visible" };

			return fields;
		}

		/// <summary>
		/// Structure of sitemapnode
		/// </summary>
		public SitemapNodeRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
                  
        }

		/// <summary>
		/// name
		/// </summary>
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
		/// <summary>
		/// businessobjectid
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? BusinessObjectId
		{
			get
			{
				return GetGuidValue("businessobjectid");
			}
			set
			{
				this["businessobjectid"] = value;
			}
		}
		/// <summary>
		/// titlelocalizedstringid
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? TitleLocalizedStringId
		{
			get
			{
				return GetGuidValue("titlelocalizedstringid");
			}
			set
			{
				this["titlelocalizedstringid"] = value;
			}
		}
		/// <summary>
		/// displayposition
		/// </summary>
		[IgnoreDataMember]
		public int? DisplayPosition
		{
			get
			{
				return GetFieldValue<int?>("displayposition");
			}
			set
			{
				this["displayposition"] = value;
			}
		}
		/// <summary>
		/// sitemapsubgroupid
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? SitemapSubGroupId
		{
			get
			{
				return GetGuidValue("sitemapsubgroupid");
			}
			set
			{
				this["sitemapsubgroupid"] = value;
			}
		}
		/// <summary>
		/// privilegeid
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? PrivilegeId
		{
			get
			{
				return GetGuidValue("privilegeid");
			}
			set
			{
				this["privilegeid"] = value;
			}
		}
		/// <summary>
		/// imagename
		/// </summary>
		[IgnoreDataMember]
		public string ImageName
		{
			get
			{
				return GetFieldValue<string>("imagename");
			}
			set
			{
				this["imagename"] = value;
			}
		}
		/// <summary>
		/// targetpagevieworname
		/// </summary>
		[IgnoreDataMember]
		public string TargetPageViewOrName
		{
			get
			{
				return GetFieldValue<string>("targetpagevieworname");
			}
			set
			{
				this["targetpagevieworname"] = value;
			}
		}
		/// <summary>
		/// canbecustomized
		/// </summary>
		[IgnoreDataMember]
		public bool? CanBeCustomized
		{
			get
			{
				return GetFieldValue<bool?>("canbecustomized");
			}
			set
			{
				this["canbecustomized"] = value;
			}
		}
		/// <summary>
		/// originatingproductid
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? OriginatingProductId
		{
			get
			{
				return GetGuidValue("originatingproductid");
			}
			set
			{
				this["originatingproductid"] = value;
			}
		}
		/// <summary>
		/// visible
		/// </summary>
		[IgnoreDataMember]
		public bool? Visible
		{
			get
			{
				return GetFieldValue<bool?>("visible");
			}
			set
			{
				this["visible"] = value;
			}
		}
		/// <summary>
		/// validforexport
		/// </summary>
		[IgnoreDataMember]
		public bool? ValidForExport
		{
			get
			{
				return GetFieldValue<bool?>("validforexport");
			}
			set
			{
				this["validforexport"] = value;
			}
		}
		/// <summary>
		/// businessmoduleid
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? BusinessModuleId
		{
			get
			{
				return GetGuidValue("businessmoduleid");
			}
			set
			{
				this["businessmoduleid"] = value;
			}
		}
		/// <summary>
		/// inactive
		/// </summary>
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
		/// <summary>
		/// dataviewid
		/// </summary>
		[IgnoreDataMember]
		public System.Guid? DataViewId
		{
			get
			{
				return GetGuidValue("dataviewid");
			}
			set
			{
				this["dataviewid"] = value;
			}
		}
        
		/// <summary>
		/// Indicates whether the value of the 'Name' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool NameHasChanged
		{
			get { return HasChanged("name"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'BusinessObjectId' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectIdHasChanged
		{
			get { return HasChanged("businessobjectid"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'TitleLocalizedStringId' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool TitleLocalizedStringIdHasChanged
		{
			get { return HasChanged("titlelocalizedstringid"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'DisplayPosition' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool DisplayPositionHasChanged
		{
			get { return HasChanged("displayposition"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'SitemapSubGroupId' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool SitemapSubGroupIdHasChanged
		{
			get { return HasChanged("sitemapsubgroupid"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'PrivilegeId' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool PrivilegeIdHasChanged
		{
			get { return HasChanged("privilegeid"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'ImageName' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool ImageNameHasChanged
		{
			get { return HasChanged("imagename"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'TargetPageViewOrName' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool TargetPageViewOrNameHasChanged
		{
			get { return HasChanged("targetpagevieworname"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'CanBeCustomized' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool CanBeCustomizedHasChanged
		{
			get { return HasChanged("canbecustomized"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'OriginatingProductId' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return HasChanged("originatingproductid"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'Visible' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool VisibleHasChanged
		{
			get { return HasChanged("visible"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'ValidForExport' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool ValidForExportHasChanged
		{
			get { return HasChanged("validforexport"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'BusinessModuleId' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool BusinessModuleIdHasChanged
		{
			get { return HasChanged("businessmoduleid"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'Inactive' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}
		/// <summary>
		/// Indicates whether the value of the 'DataViewId' property has been modified.
		/// </summary>
		[XmlIgnore]
		public bool DataViewIdHasChanged
		{
			get { return HasChanged("dataviewid"); }
		}
        
        
		/// <summary>
		/// Gets the old value of the 'Name' property.
		/// </summary>
		/// <remarks>
		/// Call 'NameHasChanged' to determine if the 'Name' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public string NameOldValue
		{
			get { return GetPreviousFieldValue<string>("name"); }
		}
		/// <summary>
		/// Gets the old value of the 'BusinessObjectId' property.
		/// </summary>
		/// <remarks>
		/// Call 'BusinessObjectIdHasChanged' to determine if the 'BusinessObjectId' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public System.Guid? BusinessObjectIdOldValue
		{
			get { return GetPreviousGuidValue("businessobjectid"); }
		}
		/// <summary>
		/// Gets the old value of the 'TitleLocalizedStringId' property.
		/// </summary>
		/// <remarks>
		/// Call 'TitleLocalizedStringIdHasChanged' to determine if the 'TitleLocalizedStringId' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public System.Guid? TitleLocalizedStringIdOldValue
		{
			get { return GetPreviousGuidValue("titlelocalizedstringid"); }
		}
		/// <summary>
		/// Gets the old value of the 'DisplayPosition' property.
		/// </summary>
		/// <remarks>
		/// Call 'DisplayPositionHasChanged' to determine if the 'DisplayPosition' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public int? DisplayPositionOldValue
		{
			get { return GetPreviousFieldValue<int?>("displayposition"); }
		}
		/// <summary>
		/// Gets the old value of the 'SitemapSubGroupId' property.
		/// </summary>
		/// <remarks>
		/// Call 'SitemapSubGroupIdHasChanged' to determine if the 'SitemapSubGroupId' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public System.Guid? SitemapSubGroupIdOldValue
		{
			get { return GetPreviousGuidValue("sitemapsubgroupid"); }
		}
		/// <summary>
		/// Gets the old value of the 'PrivilegeId' property.
		/// </summary>
		/// <remarks>
		/// Call 'PrivilegeIdHasChanged' to determine if the 'PrivilegeId' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public System.Guid? PrivilegeIdOldValue
		{
			get { return GetPreviousGuidValue("privilegeid"); }
		}
		/// <summary>
		/// Gets the old value of the 'ImageName' property.
		/// </summary>
		/// <remarks>
		/// Call 'ImageNameHasChanged' to determine if the 'ImageName' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public string ImageNameOldValue
		{
			get { return GetPreviousFieldValue<string>("imagename"); }
		}
		/// <summary>
		/// Gets the old value of the 'TargetPageViewOrName' property.
		/// </summary>
		/// <remarks>
		/// Call 'TargetPageViewOrNameHasChanged' to determine if the 'TargetPageViewOrName' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public string TargetPageViewOrNameOldValue
		{
			get { return GetPreviousFieldValue<string>("targetpagevieworname"); }
		}
		/// <summary>
		/// Gets the old value of the 'CanBeCustomized' property.
		/// </summary>
		/// <remarks>
		/// Call 'CanBeCustomizedHasChanged' to determine if the 'CanBeCustomized' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public bool? CanBeCustomizedOldValue
		{
			get { return GetPreviousFieldValue<bool?>("canbecustomized"); }
		}
		/// <summary>
		/// Gets the old value of the 'OriginatingProductId' property.
		/// </summary>
		/// <remarks>
		/// Call 'OriginatingProductIdHasChanged' to determine if the 'OriginatingProductId' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public System.Guid? OriginatingProductIdOldValue
		{
			get { return GetPreviousGuidValue("originatingproductid"); }
		}
		/// <summary>
		/// Gets the old value of the 'Visible' property.
		/// </summary>
		/// <remarks>
		/// Call 'VisibleHasChanged' to determine if the 'Visible' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public bool? VisibleOldValue
		{
			get { return GetPreviousFieldValue<bool?>("visible"); }
		}
		/// <summary>
		/// Gets the old value of the 'ValidForExport' property.
		/// </summary>
		/// <remarks>
		/// Call 'ValidForExportHasChanged' to determine if the 'ValidForExport' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public bool? ValidForExportOldValue
		{
			get { return GetPreviousFieldValue<bool?>("validforexport"); }
		}
		/// <summary>
		/// Gets the old value of the 'BusinessModuleId' property.
		/// </summary>
		/// <remarks>
		/// Call 'BusinessModuleIdHasChanged' to determine if the 'BusinessModuleId' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public System.Guid? BusinessModuleIdOldValue
		{
			get { return GetPreviousGuidValue("businessmoduleid"); }
		}
		/// <summary>
		/// Gets the old value of the 'Inactive' property.
		/// </summary>
		/// <remarks>
		/// Call 'InactiveHasChanged' to determine if the 'Inactive' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		/// <summary>
		/// Gets the old value of the 'DataViewId' property.
		/// </summary>
		/// <remarks>
		/// Call 'DataViewIdHasChanged' to determine if the 'DataViewId' property has been modified.
		/// </remarks>
		[XmlIgnore]
		public System.Guid? DataViewIdOldValue
		{
			get { return GetPreviousGuidValue("dataviewid"); }
		}
        
        
        
        /// <summary>
        /// Checks if the BusinessObjectId should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the BusinessObjectId has value, otherwise False</returns>
        public bool ShouldSerializeBusinessObjectId()
        {
            // Null values are left out of Xml and Json output, so a receiver cannot tell a null id
            // from one that was never set.
            return (BusinessObjectId != null);
        }
        /// <summary>
        /// Checks if the TitleLocalizedStringId should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the TitleLocalizedStringId has value, otherwise False</returns>
        public bool ShouldSerializeTitleLocalizedStringId()
        {
            return (TitleLocalizedStringId != null);
        }
        /// <summary>
        /// Checks if the DisplayPosition should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the DisplayPosition has value, otherwise False</returns>
        public bool ShouldSerializeDisplayPosition()
        {
            return (DisplayPosition != null);
        }
        /// <summary>
        /// Checks if the SitemapSubGroupId should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the SitemapSubGroupId has value, otherwise False</returns>
        public bool ShouldSerializeSitemapSubGroupId()
        {
            return (SitemapSubGroupId != null);
        }
        /// <summary>
        /// Checks if the PrivilegeId should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the PrivilegeId has value, otherwise False</returns>
        public bool ShouldSerializePrivilegeId()
        {
            return (PrivilegeId != null);
        }
        /// <summary>
        /// Checks if the CanBeCustomized should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the CanBeCustomized has value, otherwise False</returns>
        public bool ShouldSerializeCanBeCustomized()
        {
            return (CanBeCustomized != null);
        }
        /// <summary>
        /// Checks if the OriginatingProductId should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the OriginatingProductId has value, otherwise False</returns>
        public bool ShouldSerializeOriginatingProductId()
        {
            return (OriginatingProductId != null);
        }
        /// <summary>
        /// Checks if the Visible should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the Visible has value, otherwise False</returns>
        public bool ShouldSerializeVisible()
        {
            return (Visible != null);
        }
        /// <summary>
        /// Checks if the ValidForExport should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the ValidForExport has value, otherwise False</returns>
        public bool ShouldSerializeValidForExport()
        {
            return (ValidForExport != null);
        }
        /// <summary>
        /// Checks if the BusinessModuleId should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the BusinessModuleId has value, otherwise False</returns>
        public bool ShouldSerializeBusinessModuleId()
        {
            return (BusinessModuleId != null);
        }
        /// <summary>
        /// Checks if the Inactive should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the Inactive has value, otherwise False</returns>
        public bool ShouldSerializeInactive()
        {
            return (Inactive != null);
        }
        /// <summary>
        /// Checks if the DataViewId should be serialized for Xml or Json
        /// </summary>
        /// <remarks>
        /// This method is to provide a hint for Xml or Json serializer to indicate whether the property should be serialized.
        /// </remarks>
        /// <returns>True, if the DataViewId has value, otherwise False</returns>
        public bool ShouldSerializeDataViewId()
        {
            return (DataViewId != null);
        }
        
        /// <summary>
		/// description - name
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string PrivilegeIdName
		{
			get
			{
				// Display name of the linked privilege, held apart from the id. Setting it does
				// not change PrivilegeId.
				return GetReferenceFieldValueName("privilegeid");
			}
			set
			{
			    SetReferenceFieldValueName("privilegeid", value);
			}
		}
        /// <summary>
		/// description - name
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string DataViewIdName
		{
			get
			{
				return GetReferenceFieldValueName("dataviewid");
			}
			set
			{
			    SetReferenceFieldValueName("dataviewid", value);
			}
		}
        /// <summary>
		/// description - name
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get
			{
				return GetReferenceFieldValueName("businessmoduleid");
			}
			set
			{
			    SetReferenceFieldValueName("businessmoduleid", value);
			}
		}
        /// <summary>
		/// description - name
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string SitemapSubGroupIdName
		{
			get
			{
				return GetReferenceFieldValueName("sitemapsubgroupid");
			}
			set
			{
			    SetReferenceFieldValueName("sitemapsubgroupid", value);
			}
		}
        /// <summary>
		/// description - propercasename
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string BusinessObjectIdName
		{
			get
			{
				// Reads the business object's propercasename, filled from the
				// businessobjectid_cwname column when formatted data is loaded.
				return GetReferenceFieldValueName("businessobjectid");
			}
			set
			{
			    SetReferenceFieldValueName("businessobjectid", value);
			}
		}
        /// <summary>
		/// description - name
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get
			{
				return GetReferenceFieldValueName("originatingproductid");
			}
			set
			{
			    SetReferenceFieldValueName("originatingproductid", value);
			}
		}
        
        /// <summary>
        /// Indicates whether the field 'PrivilegeIdName' has been modified.
        /// </summary>
        [XmlIgnore]
		public bool PrivilegeIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("privilegeid");
			}
		}
        /// <summary>
        /// Indicates whether the field 'DataViewIdName' has been modified.
        /// </summary>
        [XmlIgnore]
		public bool DataViewIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("dataviewid");
			}
		}
        /// <summary>
        /// Indicates whether the field 'BusinessModuleIdName' has been modified.
        /// </summary>
        [XmlIgnore]
		public bool BusinessModuleIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("businessmoduleid");
			}
		}
        /// <summary>
        /// Indicates whether the field 'SitemapSubGroupIdName' has been modified.
        /// </summary>
        [XmlIgnore]
		public bool SitemapSubGroupIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("sitemapsubgroupid");
			}
		}
        /// <summary>
        /// Indicates whether the field 'BusinessObjectIdName' has been modified.
        /// </summary>
        [XmlIgnore]
		public bool BusinessObjectIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("businessobjectid");
			}
		}
        /// <summary>
        /// Indicates whether the field 'OriginatingProductIdName' has been modified.
        /// </summary>
        [XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("originatingproductid");
			}
		}
        
        /// <summary>
        /// Gets the old value of the 'PrivilegeIdName' property.
        /// </summary>
        /// <remarks>
        /// Call 'PrivilegeIdNameHasChanged' to determine if the 'PrivilegeIdName' property has been modified.
        /// </remarks>
        [XmlIgnore]
		public string PrivilegeIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("privilegeid");
			}
		}
        /// <summary>
        /// Gets the old value of the 'DataViewIdName' property.
        /// </summary>
        /// <remarks>
        /// Call 'DataViewIdNameHasChanged' to determine if the 'DataViewIdName' property has been modified.
        /// </remarks>
        [XmlIgnore]
		public string DataViewIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("dataviewid");
			}
		}
        /// <summary>
        /// Gets the old value of the 'BusinessModuleIdName' property.
        /// </summary>
        /// <remarks>
        /// Call 'BusinessModuleIdNameHasChanged' to determine if the 'BusinessModuleIdName' property has been modified.
        /// </remarks>
        [XmlIgnore]
		public string BusinessModuleIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("businessmoduleid");
			}
		}
        /// <summary>
        /// Gets the old value of the 'SitemapSubGroupIdName' property.
        /// </summary>
        /// <remarks>
        /// Call 'SitemapSubGroupIdNameHasChanged' to determine if the 'SitemapSubGroupIdName' property has been modified.
        /// </remarks>
        [XmlIgnore]
		public string SitemapSubGroupIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("sitemapsubgroupid");
			}
		}
        /// <summary>
        /// Gets the old value of the 'BusinessObjectIdName' property.
        /// </summary>
        /// <remarks>
        /// Call 'BusinessObjectIdNameHasChanged' to determine if the 'BusinessObjectIdName' property has been modified.
        /// </remarks>
        [XmlIgnore]
		public string BusinessObjectIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("businessobjectid");
			}
		}
        /// <summary>
        /// Gets the old value of the 'OriginatingProductIdName' property.
        /// </summary>
        /// <remarks>
        /// Call 'OriginatingProductIdNameHasChanged' to determine if the 'OriginatingProductIdName' property has been modified.
        /// </remarks>
        [XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("originatingproductid");
			}
		}
        
        /// <inheritdoc />
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Builds the single record query. Without formatted data only the short field list is
            // selected; with it the full field list is added and each lookup is left-joined to
            // fetch its display name.
            var retrieveByIdQuery = new DataQuery(DatabaseTableName, GetFields()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (includeFormattedData)
            {
                // The full list also brings audit, import sequence and legacy columns that
                // GetFields leaves out.
                retrieveByIdQuery.AddThisTableFields(GetAllFields());
                // Each display name is read from the join alias given as the last argument of the
                // matching relationship below, and stored under the lookup column plus _cwname. An
                // alias changed on one side only leaves the name empty or breaks the query.
                retrieveByIdQuery.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                retrieveByIdQuery.Fields.Add(new DataField("name", "dataviewdataviewid", "dataviewid_cwname"));
                retrieveByIdQuery.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                retrieveByIdQuery.Fields.Add(new DataField("name", "sitemapsubgroupsitemapsubgroupid", "sitemapsubgroupid_cwname"));
                // Business objects expose their display name as propercasename, not name, which is
                // why this lookup differs from the others.
                retrieveByIdQuery.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                retrieveByIdQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // Left joins keep the node when a lookup is null or points to a missing row; an
                // inner join would drop such nodes from the result.
                retrieveByIdQuery.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin,"privilegeprivilegeid");
                retrieveByIdQuery.AddThisTableRelationship("dataview", "dataviewid", "dataviewid", JoinOperator.LeftJoin,"dataviewdataviewid");
                retrieveByIdQuery.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin,"businessmodulebusinessmoduleid");
                retrieveByIdQuery.AddThisTableRelationship("sitemapsubgroup", "sitemapsubgroupid", "sitemapsubgroupid", JoinOperator.LeftJoin,"sitemapsubgroupsitemapsubgroupid");
                retrieveByIdQuery.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin,"businessobjectbusinessobjectid");
                // The product table keys on productid while this table holds it as
                // originatingproductid, so the two column arguments differ here.
                retrieveByIdQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin,"productoriginatingproductid");
            }
            // The id condition is added after the joins so it filters on this table's key, not a
            // joined one.
            retrieveByIdQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return retrieveByIdQuery;
        }

        /// <inheritdoc />
        public override DataQuery RetriveMultipleQuery()
        {
            // Plain list query with no filter, no joins and no ordering; unlike the request-based
            // overload it does not exclude inactive rows.
            var retrieveAllQuery = new DataQuery(DatabaseTableName, GetFields()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            return retrieveAllQuery;
        }

	    /// <summary>
	    /// Builds the list query from a request. Only rows with inactive equal to false are
	    /// returned, and there is no switch here to include inactive nodes.
	    /// </summary>
	    internal override DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request)
	    {
	        var query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            // A row whose inactive column is null does not equal false, so it is left out of the
            // list as well as rows set to true.
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                query.Fields.Add(new DataField("name", "dataviewdataviewid", "dataviewid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "sitemapsubgroupsitemapsubgroupid", "sitemapsubgroupid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin,"privilegeprivilegeid");
                query.AddThisTableRelationship("dataview", "dataviewid", "dataviewid", JoinOperator.LeftJoin,"dataviewdataviewid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin,"businessmodulebusinessmoduleid");
                query.AddThisTableRelationship("sitemapsubgroup", "sitemapsubgroupid", "sitemapsubgroupid", JoinOperator.LeftJoin,"sitemapsubgroupsitemapsubgroupid");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin,"businessobjectbusinessobjectid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin,"productoriginatingproductid");
            }
            // Default order is by display position. It is only the first sort key, because the
            // primary key is always appended after it.
            query.AddThisTableOrder( "displayposition" , SortOrder.Ascending);

            if (request.UsePaging == true)
            {
                // PageNumber and RecordsPerPage are read with .Value, so a request that sets
                // UsePaging without both numbers throws InvalidOperationException here.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller sort options replace the default display position order entirely instead of
            // being added after it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is added last, after any caller sort, so rows with equal sort values
            // keep a stable order across pages. For example, two nodes both at position 3 always
            // come back in key order.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                // The search term is added as its own Or group inside the And filter, so it
                // narrows the result to names starting with the term rather than widening it past
                // the inactive condition.
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.BeginsWith, request.SearchBy);
            }
            return query;
        }

		/// <summary>
		/// Length limits match the column sizes: name 100, image name 500, target page view or name
		/// 2000. A value one character over the limit throws before the save is attempted.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(Name, nameof(Name), "Validation", 100);//100 sitemapnode name
			ParameterHandler.ThrowIfMaxLengthExceed(ImageName, nameof(ImageName), "Validation", 500);//500 sitemapnode imagename
			ParameterHandler.ThrowIfMaxLengthExceed(TargetPageViewOrName, nameof(TargetPageViewOrName), "Validation", 2000);//2000 sitemapnode targetpagevieworname
		}

        /// <summary>
        /// Deserialization skips the constructor, so the table and key names the constructor passes
        /// to the base must be set again here or the record would have no table.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Create and update share the same rules: name must not be empty, and subgroup, inactive
        /// and display position must be set. The base checks run first.
        /// </summary>
        internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			// ThrowIfEmpty is used for the name so an empty string fails as well as null.
			ParameterHandler.ThrowIfEmpty(Name, nameof(Name), "Validation");// sitemapnode Name
			ParameterHandler.ThrowIfNull(SitemapSubGroupId, nameof(SitemapSubGroupId), "Validation");// sitemapnode SitemapSubGroupId
			ParameterHandler.ThrowIfNull(Inactive, nameof(Inactive), "Validation");// sitemapnode Inactive
			ParameterHandler.ThrowIfNull(DisplayPosition, nameof(DisplayPosition), "Validation");// sitemapnode DisplayPosition
			ValidateMaxLength();
		}
		/// <summary>
		/// Update repeats the create rules, so a partial update must still carry the required
		/// fields or it fails validation.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();
			ParameterHandler.ThrowIfEmpty(Name, nameof(Name), "Validation");// sitemapnode Name
			ParameterHandler.ThrowIfNull(SitemapSubGroupId, nameof(SitemapSubGroupId), "Validation");// sitemapnode SitemapSubGroupId
			ParameterHandler.ThrowIfNull(Inactive, nameof(Inactive), "Validation");// sitemapnode Inactive
			ParameterHandler.ThrowIfNull(DisplayPosition, nameof(DisplayPosition), "Validation");// sitemapnode DisplayPosition
			ValidateMaxLength();
		}
	}
	#endregion
}
