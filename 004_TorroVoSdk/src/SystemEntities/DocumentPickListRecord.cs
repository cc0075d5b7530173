/*
 * A record for the documentpicklist table, built on BusinessData. Each typed property reads and
 * writes its value through the base indexer, under the lower-case column names in Fields. The
 * Previous and HasChanged properties pass the same column names to the base class's
 * GetPreviousFieldValue and HasChanged. GetFieldNames gives the columns that DocumentPickList
 * passes to its DataQuery objects.
 */
using LorvoVia.Foundation;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentPickListRecord : BusinessData
    {
        public const string DatabaseTableName = "documentpicklist";
        public const string DatabasePrimaryKeyName = "documentpicklistid";
        public const string PrimaryFieldName = "name";

        public static string[] GetFieldNames()
        {
            // Returns a new array on each call, holding the four data columns and the primary key.
            return new string[] { Fields.DisplayName, DatabasePrimaryKeyName, Fields.Inactive, Fields.Name, Fields.PicklistValuesJson };
        }

        public DocumentPickListRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// IgnoreDataMember makes data-contract serialization skip these typed views. The values
        /// themselves sit in the base class under the Fields keys.
        /// </summary>
        [IgnoreDataMember]
        public string DisplayName
        {
            get { return GetFieldValue<string>(Fields.DisplayName); }
            set { this[Fields.DisplayName] = value; }
        }
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }
        [IgnoreDataMember]
        public string PicklistValuesJson
        {
            get { return GetFieldValue<string>(Fields.PicklistValuesJson); }
            set { this[Fields.PicklistValuesJson] = value; }
        }

        public string PreviousDisplayName => GetPreviousFieldValue<string>(Fields.DisplayName);
        public bool? PreviousInactive => GetPreviousFieldValue<bool?>(Fields.Inactive);
        public string PreviousName => GetPreviousFieldValue<string>(Fields.Name);
        public string PreviousPicklistValuesJson => GetPreviousFieldValue<string>(Fields.PicklistValuesJson);

        public bool DisplayNameHasChanged => HasChanged(Fields.DisplayName);
        public bool InactiveHasChanged => HasChanged(Fields.Inactive);
        public bool NameHasChanged => HasChanged(Fields.Name);
        public bool PicklistValuesJsonHasChanged => HasChanged(Fields.PicklistValuesJson);

        /// <summary>
        /// These are the keys for the indexer and for GetFieldNames. DocumentPickList.SetValue
        /// repeats the same strings as literals in its switch, because static readonly fields
        /// cannot be case labels. A rename must therefore change both places.
        /// </summary>
        public static class Fields
        {
            public static readonly string DisplayName = "displayname";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string PicklistValuesJson = "picklistvaluesjson";
        }
    }
}
