/*
 * Maps a splashscreenitem database row to typed properties and builds the data queries that load
 * it. Each typed property reads and writes a lowercase column key through the BusinessData base,
 * and parallel members report whether that column changed, its previous value and, for seven
 * reference columns, a display name. The three query builders start from the same table, primary
 * key and And filter. The fuller ones add lookup-name fields with matching left joins, and the
 * request-driven one also applies an inactive filter, paging, sorting and a parent condition.
 * Create and update validation run the base checks first, then column rules, then length limits.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using System.Runtime.Serialization;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    ///  Data object representing splashscreenitem record
    /// </summary>
    [Serializable]
    [DataContract]
    public class SplashScreenItemRecord : BusinessData
    {
	    /// <summary>
	    /// Passed to the base constructor and reused as the table of every query built here, so the
	    /// record and its queries always address the same table.
	    /// </summary>
	    public const string DatabaseTableName = "splashscreenitem";
	    /// <summary>
	    /// Primary key column, reused as the query key, as the id condition in RetriveByIdQuery and
	    /// as the tie-breaking sort column in RetrieveMultipleQuery; it also appears in both field
	    /// lists below.
	    /// </summary>
	    public const string DatabasePrimaryKeyName = "splashscreenitemid";

        
		   
		    /// <summary>
		    /// Returns the 12 columns used by the lighter queries: the key plus the 11 data
		    /// columns, leaving out createdby, createdon, modifiedby and modifiedon.
		    /// </summary>
		    private string[] GetFields()
            {
                // A new array is built on every call, so callers may change the result without
                // affecting later queries.
                return new string[]{DatabasePrimaryKeyName, "businessmoduleid", "businessobjectid", "descriptionid", "displaynameid", "imagename", "inactive", "originatingproductid", "pageurl", "privilegeid", "splashscreenid", "visible"};
            }
		    /// <summary>
		    /// Returns all 16 columns, which are the 12 from GetFields plus the four audit columns;
		    /// RetrieveMultipleQuery always selects this set, and RetriveByIdQuery adds it only
		    /// when formatted data is requested.
		    /// </summary>
		    private string[] GetAllFields()
            {
                return new string[]{"businessmoduleid", "businessobjectid", "createdby", "createdon", "descriptionid", "displaynameid", "imagename", "inactive", "modifiedby", "modifiedon", "originatingproductid", "pageurl", "privilegeid", "splashscreenid", DatabasePrimaryKeyName, "visible"};
            }
   
	    /// <summary>
	    /// Hands the table and key names to BusinessData; OnDeserializing sets the same two values
	    /// again, because deserialization does not go through this constructor.
	    /// </summary>
	    public  SplashScreenItemRecord()
            :
		    base(DatabaseTableName, DatabasePrimaryKeyName)
	    {
		
	    }
        #region Properties
	    
		/// <summary>
		///  SplashScreenId
        /// </summary>
		[IgnoreDataMember]
		public Guid? SplashScreenId
		{
			// Guid columns are read through GetGuidValue, while the string and bool columns use
			// the generic GetFieldValue; the key passed here must match the column name in
			// GetFields and GetAllFields.
			get
			{
				return this.GetGuidValue("splashscreenid");
			}
			set
			{
				// Writes through the base indexer under the same lowercase key that
				// SplashScreenIdHasChanged and SplashScreenIdOldValue read, so renaming a column
				// means changing every member that uses this key.
				this["splashscreenid"] = value;
			}
		}
		
		/// <summary>
		///  ImageName
        /// </summary>
		[IgnoreDataMember]
		public string ImageName
		{
			get
			{
				// Strings come back through GetFieldValue<string>; ValidateMaxLength later limits
				// this value to 500 characters.
				return this.GetFieldValue<string>("imagename");
			}
			set
			{
				this["imagename"] = value;
			}
		}
		
		/// <summary>
		///  Visible
        /// </summary>
		[IgnoreDataMember]
		public bool? Visible
		{
			get
			{
				// Read as bool? so an unset column shows up as null rather than false;
				// ShouldSerializeVisible relies on that null.
				return this.GetFieldValue<bool?>("visible");
			}
			set
			{
				this["visible"] = value;
			}
		}
		
		/// <summary>
		///  PageUrl
        /// </summary>
		[IgnoreDataMember]
		public string PageUrl
		{
			get
			{
				// ValidateMaxLength limits this value to 2000 characters.
				return this.GetFieldValue<string>("pageurl");
			}
			set
			{
				this["pageurl"] = value;
			}
		}
		
		/// <summary>
		///  DisplayNameId
        /// </summary>
		[IgnoreDataMember]
		public Guid? DisplayNameId
		{
			get
			{
				// With RetriveByIdQuery formatted, this id is left-joined to localizedstring under
				// the alias localizedstringdisplaynameid.
				return this.GetGuidValue("displaynameid");
			}
			set
			{
				this["displaynameid"] = value;
			}
		}
		
		/// <summary>
		///  DescriptionId
        /// </summary>
		[IgnoreDataMember]
		public Guid? DescriptionId
		{
			get
			{
				return this.GetGuidValue("descriptionid");
			}
			set
			{
				this["descriptionid"] = value;
			}
		}
		
		/// <summary>
		///  BusinessObjectId
        /// </summary>
		[IgnoreDataMember]
		public Guid? BusinessObjectId
		{
			get
			{
				// When this id is null, the create and update validators require a display name, a
				// description, an image name and a page URL; when it is set they skip those four
				// checks.
				return this.GetGuidValue("businessobjectid");
			}
			set
			{
				this["businessobjectid"] = value;
			}
		}
		
		/// <summary>
		///  PrivilegeId
        /// </summary>
		[IgnoreDataMember]
		public Guid? PrivilegeId
		{
			get
			{
				return this.GetGuidValue("privilegeid");
			}
			set
			{
				this["privilegeid"] = value;
			}
		}
		
		/// <summary>
		///  OriginatingProductId
        /// </summary>
		[IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get
			{
				// Joined to the product table on productid in the formatted queries, and its
				// lookup name is returned as originatingproductid_cwname.
				return this.GetGuidValue("originatingproductid");
			}
			set
			{
				this["originatingproductid"] = value;
			}
		}
		
		/// <summary>
		///  BusinessModuleId
        /// </summary>
		[IgnoreDataMember]
		public Guid? BusinessModuleId
		{
			get
			{
				return this.GetGuidValue("businessmoduleid");
			}
			set
			{
				this["businessmoduleid"] = value;
			}
		}
		
		/// <summary>
		///  Inactive
        /// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get
			{
				// RetrieveMultipleQuery filters on this column being false, while the other two
				// query builders return rows whatever its value.
				return this.GetFieldValue<bool?>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}
		#endregion
		
        #region Has Changed Methods
		
		/// <summary>
		///  SplashScreenId change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool SplashScreenIdHasChanged
        {
            // Delegates to the base HasChanged for the same key that the SplashScreenId setter
            // writes; the key strings must stay identical across the property, this indicator and
            // the old-value property.
            get { return this.HasChanged("splashscreenid"); }
        }
		
		/// <summary>
		///  ImageName change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool ImageNameHasChanged
        {
            // ValidateForUpdate reads this indicator and checks the image name only when it is
            // true.
            get { return this.HasChanged("imagename"); }
        }
		
		/// <summary>
		///  Visible change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool VisibleHasChanged
        {
            get { return this.HasChanged("visible"); }
        }
		
		/// <summary>
		///  PageUrl change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool PageUrlHasChanged
        {
            // Also used by ValidateForUpdate, so an update that leaves PageUrl untouched is not
            // checked for an empty value.
            get { return this.HasChanged("pageurl"); }
        }
		
		/// <summary>
		///  DisplayNameId change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool DisplayNameIdHasChanged
        {
            get { return this.HasChanged("displaynameid"); }
        }
		
		/// <summary>
		///  DescriptionId change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool DescriptionIdHasChanged
        {
            get { return this.HasChanged("descriptionid"); }
        }
		
		/// <summary>
		///  BusinessObjectId change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectIdHasChanged
        {
            get { return this.HasChanged("businessobjectid"); }
        }
		
		/// <summary>
		///  PrivilegeId change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool PrivilegeIdHasChanged
        {
            get { return this.HasChanged("privilegeid"); }
        }
		
		/// <summary>
		///  OriginatingProductId change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return this.HasChanged("originatingproductid"); }
        }
		
		/// <summary>
		///  BusinessModuleId change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool BusinessModuleIdHasChanged
        {
            get { return this.HasChanged("businessmoduleid"); }
        }
		
		/// <summary>
		///  Inactive change indicator.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }
		#endregion
		
		#region Original Value Properties
		/// <summary>
		///  Original SplashScreenId Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Guid? SplashScreenIdOldValue
        {
            // Previous values of Guid columns come from GetPreviousGuidValue, matching
            // GetGuidValue in the getter, while the other columns use the generic
            // GetPreviousFieldValue.
            get { return this.GetPreviousGuidValue("splashscreenid"); }
        }
		
		/// <summary>
		///  Original ImageName Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string ImageNameOldValue
        {
            // Marked XmlIgnore like the other old-value and change properties, so XmlSerializer
            // writes only the current values.
            get { return this.GetPreviousFieldValue<string>("imagename"); }
        }
		
		/// <summary>
		///  Original Visible Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool? VisibleOldValue
        {
            // Typed bool? to match the Visible getter.
            get { return this.GetPreviousFieldValue<bool?>("visible"); }
        }
		
		/// <summary>
		///  Original PageUrl Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string PageUrlOldValue
        {
            get { return this.GetPreviousFieldValue<string>("pageurl"); }
        }
		
		/// <summary>
		///  Original DisplayNameId Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Guid? DisplayNameIdOldValue
        {
            get { return this.GetPreviousGuidValue("displaynameid"); }
        }
		
		/// <summary>
		///  Original DescriptionId Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Guid? DescriptionIdOldValue
        {
            get { return this.GetPreviousGuidValue("descriptionid"); }
        }
		
		/// <summary>
		///  Original BusinessObjectId Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Guid? BusinessObjectIdOldValue
        {
            get { return this.GetPreviousGuidValue("businessobjectid"); }
        }
		
		/// <summary>
		///  Original PrivilegeId Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Guid? PrivilegeIdOldValue
        {
            get { return this.GetPreviousGuidValue("privilegeid"); }
        }
		
		/// <summary>
		///  Original OriginatingProductId Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return this.GetPreviousGuidValue("originatingproductid"); }
        }
		
		/// <summary>
		///  Original BusinessModuleId Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Guid? BusinessModuleIdOldValue
        {
            get { return this.GetPreviousGuidValue("businessmoduleid"); }
        }
		
		/// <summary>
		///  Original Inactive Value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("inactive"); }
        }
		#endregion
		
        #region ShouldSerialize Methods
		
		/// <summary>
		///  SplashScreenId ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeSplashScreenId()
        {
            // XmlSerializer calls a public ShouldSerialize method named after a property to decide
            // whether to write that property; returning false for null leaves unset values out of
            // the XML.
            return this.SplashScreenId != null;
        }
		/// <summary>
		///  Visible ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeVisible()
        {
            // The nullable Visible flag is written only when it holds true or false.
            return this.Visible != null;
        }
		/// <summary>
		///  DisplayNameId ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeDisplayNameId()
        {
            // The same null rule applies to each nullable Guid and bool column; ImageName and
            // PageUrl have no such method.
            return this.DisplayNameId != null;
        }
		/// <summary>
		///  DescriptionId ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeDescriptionId()
        {
            return this.DescriptionId != null;
        }
		/// <summary>
		///  BusinessObjectId ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeBusinessObjectId()
        {
            return this.BusinessObjectId != null;
        }
		/// <summary>
		///  PrivilegeId ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializePrivilegeId()
        {
            return this.PrivilegeId != null;
        }
		/// <summary>
		///  OriginatingProductId ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeOriginatingProductId()
        {
            return this.OriginatingProductId != null;
        }
		/// <summary>
		///  BusinessModuleId ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeBusinessModuleId()
        {
            return this.BusinessModuleId != null;
        }
		/// <summary>
		///  Inactive ShouldSerialize indicator.
        /// </summary>
		public bool ShouldSerializeInactive()
        {
            // Inactive is written only when it has a value.
            return this.Inactive != null;
        }
		#endregion
		#region CWName & Lookup Properties
		
		/// <summary>
		///  SplashScreenIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[IgnoreDataMember]
        public string SplashScreenIdName
        {
          	// Display name for the splashscreenid reference, kept by the base under the column
          	// key; the formatted queries return the matching lookup under splashscreenid_cwname.
          	get { return this.GetReferenceFieldValueName("splashscreenid"); }
		  	// Setting a name goes through SetReferenceFieldValueName, which
		  	// SplashScreenIdNameHasChanged and SplashScreenIdNameOldValue read back for the same
		  	// key.
		  	set { this.SetReferenceFieldValueName("splashscreenid", value); }
        }
		
		/// <summary>
		///  PrivilegeIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[IgnoreDataMember]
        public string PrivilegeIdName
        {
          	get { return this.GetReferenceFieldValueName("privilegeid"); }
		  	// The formatted queries fill this name from privilege.name under privilegeid_cwname.
		  	set { this.SetReferenceFieldValueName("privilegeid", value); }
        }
		
		/// <summary>
		///  BusinessModuleIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[IgnoreDataMember]
        public string BusinessModuleIdName
        {
          	get { return this.GetReferenceFieldValueName("businessmoduleid"); }
		  	// The formatted queries fill this name from businessmodule.name under
		  	// businessmoduleid_cwname.
		  	set { this.SetReferenceFieldValueName("businessmoduleid", value); }
        }
		
		/// <summary>
		///  OriginatingProductIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[IgnoreDataMember]
        public string OriginatingProductIdName
        {
          	get { return this.GetReferenceFieldValueName("originatingproductid"); }
		  	// The formatted queries fill this name from product.name under
		  	// originatingproductid_cwname.
		  	set { this.SetReferenceFieldValueName("originatingproductid", value); }
        }
		
		/// <summary>
		///  DisplayNameIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[IgnoreDataMember]
        public string DisplayNameIdName
        {
          	get { return this.GetReferenceFieldValueName("displaynameid"); }
		  	// ValidateForCreate requires this name to be non-empty when both BusinessObjectId and
		  	// DisplayNameId are null.
		  	set { this.SetReferenceFieldValueName("displaynameid", value); }
        }
		
		/// <summary>
		///  DescriptionIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[IgnoreDataMember]
        public string DescriptionIdName
        {
          	get { return this.GetReferenceFieldValueName("descriptionid"); }
		  	// Subject to the same rule as DisplayNameIdName, in this case for when DescriptionId
		  	// is null.
		  	set { this.SetReferenceFieldValueName("descriptionid", value); }
        }
		
		/// <summary>
		///  BusinessObjectIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[IgnoreDataMember]
        public string BusinessObjectIdName
        {
          	get { return this.GetReferenceFieldValueName("businessobjectid"); }
		  	// The formatted queries fill this name from businessobject.propercasename; no
		  	// validator reads it.
		  	set { this.SetReferenceFieldValueName("businessobjectid", value); }
        }
		#endregion
		
        #region CWName Change Methods
		
		/// <summary>
		///  SplashScreenIdName Has Changed method.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool SplashScreenIdNameHasChanged
        {
            // Tracks the reference name separately from the id, so a changed name with an
            // unchanged id still counts here.
            get { return this.HasReferenceFieldValueNameChanged("splashscreenid"); }
        }

		
		/// <summary>
		///  PrivilegeIdName Has Changed method.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool PrivilegeIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("privilegeid"); }
        }

		
		/// <summary>
		///  BusinessModuleIdName Has Changed method.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool BusinessModuleIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("businessmoduleid"); }
        }

		
		/// <summary>
		///  OriginatingProductIdName Has Changed method.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

		
		/// <summary>
		///  DisplayNameIdName Has Changed method.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool DisplayNameIdNameHasChanged
        {
            // ValidateForUpdate checks DisplayNameIdName only when this is true and DisplayNameId
            // is null.
            get { return this.HasReferenceFieldValueNameChanged("displaynameid"); }
        }

		
		/// <summary>
		///  DescriptionIdName Has Changed method.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool DescriptionIdNameHasChanged
        {
            // ValidateForUpdate checks DescriptionIdName only when this is true and DescriptionId
            // is null.
            get { return this.HasReferenceFieldValueNameChanged("descriptionid"); }
        }

		
		/// <summary>
		///  BusinessObjectIdName Has Changed method.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("businessobjectid"); }
        }
		#endregion
		
        #region Original CWName & Lookup Properties
		
		/// <summary>
		///  Original SplashScreenIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string SplashScreenIdNameOldValue
        {
          	// Old reference names come from GetPreviousReferenceFieldValueName, keyed by the same
          	// column as the current name.
          	get { return this.GetPreviousReferenceFieldValueName("splashscreenid"); }
        }

		
		/// <summary>
		///  Original PrivilegeIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string PrivilegeIdNameOldValue
        {
          	get { return this.GetPreviousReferenceFieldValueName("privilegeid"); }
        }

		
		/// <summary>
		///  Original BusinessModuleIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string BusinessModuleIdNameOldValue
        {
          	get { return this.GetPreviousReferenceFieldValueName("businessmoduleid"); }
        }

		
		/// <summary>
		///  Original OriginatingProductIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
          	get { return this.GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

		
		/// <summary>
		///  Original DisplayNameIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string DisplayNameIdNameOldValue
        {
          	get { return this.GetPreviousReferenceFieldValueName("displaynameid"); }
        }

		
		/// <summary>
		///  Original DescriptionIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string DescriptionIdNameOldValue
        {
          	get { return this.GetPreviousReferenceFieldValueName("descriptionid"); }
        }

		
		/// <summary>
		///  Original BusinessObjectIdName.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public string BusinessObjectIdNameOldValue
        {
          	// Has no setter, like every old-value property here; previous values are held by the
          	// base.
          	get { return this.GetPreviousReferenceFieldValueName("businessobjectid"); }
        }
		#endregion
        #region Create Query
        /// <summary>
	    /// Used to construct a query used to retrieve this splashscreenitem record by id from CWDatabase
	    /// </summary>
	    /// <param name="id">A primary key encapsulated in a <see cref="System.Guid"/> type for this instance.</param>
		/// <param name="includeFormattedData">Retrieves all the fields, formatted fields if set to true</param>
	    /// <returns>
	    /// An <see cref="DataQuery"/> used when retrieving a record of this splashscreenitem by the primary id.
	    /// </returns>
	    /// <example>
	    /// <code>
	    /// using System;
	    /// using TorroVo.Sdk.Query;
	    /// using TorroVo.Sdk.SystemEntities;
	    ///
	    /// SplashScreenItemRecord splashscreenitem = new SplashScreenItemRecord();
		/// DataQuery query = splashscreenitem.RetriveByIdQuery(new Guid(),true);
	    ///
	    /// // Write to console
	    /// Console.WriteLine(query.ToConsoleString());
	    /// </code>
	    /// </example>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
	    {
            
		    // The And filter means every condition added later must hold; here that is only the
		    // key match, but RetrieveMultipleQuery adds several.
		    DataQuery query = 
                          new DataQuery(DatabaseTableName, this.GetFields())
			                  {
                                  PrimaryKeyName = DatabasePrimaryKeyName,
                                  Filter = new DataFilter( 
                                     Enums.LogicalOperator.And 
                                     )
					       };
		
		    // When false, the query returns only the 12 GetFields columns with no joins and no
		    // audit columns.
		    if (includeFormattedData)
		    {
                // Adds all 16 columns, which brings in the four audit columns that GetFields
                // leaves out.
                query.AddThisTableFields(this.GetAllFields());
                query.Fields.Add(new DataField("uniquename", "splashscreensplashscreenid", "splashscreenid_cwname"));
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                // createdby and modifiedby both read systemuser.fullname, so they need distinct
                // aliases, systemusercreatedby and systemusermodifiedby, to keep the two joins
                // apart; the localizedstring pair does the same.
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdisplaynameid", "displaynameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdescriptionid", "descriptionid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                // Left joins keep the splashscreenitem row when a reference is null or unmatched,
                // so a missing lookup yields an empty name instead of dropping the record.
                query.AddThisTableRelationship("splashscreen","splashscreenid", "splashscreenid", JoinOperator.LeftJoin, "splashscreensplashscreenid");
                query.AddThisTableRelationship("privilege","privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
                query.AddThisTableRelationship("systemuser","systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser","systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("businessmodule","businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.AddThisTableRelationship("product","productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("localizedstring","localizedstringid", "displaynameid", JoinOperator.LeftJoin, "localizedstringdisplaynameid");
                query.AddThisTableRelationship("localizedstring","localizedstringid", "descriptionid", JoinOperator.LeftJoin, "localizedstringdescriptionid");
                query.AddThisTableRelationship("businessobject","businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
		    }
		    // Added after any joins and applied to this table's key, so the query matches one
		    // record by id whether or not formatted data was requested.
		    query.AddThisTableCondition(
                                       DatabasePrimaryKeyName, 
				                       ConditionOperatorType.Equal, 
                                       id);
		    // The query is only built and returned here; running it is left to the caller.
		    return query;
	    }
        /// <summary>
        /// Used to construct a query used to retrieve multiple records from the CWDatabase.
        /// </summary>
        /// <returns>
        /// A <see cref="DataQuery"/> instance dynamically created to retrieve multiple splashscreenitem record(s).
        /// </returns>
        /// <example>
        /// <code>
        /// using System;
        /// using TorroVo.Sdk.Query;
        /// using TorroVo.Sdk.SystemEntities;
        ///
        /// SplashScreenItemRecord myRecord = new SplashScreenItemRecord();
        /// DataQuery query = myRecord.RetriveMultipleQuery();
        /// 
        /// Console.WriteLine(query.ToConsoleString());
        /// </code>
        /// </example>
        public override DataQuery RetriveMultipleQuery()
        {
            // Unlike RetrieveMultipleQuery, this version adds no inactive filter, sorting, paging
            // or joins and selects only the 12 GetFields columns.
            DataQuery query =
                           new DataQuery(DatabaseTableName, this.GetFields())
                                {
                                    PrimaryKeyName = DatabasePrimaryKeyName,
                                    Filter = new DataFilter(
                                        Enums.LogicalOperator.And
                                        )
                                };
            return query;
        }

   #endregion
        /// <summary>
        ///  Used to construct a query used to retrieves multiple records from the CWDatabase
        /// </summary>
        /// <param name="request">Contains additional parameters that affect how the query is constructed.</param>
        /// <returns>
        ///  An <see cref="DataQuery"/> instance dynamically created per parameters supplied in 
        ///  the <see cref="TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest"/> parameter.
        /// </returns>
        /// <example>
        /// <code>
        /// using System;
        /// using TorroVo.Sdk.Query;
        /// using TorroVo.Sdk.SystemEntities;
        /// using TorroVo.Sdk.ServiceRequest;
        ///
        /// RetrieveMultipleRequest request = new RetrieveMultipleRequest();
        /// request.EntityLogicalName = "splashscreenitem";
        /// SplashScreenItemRecord myRecord = new SplashScreenItemRecord();
        /// DataQuery query = myRecord.RetrieveMultipleQuery(request);
        ///
        /// // Writes query to console
        /// Console.WriteLine(query.ToConsoleString());
        /// </code>
        /// </example>
        internal override DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request)
        {
            // Always starts from all 16 columns, so audit columns are present even without
            // formatted data; the formatted block below adds only lookup fields and joins.
            DataQuery query =
                               new DataQuery(DatabaseTableName, this.GetAllFields())
                               {
                                   PrimaryKeyName = DatabasePrimaryKeyName,
                                   Filter = new DataFilter(
                                       Enums.LogicalOperator.And
                                       )
                               };
            //Data Filters
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            // Any value other than true leaves out the nine lookup fields and their nine joins.
            if (request.IncludeFormattedData == true)
            {
                // The lookup fields and joins in this block are the same as those in
                // RetriveByIdQuery; a change to one list must be made in both.
                query.Fields.Add(new DataField("uniquename", "splashscreensplashscreenid", "splashscreenid_cwname"));
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdisplaynameid", "displaynameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdescriptionid", "descriptionid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.AddThisTableRelationship("splashscreen","splashscreenid", "splashscreenid", JoinOperator.LeftJoin, "splashscreensplashscreenid");
                query.AddThisTableRelationship("privilege","privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
                query.AddThisTableRelationship("systemuser","systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser","systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("businessmodule","businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.AddThisTableRelationship("product","productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("localizedstring","localizedstringid", "displaynameid", JoinOperator.LeftJoin, "localizedstringdisplaynameid");
                query.AddThisTableRelationship("localizedstring","localizedstringid", "descriptionid", JoinOperator.LeftJoin, "localizedstringdescriptionid");
                query.AddThisTableRelationship("businessobject","businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
            }
            // PageNumber and RecordsPerPage are read through .Value, so a caller that turns on
            // paging must supply both.
            if (request.UsePaging == true)
            {
                // Paging is applied to this query, and the key order appended below keeps page
                // boundaries stable between calls.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller sort options replace any orders the new query already holds; a null or empty
            // list leaves those orders as they are.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // Always appended last as a tie-breaker; sorting by imagename descending, for example,
            // becomes imagename descending then splashscreenitemid ascending.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            // With a parent field name but no ParentId, no parent condition is added at all.
            if (string.IsNullOrEmpty(request.ParentIdFieldName) == false)
            {
                if (request.ParentId.HasValue)
                {
                    // The field name comes from the request and is used as a column name, so it is
                    // checked as a database object name before it reaches the query.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else if (request.ParentId.HasValue)
            {
                // When only ParentId is given, the default parent column is SplashScreenId, which
                // ties items to their splash screen.
                query.AddThisTableCondition("SplashScreenId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            // With every option set, the filter reads inactive = false AND the parent condition,
            // combined by the And filter.
            return query;
        }

	    
        /// <summary>
        ///  Validates max length for this splashscreenitem record
        /// </summary>
        private void ValidateMaxLength()
        {
            // For example, a 501-character ImageName throws, while one of 500 characters passes.
            ParameterHandler.ThrowIfMaxLengthExceed(this.ImageName, "ImageName", "Validation", 500);
            // PageUrl allows up to 2000 characters; both limits apply on create and on update.
            ParameterHandler.ThrowIfMaxLengthExceed(this.PageUrl, "PageUrl", "Validation", 2000);
        }
		
		/// <summary>
		///  On deserializing method.
		/// </summary>
		/// <param name="context">Streaming context.</param>
		[OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
			// define the object
			this.BusinessObjectName = DatabaseTableName;
            // Data contract deserialization does not run the constructor, so the table and key
            // names that the constructor would pass to the base are restored here before any
            // values are read.
            this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		
		/// <summary>
		///  On creating method before a record is saved to the datbase.
		/// </summary>
		internal override void ValidateForCreate()
        {
            // The base checks run first, so their failures surface before the checks specific to
            // this record.
            base.ValidateForCreate();
			// Every new item must reference a splash screen.
			ParameterHandler.ThrowIfGuidEmpty(this.SplashScreenId, "SplashScreenId", "Validation");
			// A record linked to a business object skips the four required-text checks below, but
			// still gets the SplashScreenId and length checks.
			if(this.BusinessObjectId == null)
			{
			    // An id alone is enough; the name is required only when the id is missing. For
			    // example, DisplayNameId null with DisplayNameIdName empty throws.
			    if(this.DisplayNameId == null) ParameterHandler.ThrowIfEmpty(DisplayNameIdName, "DisplayName", "Validation");
			    if(this.DescriptionId == null) ParameterHandler.ThrowIfEmpty(DescriptionIdName, "Description", "Validation");
				// Image name and page URL are required whenever BusinessObjectId is null, whatever
				// the id columns hold.
				ParameterHandler.ThrowIfEmpty(ImageName, "ImageName", "Validation");
				ParameterHandler.ThrowIfEmpty(PageUrl, "PageUrl", "Validation");
			}
            // Runs after the required checks, so an empty value is reported as empty rather than
            // as a length problem.
            this.ValidateMaxLength();
        }
		
		/// <summary>
		///  On update method before a record is saved in the database.
		/// </summary>
		internal override void ValidateForUpdate()
        {
            // Mirrors ValidateForCreate, except that most checks here apply only to values that
            // are present or changed.
            base.ValidateForUpdate();
			// SplashScreenId is checked only when the record holds that key, so an update that
			// leaves it out is not rejected for it.
			if(Contains("SplashScreenId")) ParameterHandler.ThrowIfGuidEmpty(this.SplashScreenId, "SplashScreenId", "Validation");
			if(this.BusinessObjectId == null)
			{
			    // The name-change checks use the DisplayNameIdNameHasChanged and
			    // DescriptionIdNameHasChanged properties. As on create, a name is required only
			    // when it is not linked by id.
			    if(this.DisplayNameId == null && this.DisplayNameIdNameHasChanged) ParameterHandler.ThrowIfEmpty(DisplayNameIdName, "DisplayName", "Validation");
			    if(this.DescriptionId == null && this.DescriptionIdNameHasChanged) ParameterHandler.ThrowIfEmpty(DescriptionIdName, "Description", "Validation");
				// Only a changed image name or page URL is checked for emptiness, so an update
				// that never sets them passes these checks.
				if(this.ImageNameHasChanged) ParameterHandler.ThrowIfEmpty(ImageName, "ImageName", "Validation");
				if(this.PageUrlHasChanged) ParameterHandler.ThrowIfEmpty(PageUrl, "PageUrl", "Validation");
			}
            // Length limits apply on every update, whether or not ImageName or PageUrl changed.
            this.ValidateMaxLength();
        }
    }
}
