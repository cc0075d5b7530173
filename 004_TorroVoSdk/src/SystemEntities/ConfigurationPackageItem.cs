/*
 * Wraps a configurationpackageitem record in typed accessors over the BusinessData field store.
 * Each typed property reads and writes the base store under a key from Fields.
 * ConfigurationPackageId is handled as a reference field with a display name. ItemId is handled as
 * a multilookup whose display value and business object name are read beside the id. Previous and
 * HasChanged members query the base class for the same keys. GetFieldNames lists the stored
 * columns, which include itemidname and itemidtablename next to itemid.
 */
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ConfigurationPackageItem : BusinessData
    {
        /// <summary>
        /// Passes this entity's table and primary key column names to the BusinessData constructor.
        /// </summary>
        public ConfigurationPackageItem():base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }
        
        public const string DatabaseTableName = "configurationpackageitem";
        public const string DatabasePrimaryKeyName = "configurationpackageitemid";
        /// <summary>
        /// Matches Fields.Title, so this entity's primary field is title rather than name.
        /// </summary>
        public const string PrimaryFieldName="title";


        /// <summary>
        /// Returns a fresh array on each call. itemidname and itemidtablename appear here as
        /// literals, while the matching properties below reach them through multilookup helpers
        /// keyed by Fields.ItemId. Renaming itemid therefore means checking both places.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                Fields.ConfigurationPackageId,
                DatabasePrimaryKeyName,
                Fields.Inactive,
                Fields.ItemId,
                "itemidname",
                "itemidtablename",
                Fields.Title,
                "validforexport"
            };
        }



        #region Properties

        /// <summary>
        /// - ConfigurationPackageId
        /// </summary>
        [IgnoreDataMember]
        public Guid? ConfigurationPackageId
        {
            // Guid ids are read with GetGuidValue rather than GetFieldValue, and the setter stores
            // the nullable Guid as given.
            get { return GetGuidValue(Fields.ConfigurationPackageId); }
            set { this[Fields.ConfigurationPackageId] = value; }
        }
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
        /// - ItemId
        /// </summary>
        [IgnoreDataMember]
        public Guid? ItemId
        {
            get { return GetGuidValue(Fields.ItemId); }
            set { this[Fields.ItemId] = value; }
        }
        /// <summary>
        /// - Title
        /// </summary>
        [IgnoreDataMember]
        public string Title
        {
            get { return GetFieldValue<string>(Fields.Title); }
            set { this[Fields.Title] = value; }
        }
        /// <summary>
        /// Reference Field - ConfigurationPackageId
        /// </summary>
        [IgnoreDataMember]
        public string ConfigurationPackageIdName
        {
            // Reads and writes the display name held for the ConfigurationPackageId reference, not
            // the id itself, through the base reference helpers keyed by configurationpackageid.
            get { return GetReferenceFieldValueName(Fields.ConfigurationPackageId); }
            set { this.SetReferenceFieldValueName(Fields.ConfigurationPackageId, value); }
        }
        /// <summary>
        /// Multilookup Display Name - ItemId
        /// </summary>
        [IgnoreDataMember]
        public string ItemIdName
        {
            // Display text of the multilookup target in ItemId, keyed by itemid rather than by the
            // itemidname column string.
            get { return GetMultilookupDisplayValue(Fields.ItemId); }
            set { this.SetMultilookupDisplayValue(Fields.ItemId, value); }
        }
        /// <summary>
        /// Multilookup Business Object - ItemId
        /// </summary>
        [IgnoreDataMember]
        public string ItemIdTableName
        {
            // Business object name of the multilookup target in ItemId, read and written beside
            // ItemIdName under the same itemid key.
            get { return GetMultilookupBusinessObjectName(Fields.ItemId); }
            set { this.SetMultilookupBusinessObjectName(Fields.ItemId, value); }
        }
        /// <summary>
        /// Each Previous member uses the base helper matching its current-value getter (Guid,
        /// reference name or multilookup), so the two stay paired.
        /// </summary>
        public Guid? PreviousConfigurationPackageId { get { return GetPreviousGuidValue(Fields.ConfigurationPackageId); } }
        public string PreviousConfigurationPackageIdName { get { return GetPreviousReferenceFieldValueName(Fields.ConfigurationPackageId); } }
        public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>(Fields.Inactive); } }
        public Guid? PreviousItemId { get { return GetPreviousGuidValue(Fields.ItemId); } }
        public string PreviousItemIdName { get { return GetPreviousMultilookupDisplayValue(Fields.ItemId); } }
        public string PreviousItemIdTableName { get { return GetPreviousMultilookupBusinessObjectName(Fields.ItemId); } }
        public string PreviousTitle { get { return GetPreviousFieldValue<string>(Fields.Title); } }

        public bool ConfigurationPackageIdHasChanged { get { return HasChanged(Fields.ConfigurationPackageId); } }
        public bool InactiveHasChanged { get { return HasChanged(Fields.Inactive); } }
        public bool ItemIdHasChanged { get { return HasChanged(Fields.ItemId); } }
        public bool TitleHasChanged { get { return HasChanged(Fields.Title); } }

        #endregion

        public static class Fields
        {
            public const string ConfigurationPackageId = "configurationpackageid";
            public const string Inactive = "inactive";
            public const string ItemId = "itemid";
            public const string Title = "title";
        }
    }
}
