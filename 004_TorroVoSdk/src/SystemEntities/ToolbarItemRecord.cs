using System;
using System.Linq;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Record for one row of the toolbaritem table. Column values live in the base class field
    /// store under lower-case column names, so each property only forwards to it by that name. The
    /// typed properties are excluded from data-contract serialization; ToolbarAction and Disabled
    /// are the members marked for it.
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class ToolbarItemRecord : BusinessData
    {
        ///<sumary>
        ///The Name of Database Table for ToolbarItemRecord
        ///</sumary>
        public const string DatabaseTableName = "toolbaritem";
        ///<sumary>
        ///The Primary Key Field Name of Database Table for ToolbarItemRecord
        ///</sumary>
        public const string DatabasePrimaryKeyName = "toolbaritemid";

        #region "Methods"

        private string[] GetFields()
        {
            // Primary key first, followed by every stored column except the created/modified audit
            // columns. Used where the query should stay narrow.
            string[] fields = { DatabasePrimaryKeyName, "action", "availableincreatemode", "availableininactivemode", "availableinupdatemode", "businessfeatureid", "businessmoduleid", "canbecustomized", "disableinofflinemode", "displayinactionmenu", "displayindrawermode", "displayorder", "functionname", "imagename", "inactive", "labelid", "name", "needallprivileges", "originatingproductid", "passparameters", "systemcreated", "toolbarid", "tooltipid", "url", "visible" };
            return fields;
        }
        
        private string[] GetAllFields()
        {
            // Every column of the table, audit columns and the primary key included, in
            // alphabetical order. A new column must be added here and, unless it is an audit
            // column, in GetFields as well.
            string[] fields = { "action", "availableincreatemode", "availableininactivemode", "availableinupdatemode", "businessfeatureid", "businessmoduleid", "canbecustomized", "createdby", "createdon", "disableinofflinemode", "displayinactionmenu", "displayindrawermode", "displayorder", "functionname", "imagename", "inactive", "labelid", "modifiedby", "modifiedon", "name", "needallprivileges", "originatingproductid", "passparameters", "systemcreated", "toolbarid", "toolbaritemid", "tooltipid", "url", "visible" };
            return fields;
        }

        #endregion
        #region "Constructor"

        ///<sumary>
        /// Constructor for Class ToolbarItemRecord.
        /// It will invoke the base class constructor with explicit initialization of Database Table name and Primary Key name.
        ///</sumary>
        public ToolbarItemRecord():base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        
        #endregion

        #region "Properties"

        ///<sumary>
        ///Get/Set Property Value for ToolbarId with Database Column name toolbarid.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<System.Guid> ToolbarId
        {
            // Guid lookups are read through GetGuidValue rather than GetFieldValue, so they come
            // back as nullable Guids whatever form the store holds them in.
            get { return GetGuidValue("toolbarid"); }
            set
            {
                // Setting a property writes to the field store under the column name, and the base
                // class tracks the change from there; see the HasChanged and OldValue members.
                this["toolbarid"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for Name with Database Column name name.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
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
        
        ///<sumary>
        ///Get/Set Property Value for Action with Database Column name action.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<int> Action
        {
            get
            {
                return GetFieldValue<System.Nullable<int>>("action");
            }
            set
            {
                this["action"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for LabelId with Database Column name labelid.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<System.Guid> LabelId
        {
            get { return GetGuidValue("labelid"); }
            set
            {
                this["labelid"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for TooltipId with Database Column name tooltipid.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<System.Guid> TooltipId
        {
            get { return GetGuidValue("tooltipid"); }
            set
            {
                this["tooltipid"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for Url with Database Column name url.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public string Url
        {
            get
            {
                return GetFieldValue<string>("url");
            }
            set
            {
                this["url"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for AvailableInCreateMode with Database Column name availableincreatemode.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> AvailableInCreateMode
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("availableincreatemode");
            }
            set
            {
                this["availableincreatemode"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for AvailableInInactiveMode with Database Column name availableininactivemode.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> AvailableInInactiveMode
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("availableininactivemode");
            }
            set
            {
                this["availableininactivemode"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for DisplayOrder with Database Column name displayorder.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<int> DisplayOrder
        {
            get
            {
                return GetFieldValue<System.Nullable<int>>("displayorder");
            }
            set
            {
                this["displayorder"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for PassParameters with Database Column name passparameters.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> PassParameters
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("passparameters");
            }
            set
            {
                this["passparameters"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for ImageName with Database Column name imagename.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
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
        
        ///<sumary>
        ///Get/Set Property Value for NeedAllPrivileges with Database Column name needallprivileges.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> NeedAllPrivileges
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("needallprivileges");
            }
            set
            {
                this["needallprivileges"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for FunctionName with Database Column name functionname.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public string FunctionName
        {
            get
            {
                return GetFieldValue<string>("functionname");
            }
            set
            {
                this["functionname"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for Visible with Database Column name visible.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> Visible
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("visible");
            }
            set
            {
                this["visible"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for AvailableInUpdateMode with Database Column name availableinupdatemode.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> AvailableInUpdateMode
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("availableinupdatemode");
            }
            set
            {
                this["availableinupdatemode"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for DisplayInActionMenu with Database Column name displayinactionmenu.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> DisplayInActionMenu
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("displayinactionmenu");
            }
            set
            {
                this["displayinactionmenu"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for CanBeCustomized with Database Column name canbecustomized.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> CanBeCustomized
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("canbecustomized");
            }
            set
            {
                this["canbecustomized"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for OriginatingProductId with Database Column name originatingproductid.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<System.Guid> OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set
            {
                this["originatingproductid"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for SystemCreated with Database Column name systemcreated.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> SystemCreated
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("systemcreated");
            }
            set
            {
                this["systemcreated"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for BusinessFeatureId with Database Column name businessfeatureid.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<System.Guid> BusinessFeatureId
        {
            get { return GetGuidValue("businessfeatureid"); }
            set
            {
                this["businessfeatureid"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for BusinessModuleId with Database Column name businessmoduleid.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<System.Guid> BusinessModuleId
        {
            get { return GetGuidValue("businessmoduleid"); }
            set
            {
                this["businessmoduleid"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for DisableInOfflineMode with Database Column name disableinofflinemode.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> DisableInOfflineMode
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("disableinofflinemode");
            }
            set
            {
                this["disableinofflinemode"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for Inactive with Database Column name inactive.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        
        ///<sumary>
        ///Get/Set Property Value for DisplayInDrawerMode with Database Column name displayindrawermode.
        ///</sumary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public System.Nullable<bool> DisplayInDrawerMode
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("displayindrawermode");
            }
            set
            {
                this["displayindrawermode"] = value;
            }
        }
        
        ///<sumary>
        ///Get changed status for ToolbarId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ToolbarIdHasChanged
        {
            get
            {
                // True when the field has been changed since it was loaded; the base class decides
                // what counts as a change.
                return HasChanged("toolbarid");
            }
        }
        ///<sumary>
        ///Get changed status for Name Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool NameHasChanged
        {
            get
            {
                return HasChanged("name");
            }
        }
        ///<sumary>
        ///Get changed status for Action Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ActionHasChanged
        {
            get
            {
                return HasChanged("action");
            }
        }
        ///<sumary>
        ///Get changed status for LabelId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool LabelIdHasChanged
        {
            get
            {
                return HasChanged("labelid");
            }
        }
        ///<sumary>
        ///Get changed status for TooltipId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool TooltipIdHasChanged
        {
            get
            {
                return HasChanged("tooltipid");
            }
        }
        ///<sumary>
        ///Get changed status for Url Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool UrlHasChanged
        {
            get
            {
                return HasChanged("url");
            }
        }
        ///<sumary>
        ///Get changed status for AvailableInCreateMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AvailableInCreateModeHasChanged
        {
            get
            {
                return HasChanged("availableincreatemode");
            }
        }
        ///<sumary>
        ///Get changed status for AvailableInInactiveMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AvailableInInactiveModeHasChanged
        {
            get
            {
                return HasChanged("availableininactivemode");
            }
        }
        ///<sumary>
        ///Get changed status for DisplayOrder Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool DisplayOrderHasChanged
        {
            get
            {
                return HasChanged("displayorder");
            }
        }
        ///<sumary>
        ///Get changed status for PassParameters Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool PassParametersHasChanged
        {
            get
            {
                return HasChanged("passparameters");
            }
        }
        ///<sumary>
        ///Get changed status for ImageName Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ImageNameHasChanged
        {
            get
            {
                return HasChanged("imagename");
            }
        }
        ///<sumary>
        ///Get changed status for NeedAllPrivileges Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool NeedAllPrivilegesHasChanged
        {
            get
            {
                return HasChanged("needallprivileges");
            }
        }
        ///<sumary>
        ///Get changed status for FunctionName Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool FunctionNameHasChanged
        {
            get
            {
                return HasChanged("functionname");
            }
        }
        ///<sumary>
        ///Get changed status for Visible Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool VisibleHasChanged
        {
            get
            {
                return HasChanged("visible");
            }
        }
        ///<sumary>
        ///Get changed status for AvailableInUpdateMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AvailableInUpdateModeHasChanged
        {
            get
            {
                return HasChanged("availableinupdatemode");
            }
        }
        ///<sumary>
        ///Get changed status for DisplayInActionMenu Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool DisplayInActionMenuHasChanged
        {
            get
            {
                return HasChanged("displayinactionmenu");
            }
        }
        ///<sumary>
        ///Get changed status for CanBeCustomized Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool CanBeCustomizedHasChanged
        {
            get
            {
                return HasChanged("canbecustomized");
            }
        }
        ///<sumary>
        ///Get changed status for OriginatingProductId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get
            {
                return HasChanged("originatingproductid");
            }
        }
        ///<sumary>
        ///Get changed status for SystemCreated Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool SystemCreatedHasChanged
        {
            get
            {
                return HasChanged("systemcreated");
            }
        }
        ///<sumary>
        ///Get changed status for BusinessFeatureId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessFeatureIdHasChanged
        {
            get
            {
                return HasChanged("businessfeatureid");
            }
        }
        ///<sumary>
        ///Get changed status for BusinessModuleId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessModuleIdHasChanged
        {
            get
            {
                return HasChanged("businessmoduleid");
            }
        }
        ///<sumary>
        ///Get changed status for DisableInOfflineMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool DisableInOfflineModeHasChanged
        {
            get
            {
                return HasChanged("disableinofflinemode");
            }
        }
        ///<sumary>
        ///Get changed status for Inactive Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool InactiveHasChanged
        {
            get
            {
                return HasChanged("inactive");
            }
        }
        ///<sumary>
        ///Get changed status for DisplayInDrawerMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool DisplayInDrawerModeHasChanged
        {
            get
            {
                return HasChanged("displayindrawermode");
            }
        }
        
        ///<sumary>
        ///Get old value for ToolbarId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<System.Guid> ToolbarIdOldValue
        {
            // Returns the value as it was before the current change, which lets an update compare
            // old and new.
            get { return GetPreviousGuidValue("toolbarid");}
        }
        ///<sumary>
        ///Get old value for Name Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string NameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("name");
            }
        }
        ///<sumary>
        ///Get old value for Action Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<int> ActionOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<int>>("action");
            }
        }
        ///<sumary>
        ///Get old value for LabelId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<System.Guid> LabelIdOldValue
        {
            get { return GetPreviousGuidValue("labelid");}
        }
        ///<sumary>
        ///Get old value for TooltipId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<System.Guid> TooltipIdOldValue
        {
            get { return GetPreviousGuidValue("tooltipid");}
        }
        ///<sumary>
        ///Get old value for Url Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string UrlOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("url");
            }
        }
        ///<sumary>
        ///Get old value for AvailableInCreateMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> AvailableInCreateModeOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("availableincreatemode");
            }
        }
        ///<sumary>
        ///Get old value for AvailableInInactiveMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> AvailableInInactiveModeOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("availableininactivemode");
            }
        }
        ///<sumary>
        ///Get old value for DisplayOrder Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<int> DisplayOrderOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<int>>("displayorder");
            }
        }
        ///<sumary>
        ///Get old value for PassParameters Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> PassParametersOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("passparameters");
            }
        }
        ///<sumary>
        ///Get old value for ImageName Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string ImageNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("imagename");
            }
        }
        ///<sumary>
        ///Get old value for NeedAllPrivileges Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> NeedAllPrivilegesOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("needallprivileges");
            }
        }
        ///<sumary>
        ///Get old value for FunctionName Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string FunctionNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("functionname");
            }
        }
        ///<sumary>
        ///Get old value for Visible Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> VisibleOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("visible");
            }
        }
        ///<sumary>
        ///Get old value for AvailableInUpdateMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> AvailableInUpdateModeOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("availableinupdatemode");
            }
        }
        ///<sumary>
        ///Get old value for DisplayInActionMenu Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> DisplayInActionMenuOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("displayinactionmenu");
            }
        }
        ///<sumary>
        ///Get old value for CanBeCustomized Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> CanBeCustomizedOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("canbecustomized");
            }
        }
        ///<sumary>
        ///Get old value for OriginatingProductId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<System.Guid> OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid");}
        }
        ///<sumary>
        ///Get old value for SystemCreated Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> SystemCreatedOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("systemcreated");
            }
        }
        ///<sumary>
        ///Get old value for BusinessFeatureId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<System.Guid> BusinessFeatureIdOldValue
        {
            get { return GetPreviousGuidValue("businessfeatureid");}
        }
        ///<sumary>
        ///Get old value for BusinessModuleId Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<System.Guid> BusinessModuleIdOldValue
        {
            get { return GetPreviousGuidValue("businessmoduleid");}
        }
        ///<sumary>
        ///Get old value for DisableInOfflineMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> DisableInOfflineModeOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("disableinofflinemode");
            }
        }
        ///<sumary>
        ///Get old value for Inactive Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> InactiveOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("inactive");
            }
        }
        ///<sumary>
        ///Get old value for DisplayInDrawerMode Column.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<bool> DisplayInDrawerModeOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Nullable<bool>>("displayindrawermode");
            }
        }
        
        #endregion

        #region "Serialization Methods"
        
        ///<sumary>
        ///Determine if ToolbarId should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeToolbarId()
        {
            // Null fields are left out when serialized, so an absent value is not sent as an
            // explicit null.
            return this.ToolbarId != null;
        }

        ///<sumary>
        ///Determine if Action should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeAction()
        {
            return this.Action != null;
        }

        ///<sumary>
        ///Determine if LabelId should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeLabelId()
        {
            return this.LabelId != null;
        }

        ///<sumary>
        ///Determine if TooltipId should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeTooltipId()
        {
            return this.TooltipId != null;
        }

        ///<sumary>
        ///Determine if AvailableInCreateMode should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeAvailableInCreateMode()
        {
            return this.AvailableInCreateMode != null;
        }

        ///<sumary>
        ///Determine if AvailableInInactiveMode should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeAvailableInInactiveMode()
        {
            return this.AvailableInInactiveMode != null;
        }

        ///<sumary>
        ///Determine if DisplayOrder should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeDisplayOrder()
        {
            return this.DisplayOrder != null;
        }

        ///<sumary>
        ///Determine if PassParameters should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializePassParameters()
        {
            return this.PassParameters != null;
        }

        ///<sumary>
        ///Determine if NeedAllPrivileges should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeNeedAllPrivileges()
        {
            return this.NeedAllPrivileges != null;
        }

        ///<sumary>
        ///Determine if Visible should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeVisible()
        {
            return this.Visible != null;
        }

        ///<sumary>
        ///Determine if AvailableInUpdateMode should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeAvailableInUpdateMode()
        {
            return this.AvailableInUpdateMode != null;
        }

        ///<sumary>
        ///Determine if DisplayInActionMenu should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeDisplayInActionMenu()
        {
            return this.DisplayInActionMenu != null;
        }

        ///<sumary>
        ///Determine if CanBeCustomized should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized != null;
        }

        ///<sumary>
        ///Determine if OriginatingProductId should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeOriginatingProductId()
        {
            return this.OriginatingProductId != null;
        }

        ///<sumary>
        ///Determine if SystemCreated should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeSystemCreated()
        {
            return this.SystemCreated != null;
        }

        ///<sumary>
        ///Determine if BusinessFeatureId should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeBusinessFeatureId()
        {
            return this.BusinessFeatureId != null;
        }

        ///<sumary>
        ///Determine if BusinessModuleId should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeBusinessModuleId()
        {
            return this.BusinessModuleId != null;
        }

        ///<sumary>
        ///Determine if DisableInOfflineMode should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeDisableInOfflineMode()
        {
            return this.DisableInOfflineMode != null;
        }

        ///<sumary>
        ///Determine if Inactive should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }

        ///<sumary>
        ///Determine if DisplayInDrawerMode should be serialized by DataContractSerializerr
        ///</sumary>
        public bool ShouldSerializeDisplayInDrawerMode()
        {
            return this.DisplayInDrawerMode != null;
        }

        #endregion
        
        #region "Field Names"

        ///<sumary>
        ///Database Column Name - businessfeatureid
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public string BusinessFeatureIdName
        {
            get
            {
                // Display names of lookups are kept apart from the id columns. Setting a name does
                // not change the id, and setting an id does not change the name.
                return GetReferenceFieldValueName("businessfeatureid");
            }
            set
            {
                // A name set here is what ValidateForCreate accepts as a substitute for a missing
                // LabelId.
                SetReferenceFieldValueName("businessfeatureid", value);
            }
        }
        ///<sumary>
        ///Database Column Name - businessmoduleid
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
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
        ///<sumary>
        ///Database Column Name - toolbarid
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public string ToolbarIdName
        {
            get
            {
                return GetReferenceFieldValueName("toolbarid");
            }
            set
            {
                SetReferenceFieldValueName("toolbarid", value);
            }
        }
        ///<sumary>
        ///Database Column Name - tooltipid
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public string TooltipIdName
        {
            get
            {
                return GetReferenceFieldValueName("tooltipid");
            }
            set
            {
                SetReferenceFieldValueName("tooltipid", value);
            }
        }
        ///<sumary>
        ///Database Column Name - labelid
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public string LabelIdName
        {
            get
            {
                return GetReferenceFieldValueName("labelid");
            }
            set
            {
                SetReferenceFieldValueName("labelid", value);
            }
        }
        ///<sumary>
        ///Database Column Name - originatingproductid
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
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

        #endregion

        #region "Reference Fields Changed Status"

        #region Changed

        ///<sumary>
        ///Get changed status for BusinessFeatureIdName.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessFeatureIdNameHasChanged
        {
            get
            {
                // Tracks changes to the display name separately from the id's own HasChanged.
                return HasReferenceFieldValueNameChanged("businessfeatureid");
            }
        }
        ///<sumary>
        ///Get changed status for BusinessModuleIdName.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessModuleIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessmoduleid");
            }
        }
        ///<sumary>
        ///Get changed status for ToolbarIdName.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ToolbarIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("toolbarid");
            }
        }
        ///<sumary>
        ///Get changed status for TooltipIdName.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool TooltipIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("tooltipid");
            }
        }
        ///<sumary>
        ///Get changed status for LabelIdName.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool LabelIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("labelid");
            }
        }
        ///<sumary>
        ///Get changed status for OriginatingProductIdName.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("originatingproductid");
            }
        }
        #endregion

        #region Old Values

        ///<sumary>
        ///Get old value of BusinessFeatureIdName field before the change.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string BusinessFeatureIdNameOldValue
        {
            get
            {
                // The display name as it was before the current change.
                return GetPreviousReferenceFieldValueName("businessfeatureid");
            }
        }
        ///<sumary>
        ///Get old value of BusinessModuleIdName field before the change.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string BusinessModuleIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessmoduleid");
            }
        }
        ///<sumary>
        ///Get old value of ToolbarIdName field before the change.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string ToolbarIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("toolbarid");
            }
        }
        ///<sumary>
        ///Get old value of TooltipIdName field before the change.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string TooltipIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("tooltipid");
            }
        }
        ///<sumary>
        ///Get old value of LabelIdName field before the change.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string LabelIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("labelid");
            }
        }
        ///<sumary>
        ///Get old value of OriginatingProductIdName field before the change.
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("originatingproductid");
            }
        }

        #endregion

        #region Optionset
        
        ///<sumary>
        ///Database Column Name - action
        ///</sumary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public string ActionName
        {
            get
            {
                // Display text for the numeric action value, held in the same name store as the
                // lookup names.
                return GetReferenceFieldValueName("action");
            }
            set
            {
                SetReferenceFieldValueName("action", value);
            }
        }

        #endregion
        #endregion

        #region "Methods - RetrieveById Queries"

        ///<sumary>
        ///Prepare query for ToolbarItemRecord RetriveById method.
        ///</sumary>
        public override Query.DataQuery RetriveByIdQuery(System.Guid id, bool includeFormattedData)
        {
            // Without formatted data the query returns only the columns from GetFields, which
            // leave out the created/modified audit columns.
            Query.DataQuery query = new Query.DataQuery(DatabaseTableName, GetFields()){ PrimaryKeyName= DatabasePrimaryKeyName, Filter = new TorroVo.Sdk.Query.DataFilter( Enums.LogicalOperator.And)};
            if (includeFormattedData)
            {
                // Formatted data first widens the column list to every column, audit columns
                // included. It then adds one display-name column per lookup, each named
                // "<column>_cwname".
                query.AddThisTableFields(GetAllFields());
                // Each display field names a join alias that must match the alias given to its
                // relationship below. If the two strings differ, the field points at a join that
                // does not exist.
                query.Fields.Add(new Query.DataField("name", "businessfeaturebusinessfeatureid", "businessfeatureid_cwname"));
                query.Fields.Add(new Query.DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new Query.DataField("name", "toolbartoolbarid", "toolbarid_cwname"));
                // systemuser is joined twice, once through createdby and once through modifiedby.
                // The distinct aliases keep the creator's and modifier's names apart.
                query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                // The tooltip and the label both come from localizedstring through separate
                // aliases, for the same reason.
                query.Fields.Add(new Query.DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname"));
                query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new Query.DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // All lookups are left joins, so an item whose lookup is null or points at a
                // missing row is still returned. Its _cwname column is then empty.
                query.AddThisTableRelationship("businessfeature", "businessfeatureid", "businessfeatureid", Enums.JoinOperator.LeftJoin, "businessfeaturebusinessfeatureid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", Enums.JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.AddThisTableRelationship("toolbar", "toolbarid", "toolbarid", Enums.JoinOperator.LeftJoin, "toolbartoolbarid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", Enums.JoinOperator.LeftJoin, "localizedstringtooltipid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", Enums.JoinOperator.LeftJoin, "localizedstringlabelid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid");

                // The text for the numeric action comes from optionsetvalue. The join is limited
                // to one option set by its id and matches numericcode to this table's action
                // column. Only the text of that set's entry is returned.
                query.Fields.Add(new Query.DataField("text", "optionsetvalueaction", "action_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueaction", "optionsetid", Enums.JoinOperator.LeftJoin, System.Guid.Parse("4CF330BC-3203-447F-86E8-64FD1AE7B63D")).AddFieldJoin("numericcode", DatabaseTableName, "action");
            }
            // The id condition is added after the joins and applies in both branches, so exactly
            // the requested row is selected whether or not formatted data is asked for.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        ///<sumary>
        ///Prepare query for ToolbarItemRecord RetriveMultiple method.
        ///</sumary>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            // This query has an empty AND filter and no conditions, order or paging. Callers add
            // those themselves.
            Query.DataQuery query = new Query.DataQuery(DatabaseTableName, GetFields()) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new Query.DataFilter(Enums.LogicalOperator.And)};
            return query;
        }

        ///<sumary>
        ///Prepare Query based on RetriveMultiple Request.
        ///</sumary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request)
        {
            // Unlike RetriveMultipleQuery, this one selects every column, including audit columns.
            Query.DataQuery query = new Query.DataQuery(DatabaseTableName, GetAllFields()){PrimaryKeyName = DatabasePrimaryKeyName, Filter = new Query.DataFilter(Enums.LogicalOperator.And)};
            // Inactive items are always excluded here; the request has no option to include them.
            query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            // A null IncludeFormattedData counts as false.
            if (request.IncludeFormattedData != null && request.IncludeFormattedData.Value)
            {
                query.Fields.Add(new Query.DataField("name", "businessfeaturebusinessfeatureid", "businessfeatureid_cwname"));
                query.Fields.Add(new Query.DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new Query.DataField("name", "toolbartoolbarid", "toolbarid_cwname"));
                query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new Query.DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname"));
                query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new Query.DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.AddThisTableRelationship("businessfeature", "businessfeatureid", "businessfeatureid", Enums.JoinOperator.LeftJoin, "businessfeaturebusinessfeatureid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", Enums.JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.AddThisTableRelationship("toolbar", "toolbarid", "toolbarid", Enums.JoinOperator.LeftJoin, "toolbartoolbarid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", Enums.JoinOperator.LeftJoin, "localizedstringtooltipid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", Enums.JoinOperator.LeftJoin, "localizedstringlabelid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid");

                query.Fields.Add(new Query.DataField("text", "optionsetvalueaction", "action_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueaction", "optionsetid", Enums.JoinOperator.LeftJoin, System.Guid.Parse("4CF330BC-3203-447F-86E8-64FD1AE7B63D")).AddFieldJoin("numericcode", DatabaseTableName, "action");
            }
            // The default order is displayorder ascending.
            query.AddThisTableOrder("displayorder",LorvoVia.Foundation.Enums.SortOrder.Ascending);

            if (request.UsePaging)
            {
                // With UsePaging set, both PageNumber and RecordsPerPage must have values. Reading
                // .Value on an empty nullable throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Sort options from the caller replace the displayorder default entirely rather
                // than adding to it.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is always added as the last sort key. Rows with equal sort values
            // then keep a fixed order, so paging neither repeats nor skips them. For example, two
            // items with displayorder 1 always come out in key order.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                // The search goes into a nested OR group inside the main AND filter. It narrows
                // the inactive and parent conditions instead of bypassing them.
                Query.DataFilter filter = query.Filter.AddFilter(Enums.LogicalOperator.Or);
                // The search is a "contains" match on Name only.
                filter.AddCondition(query.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.Contains, request.SearchBy);
            }

            // When a parent field name is given, it is used only together with a ParentId. A name
            // without an id adds no condition.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId != null)
                {
                    // The caller-supplied field name goes into the query as a column name, so it
                    // must first pass the database object name check. An invalid name throws
                    // before anything is added.
                    LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else if (request.ParentId != null)
            {
                // With only a ParentId, the parent is taken to be the toolbar, so the result is
                // the items of one toolbar.
                query.AddThisTableCondition("ToolbarId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        #endregion

        #region "Validate MaxLength"

        ///<sumary>
        ///Validate Maximum Field Length.
        ///</sumary>
        private void ValidateMaxLength()
        {
            // Limits: Name 100, Url 2000, ImageName 500, FunctionName 500 characters. Changing a
            // limit here does not change the database column size.
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 100);
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.Url, "Url", "Validation", 2000);
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.ImageName, "ImageName", "Validation", 500);
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.FunctionName, "FunctionName", "Validation", 500);
        }

        #endregion

        ///<sumary>
        ///Called when deserilization is in progress and sets the default value if any
        ///</sumary>
        [System.Runtime.Serialization.OnDeserializing]
        void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
        {
            // DataContractSerializer does not run the constructor, so the table and key names the
            // constructor passes to the base are set again here. Without this step a deserialized
            // record would carry no table or primary key name.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #region "Action"

        ///<sumary>
        ///Action - Action to be performed when the toolbar is clicked.
        ///</sumary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlIgnore]
        public TorroVo.Sdk.Enums.ToolbarAction ToolbarAction
        {
            get
            {
                // A missing Action reads as ToolbarAction.Unknown. Any stored integer is cast to
                // the enum as it is, even one with no named member.
                if (Action != null)
                {
                    return (TorroVo.Sdk.Enums.ToolbarAction) Action.Value;
                }
                return TorroVo.Sdk.Enums.ToolbarAction.Unknown;
            }
            set
            {
                // Assigning Unknown does nothing, so Action keeps its previous value. This
                // property can set an action but never clear it; use Action = null to clear it.
                if (value != TorroVo.Sdk.Enums.ToolbarAction.Unknown)
                {
                    Action = (int) value;
                }
            }
        }

        #endregion

        #region "Disabled"

        ///<sumary>
        ///Disabled Property 
        ///</sumary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Disabled { get; set; }

        #endregion

        /// <summary>
        /// Decides per field whether an update may write it.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            // The primary key and toolbarid can never be changed once the row exists. An item
            // therefore cannot be moved to another toolbar by an update. The match ignores case,
            // so "ToolbarId" is refused as well as "toolbarid".
            if(new string[]{ DatabasePrimaryKeyName, "toolbarid"}.Any(x=> x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                // The field can not be updated.
                return false;
            }

            // Every other field is left to the base class rules, so fields it refuses stay refused
            // here.
            return base.IsValidForUpdate(field);
        }
        /// <summary>
        /// Checks run before a new row is created. They can fill in defaults and throw on the first
        /// rule that fails.
        /// </summary>
        internal override void ValidateForCreate()
        {
            // Base checks run first, so a failure there is reported before any toolbar item rule.
            base.ValidateForCreate();
            // Validate Required Field.
                LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfGuidEmpty(this.ToolbarId, "ToolbarId", "Validation");
            // Name must be present and limited to letters, digits and underscores. The empty check
            // comes first, so a missing name is reported as missing rather than as badly formed.
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfNotAlphaNumericUnderScore(this.Name, "Name", "Validation");
            // DisplayOrder and Action must be positive on create. Zero or a negative value fails,
            // and so does an unset value if the handler treats null as not positive.
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfNotPositive(this.DisplayOrder, "DisplayOrder", "Validation");
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfNotPositive(this.Action, "Action", "Validation");
            // Unset mode flags are stored as false, so a new row never carries null for these two
            // columns. The other flags are left as they are.
            if(this.AvailableInCreateMode == null)
            {
                this.AvailableInCreateMode = false;
            }
            if(this.AvailableInInactiveMode == null)
            {
                this.AvailableInInactiveMode = false;
            }
            // A label can be given either as an existing id or by its name alone. When LabelId is
            // unset, LabelIdName must be non-empty instead; when LabelId is set, the name is not
            // checked.
            if(this.LabelId.HasValue == false)
            {
                // Alternative Valdation
                LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfEmpty(this.LabelIdName, "Label", "Validation");
            }
            // Length limits are checked last, after the defaults above have been filled in.
            ValidateMaxLength();
        }
        /// <summary>
        /// Checks run before an update. Only fields sent in the update are checked against the
        /// required-value rules.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            // Base update checks run before the field rules below.
            base.ValidateForUpdate();
            // On update, DisplayOrder is checked only when the record carries that field. A
            // partial update that leaves it out does not fail on its absence. When it is present
            // it must still be positive, so it cannot be cleared to null or zero.
            if(Contains("DisplayOrder"))
            {
                // Validate Required Field.
                LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfNotPositive(this.DisplayOrder, "DisplayOrder", "Validation");
            }
            // The same rule applies to Action: it is checked only when sent, and must be positive
            // when it is.
            if(Contains("Action"))
            {
                // Validate Required Field.
                LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfNotPositive(this.Action, "Action", "Validation");
            }
            // Length limits apply on every update, whichever fields were sent.
            ValidateMaxLength();
        }

    }

}
