/*
 * Wraps one row of the navigationwidgetitem table as a typed record on top of BusinessData. The
 * constructor hands the table and key names to the base. Every typed property reads and writes the
 * base field store under a lowercase column key. Parallel Previous and HasChanged members query
 * the base's prior-value and change tracking for the same keys. GetFieldNames and the nested
 * Fields class repeat those keys as strings. The same key text therefore appears in several places
 * per column, so renaming a column means editing the getter, setter, Previous, HasChanged, Fields
 * and GetFieldNames entries together.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Marked DataContract while every typed property carries IgnoreDataMember, so data-contract
    /// serialization skips these views and writes only what the base type exposes.
    /// </summary>
    [DataContract]
    public class NavigationWidgetItem : BusinessData
    {
        /// <summary>
        /// Passes the two constants below to BusinessData, so every instance is bound to this table
        /// and key from construction on.
        /// </summary>
        public NavigationWidgetItem() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        
        public const string DatabaseTableName = "navigationwidgetitem";

        /// <summary>
        /// The key column appears in GetFieldNames but has no typed property or Fields entry here;
        /// it is reached through this constant.
        /// </summary>
        public const string DatabasePrimaryKeyName = "navigationwidgetitemid";

        /// <summary>
        /// Names displayname as the primary field; nothing in this class reads the constant.
        /// </summary>
        public const string PrimaryFieldName = "displayname";

        /// <summary>
        /// Builds a new array on each call, so a caller can change the result without affecting
        /// others. It lists 15 columns in alphabetical order, including the primary key and columns
        /// that have no typed property.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "businessobjectrelationshipid",
                "displayname",
                "displayorder",
                "externallink",
                "imagename",
                "inactive",
                "linktypeid",
                "navigationwidgetid",
                "navigationwidgetitemid",
                "pathwayid",
                "recordtypeid",
                "systemdataviewid",
                "userdataviewid",
                "validforexport",
                "widgetid"};
        }

        /// <summary>
        /// Guid reference columns are read through GetGuidValue rather than GetFieldValue. The
        /// setter passes the nullable Guid to the base indexer as given, so assigning null passes
        /// null under the key.
        /// </summary>
        [IgnoreDataMember()]
        public System.Nullable<System.Guid> BusinessObjectRelationshipId
        {
            get
            {
                return this.GetGuidValue("businessobjectrelationshipid");
            }
            set
            {
                this["businessobjectrelationshipid"] = value;
            }
        }

        [IgnoreDataMember()]
        public string DisplayName
        {
            get
            {
                return this.GetFieldValue<string>("displayname");
            }
            set
            {
                this["displayname"] = value;
            }
        }

        /// <summary>
        /// Typed as Nullable&lt;int&gt;, so the property can represent an absent order, which a
        /// plain int could not.
        /// </summary>
        [IgnoreDataMember()]
        public System.Nullable<int> DisplayOrder
        {
            get
            {
                return this.GetFieldValue<System.Nullable<int>>("displayorder");
            }
            set
            {
                this["displayorder"] = value;
            }
        }

        [IgnoreDataMember()]
        public string ExternalLink
        {
            get
            {
                return this.GetFieldValue<string>("externallink");
            }
            set
            {
                this["externallink"] = value;
            }
        }

        [IgnoreDataMember()]
        public string ImageName
        {
            get
            {
                return this.GetFieldValue<string>("imagename");
            }
            set
            {
                this["imagename"] = value;
            }
        }

        /// <summary>
        /// Inactive is a nullable bool, so a test such as if (item.Inactive) does not compile;
        /// compare with == true, which treats null as not true.
        /// </summary>
        [IgnoreDataMember()]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return this.GetFieldValue<System.Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }

        /// <summary>
        /// LinkTypeId holds an integer code rather than a Guid. It still has both a Name companion
        /// and a Code companion below, all keyed by linktypeid.
        /// </summary>
        [IgnoreDataMember()]
        public System.Nullable<int> LinkTypeId
        {
            get
            {
                return this.GetFieldValue<System.Nullable<int>>("linktypeid");
            }
            set
            {
                this["linktypeid"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<System.Guid> NavigationWidgetId
        {
            get
            {
                return this.GetGuidValue("navigationwidgetid");
            }
            set
            {
                this["navigationwidgetid"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<System.Guid> PathwayId
        {
            get
            {
                return this.GetGuidValue("pathwayid");
            }
            set
            {
                this["pathwayid"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<System.Guid> RecordTypeId
        {
            get
            {
                return this.GetGuidValue("recordtypeid");
            }
            set
            {
                this["recordtypeid"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<System.Guid> SystemDataViewId
        {
            get
            {
                return this.GetGuidValue("systemdataviewid");
            }
            set
            {
                this["systemdataviewid"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<System.Guid> UserDataViewId
        {
            get
            {
                return this.GetGuidValue("userdataviewid");
            }
            set
            {
                this["userdataviewid"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<System.Guid> WidgetId
        {
            get
            {
                return this.GetGuidValue("widgetid");
            }
            set
            {
                this["widgetid"] = value;
            }
        }

        /// <summary>
        /// Each Name property reads and stores a display name through the base reference-name
        /// helpers, keyed by the id column it describes rather than by a separate column name.
        /// </summary>
        [IgnoreDataMember()]
        public string BusinessObjectRelationshipIdName
        {
            get { return this.GetReferenceFieldValueName("businessobjectrelationshipid"); }
            set
            {
                this.SetReferenceFieldValueName("businessobjectrelationshipid", value);
            }
        }

        [IgnoreDataMember()]
        public string LinkTypeIdName
        {
            get { return this.GetReferenceFieldValueName("linktypeid"); }
            set
            {
                this.SetReferenceFieldValueName("linktypeid", value);
            }
        }

        /// <summary>
        /// Read-only, with no setter. The code is obtained from the base by the linktypeid key, the
        /// same key that LinkTypeId and LinkTypeIdName use.
        /// </summary>
        [IgnoreDataMember()]
        public string LinkTypeIdCode
        {
            get { return this.GetPickListCode("linktypeid"); }
        }

        [IgnoreDataMember()]
        public string NavigationWidgetIdName
        {
            get { return this.GetReferenceFieldValueName("navigationwidgetid"); }
            set
            {
                this.SetReferenceFieldValueName("navigationwidgetid", value);
            }
        }

        [IgnoreDataMember()]
        public string PathwayIdName
        {
            get { return this.GetReferenceFieldValueName("pathwayid"); }
            set
            {
                this.SetReferenceFieldValueName("pathwayid", value);
            }
        }

        [IgnoreDataMember()]
        public string RecordTypeIdName
        {
            get { return this.GetReferenceFieldValueName("recordtypeid"); }
            set
            {
                this.SetReferenceFieldValueName("recordtypeid", value);
            }
        }

        [IgnoreDataMember()]
        public string SystemDataViewIdName
        {
            get { return this.GetReferenceFieldValueName("systemdataviewid"); }
            set
            {
                this.SetReferenceFieldValueName("systemdataviewid", value);
            }
        }

        [IgnoreDataMember()]
        public string UserDataViewIdName
        {
            get { return this.GetReferenceFieldValueName("userdataviewid"); }
            set
            {
                this.SetReferenceFieldValueName("userdataviewid", value);
            }
        }

        [IgnoreDataMember()]
        public string WidgetIdName
        {
            get { return this.GetReferenceFieldValueName("widgetid"); }
            set
            {
                this.SetReferenceFieldValueName("widgetid", value);
            }
        }

        /// <summary>
        /// Each Previous member is read-only and uses the same key and the same kind of reader as
        /// its current property (Guid, typed value or reference name), so the types match one for
        /// one.
        /// </summary>
        public System.Nullable<System.Guid> PreviousBusinessObjectRelationshipId
        {
            get { return this.GetPreviousGuidValue("businessobjectrelationshipid"); }
        }

        public string PreviousBusinessObjectRelationshipIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("businessobjectrelationshipid"); }
        }

        public string PreviousDisplayName
        {
            get { return this.GetPreviousFieldValue<string>("displayname"); }
        }

        public System.Nullable<int> PreviousDisplayOrder
        {
            get { return this.GetPreviousFieldValue<System.Nullable<int>>("displayorder"); }
        }

        public string PreviousExternalLink
        {
            get { return this.GetPreviousFieldValue<string>("externallink"); }
        }

        public string PreviousImageName
        {
            get { return this.GetPreviousFieldValue<string>("imagename"); }
        }

        public System.Nullable<bool> PreviousInactive
        {
            get { return this.GetPreviousFieldValue<System.Nullable<bool>>("inactive"); }
        }

        /// <summary>
        /// Read through GetPreviousFieldValue&lt;Nullable&lt;int&gt;&gt;, like the current getter,
        /// and not through a Guid reader, because linktypeid is an integer column.
        /// </summary>
        public System.Nullable<int> PreviousLinkTypeId
        {
            get { return this.GetPreviousFieldValue<System.Nullable<int>>("linktypeid"); }
        }

        public string PreviousLinkTypeIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("linktypeid"); }
        }

        public System.Nullable<System.Guid> PreviousNavigationWidgetId
        {
            get { return this.GetPreviousGuidValue("navigationwidgetid"); }
        }

        public string PreviousNavigationWidgetIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("navigationwidgetid"); }
        }

        public System.Nullable<System.Guid> PreviousPathwayId
        {
            get { return this.GetPreviousGuidValue("pathwayid"); }
        }

        public string PreviousPathwayIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("pathwayid"); }
        }

        public System.Nullable<System.Guid> PreviousRecordTypeId
        {
            get { return this.GetPreviousGuidValue("recordtypeid"); }
        }

        public string PreviousRecordTypeIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("recordtypeid"); }
        }

        public System.Nullable<System.Guid> PreviousSystemDataViewId
        {
            get { return this.GetPreviousGuidValue("systemdataviewid"); }
        }

        public string PreviousSystemDataViewIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("systemdataviewid"); }
        }

        public System.Nullable<System.Guid> PreviousUserDataViewId
        {
            get { return this.GetPreviousGuidValue("userdataviewid"); }
        }

        public string PreviousUserDataViewIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("userdataviewid"); }
        }

        public System.Nullable<System.Guid> PreviousWidgetId
        {
            get { return this.GetPreviousGuidValue("widgetid"); }
        }

        public string PreviousWidgetIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("widgetid"); }
        }

        /// <summary>
        /// Each HasChanged flag passes its column key to the base HasChanged. Name companions share
        /// their id's key, so there is one flag per column, not per property.
        /// </summary>
        public bool BusinessObjectRelationshipIdHasChanged
        {
            get { return this.HasChanged("businessobjectrelationshipid"); }
        }

        public bool DisplayNameHasChanged
        {
            get { return this.HasChanged("displayname"); }
        }

        public bool DisplayOrderHasChanged
        {
            get { return this.HasChanged("displayorder"); }
        }

        public bool ExternalLinkHasChanged
        {
            get { return this.HasChanged("externallink"); }
        }

        public bool ImageNameHasChanged
        {
            get { return this.HasChanged("imagename"); }
        }

        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }

        public bool LinkTypeIdHasChanged
        {
            get { return this.HasChanged("linktypeid"); }
        }

        public bool NavigationWidgetIdHasChanged
        {
            get { return this.HasChanged("navigationwidgetid"); }
        }

        public bool PathwayIdHasChanged
        {
            get { return this.HasChanged("pathwayid"); }
        }

        public bool RecordTypeIdHasChanged
        {
            get { return this.HasChanged("recordtypeid"); }
        }

        public bool SystemDataViewIdHasChanged
        {
            get { return this.HasChanged("systemdataviewid"); }
        }

        public bool UserDataViewIdHasChanged
        {
            get { return this.HasChanged("userdataviewid"); }
        }

        public bool WidgetIdHasChanged
        {
            get { return this.HasChanged("widgetid"); }
        }

        /// <summary>
        /// Constants for the 13 columns that have typed properties, in the same order as the
        /// properties. The values must equal the keys used in the getters and setters, so that code
        /// naming a column through Fields reaches the same base entry as the property.
        /// </summary>
        public static class Fields
        {

            public const string BusinessObjectRelationshipId = "businessobjectrelationshipid";

            public const string DisplayName = "displayname";

            public const string DisplayOrder = "displayorder";

            public const string ExternalLink = "externallink";

            public const string ImageName = "imagename";

            public const string Inactive = "inactive";

            public const string LinkTypeId = "linktypeid";

            public const string NavigationWidgetId = "navigationwidgetid";

            public const string PathwayId = "pathwayid";

            public const string RecordTypeId = "recordtypeid";

            public const string SystemDataViewId = "systemdataviewid";

            public const string UserDataViewId = "userdataviewid";

            public const string WidgetId = "widgetid";
        }
    }
}
