/*
 * Wraps a navigationwidget record in typed accessors over the BusinessData store: a name, an
 * inactive flag, and a RecordTypeId reference with its display name. Getters read the base class
 * by their Fields key, and setters write through its indexer. The Previous and HasChanged members
 * query the same keys. GetFieldNames also lists validforexport, which has no accessor here.
 */
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class NavigationWidget : BusinessData
    {
        /// <summary>
        /// Passes this entity's table and primary key column names to the BusinessData constructor.
        /// </summary>
        public NavigationWidget():base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }
        
        public const string DatabaseTableName = "navigationwidget";
        public const string DatabasePrimaryKeyName = "navigationwidgetid";
        /// <summary>
        /// Same string as Fields.Name, so the primary field is the name column.
        /// </summary>
        public const string PrimaryFieldName="name";


        /// <summary>
        /// Returns a fresh array on each call; here the key column comes third, after inactive and
        /// name.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                Fields.Inactive,
                Fields.Name,
                DatabasePrimaryKeyName,
                Fields.RecordTypeId,
                "validforexport"
            };
        }



        #region Properties

        /// <summary>
        /// - Inactive
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }
        /// <summary>
        /// - Name
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }
        /// <summary>
        /// - RecordTypeId
        /// </summary>
        [IgnoreDataMember]
        public Guid? RecordTypeId
        {
            // Guid reference read with GetGuidValue and stored as given; its display text is
            // reached through RecordTypeIdName.
            get { return GetGuidValue(Fields.RecordTypeId); }
            set { this[Fields.RecordTypeId] = value; }
        }
        /// <summary>
        /// Reference Field - RecordTypeId
        /// </summary>
        [IgnoreDataMember]
        public string RecordTypeIdName
        {
            // Display name held for the RecordTypeId reference, read and written under
            // recordtypeid through the base reference helpers.
            get { return GetReferenceFieldValueName(Fields.RecordTypeId); }
            set { this.SetReferenceFieldValueName(Fields.RecordTypeId, value); }
        }
        public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>(Fields.Inactive); } }
        public string PreviousName { get { return GetPreviousFieldValue<string>(Fields.Name); } }
        /// <summary>
        /// The previous reference id and name come from the Guid and reference helpers, paired the
        /// same way as the current-value getters.
        /// </summary>
        public Guid? PreviousRecordTypeId { get { return GetPreviousGuidValue(Fields.RecordTypeId); } }
        public string PreviousRecordTypeIdName { get { return GetPreviousReferenceFieldValueName(Fields.RecordTypeId); } }

        public bool InactiveHasChanged { get { return HasChanged(Fields.Inactive); } }
        public bool NameHasChanged { get { return HasChanged(Fields.Name); } }
        public bool RecordTypeIdHasChanged { get { return HasChanged(Fields.RecordTypeId); } }

        #endregion

        public static class Fields
        {
            public const string Inactive = "inactive";
            public const string Name = "name";
            public const string RecordTypeId = "recordtypeid";
        }
    }
}
