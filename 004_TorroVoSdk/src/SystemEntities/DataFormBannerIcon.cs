/*
 * DataFormBannerIcon maps one row of the dataformbannericon table, an icon tied to a banner
 * through DataFormBannerId, onto a CachedInstance. SetValue fills the properties from database
 * values. ToBusinessData writes them into a DataFormBannerIconRecord, mostly using the column
 * names held in DataFormBannerIconProperties. GetIdValue exposes the five Guid lookup columns, and
 * the two query builders fetch one icon by key or all icons with an optional inactive filter.
 * ResultType presents ResultTypeId as a BannerIconResultType enum, and
 * DataFormBannerIconProperties collects the column names, formatted-name aliases and length
 * limits.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class DataFormBannerIcon : CachedInstance
    {
        /// <summary>
        /// These equal the names in DataFormBannerIconProperties. Being const, they can serve as
        /// switch case labels, as SetValue does with the key.
        /// </summary>
        public const string DatabaseTableName = "dataformbannericon";
        public const string DatabasePrimaryKeyName = "dataformbannericonid";

        /// <summary>
        /// Columns for by-id and multi-record queries: the key, the banner link and the data
        /// columns.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "businessmoduleid",
                "dataformbannerid",
                "description",
                "displayorder",
                "fieldlogicalname",
                "icon",
                "inactive",
                "name",
                "resulttypeid",
                "tooltipid",
                "validforexport",
                "visible",
                "xmlconfigurationid"
            };
        }

        /// <summary>
        /// Adds the created/modified audit columns, the import sequences and legacyid to the
        /// GetFields set.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "businessmoduleid",
                "createdby",
                "createdon",
                DatabasePrimaryKeyName,
                "dataformbannerid",
                "description",
                "displayorder",
                "fieldlogicalname",
                "icon",
                "importcreatesequence",
                "importupdatesequence",
                "inactive",
                "legacyid",
                "modifiedby",
                "modifiedon",
                "name",
                "resulttypeid",
                "tooltipid",
                "validforexport",
                "visible",
                "xmlconfigurationid"
            };
        }

        /// <summary>
        /// The table and key names go to CachedInstance. OnDeserializing repeats this because
        /// deserialization skips constructors.
        /// </summary>
        public DataFormBannerIcon() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// Each ShouldSerializeX method here makes Json.NET and XmlSerializer omit the property
        /// while it is null.
        /// </summary>
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        [DataMember]
        public bool? ValidForExport { get; set; }

        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        /// <summary>
        /// This links the icon to its owning DataFormBanner row, and GetIdValue reports it as a
        /// lookup.
        /// </summary>
        [DataMember]
        public Guid? DataFormBannerId { get; set; }

        public bool ShouldSerializeDataFormBannerId()
        {
            return DataFormBannerId.HasValue;
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool? Visible { get; set; }

        public bool ShouldSerializeVisible()
        {
            return Visible.HasValue;
        }

        [DataMember]
        public Guid? Icon { get; set; }

        public bool ShouldSerializeIcon()
        {
            return Icon.HasValue;
        }

        [DataMember]
        public Guid? TooltipId { get; set; }

        public bool ShouldSerializeTooltipId()
        {
            return TooltipId.HasValue;
        }

        [DataMember]
        public Guid? XMLConfigurationId { get; set; }

        public bool ShouldSerializeXMLConfigurationId()
        {
            return XMLConfigurationId.HasValue;
        }

        [DataMember]
        public string FieldLogicalName { get; set; }

        /// <summary>
        /// This stores the raw integer behind ResultType. Null reads back through ResultType as
        /// enum value 0.
        /// </summary>
        [DataMember]
        public int? ResultTypeId { get; set; }

        public bool ShouldSerializeResultTypeId()
        {
            return ResultTypeId.HasValue;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? DisplayOrder { get; set; }

        public bool ShouldSerializeDisplayOrder()
        {
            return DisplayOrder.HasValue;
        }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }
        /// <summary>
        /// Nulls return early and leave properties unchanged. Unknown fields are ignored. The int?
        /// casts need a boxed int; a boxed long or short throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, Object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "validforexport":
                    ValidForExport = (bool?)value;
                    break;
                case "dataformbannerid":
                    DataFormBannerId = ToGuid(value);
                    break;
                case "description":
                    Description = (string)value;
                    break;
                case "visible":
                    Visible = (bool?)value;
                    break;
                case "icon":
                    Icon = ToGuid(value);
                    break;
                case "tooltipid":
                    TooltipId = ToGuid(value);
                    break;
                case "xmlconfigurationid":
                    XMLConfigurationId = ToGuid(value);
                    break;
                case "fieldlogicalname":
                    FieldLogicalName = (string)value;
                    break;
                case "resulttypeid":
                    ResultTypeId = (int?)value;
                    break;
                case "name":
                    Name = (string)value;
                    break;
                case "displayorder":
                    DisplayOrder = (int?)value;
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case DatabasePrimaryKeyName:
                    // A key that converts to null makes .Value throw. Id is kept equal to DataId.
                    DataId = (ToGuid(value)).Value;
                    Id = DataId;
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Only the five Guid lookup columns return a value. Any other name, including the key,
        /// gives null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "dataformbannerid":
                    return DataFormBannerId;
                case "icon":
                    return Icon;
                case "tooltipid":
                    return TooltipId;
                case "xmlconfigurationid":
                    return XMLConfigurationId;
                case "businessmoduleid":
                    return BusinessModuleId;
                default: return null;
            }
        }
        public override T ToBusinessData<T>()
        {
            DataFormBannerIconRecord data = new DataFormBannerIconRecord();
            // Inactive has no constant in DataFormBannerIconProperties, so its column name is
            // written literally. Nulls are written for unset properties.
            data["inactive"] = Inactive;
            data[DataFormBannerIconProperties.ValidForExport] = ValidForExport;
            data[DataFormBannerIconProperties.DataFormBannerId] = DataFormBannerId;
            data[DataFormBannerIconProperties.Description] = Description;
            data[DataFormBannerIconProperties.Visible] = Visible;
            data[DataFormBannerIconProperties.Icon] = Icon;
            data[DataFormBannerIconProperties.TooltipId] = TooltipId;
            data[DataFormBannerIconProperties.XMLConfigurationId] = XMLConfigurationId;
            data[DataFormBannerIconProperties.FieldLogicalName] = FieldLogicalName;
            data[DataFormBannerIconProperties.ResultTypeId] = ResultTypeId;
            data[DataFormBannerIconProperties.Name] = Name;
            data[DataFormBannerIconProperties.DisplayOrder] = DisplayOrder;
            data[DataFormBannerIconProperties.BusinessModuleId] = BusinessModuleId;
            // The key is added only for a stored icon. A new icon with an empty DataId yields a
            // record without a key.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Matches exactly one key using the GetFields column set.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            // Without includeInactive, only rows whose inactive column equals false are returned.
            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            }

            return query;
        }
        /// <summary>
        /// This restores the table and key names that the constructor would otherwise set.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        /// <summary>
        /// The getter turns a null ResultTypeId into enum value 0. The setter ignores None, so
        /// assigning None never clears a stored ResultTypeId. Because both ResultType and
        /// ResultTypeId are data members, serialized data carries the value twice.
        /// </summary>
        [DataMember]
        public BannerIconResultType ResultType
        {
            get { return (BannerIconResultType)(this.ResultTypeId ?? 0); }
            set { if (value != BannerIconResultType.None) { this.ResultTypeId = (int)value; } }
        }

        /// <summary>
        /// SetValue and ToBusinessData do not handle this text, so it is filled elsewhere and
        /// travels only through serialization.
        /// </summary>
        [DataMember]
        public string TooltipLocalisedText { get; set; }
    }

    /// <summary>
    /// Column names as static readonly strings. Unlike the const names on the entity, these cannot
    /// be used as switch case labels.
    /// </summary>
    public static class DataFormBannerIconProperties
    {
        public static readonly string DatabaseTableName = "dataformbannericon";
        public static readonly string DatabasePrimaryKeyName = "dataformbannericonid";
        public static readonly string ValidForExport = "validforexport";
        public static readonly string DataFormBannerId = "dataformbannerid";
        public static readonly string Description = "description";
        public static readonly string Visible = "visible";
        public static readonly string Icon = "icon";
        public static readonly string TooltipId = "tooltipid";
        public static readonly string XMLConfigurationId = "xmlconfigurationid";
        public static readonly string FieldLogicalName = "fieldlogicalname";
        public static readonly string ResultTypeId = "resulttypeid";
        public static readonly string Name = "name";
        public static readonly string DisplayOrder = "displayorder";
        public static readonly string BusinessModuleId = "businessmoduleid";

        /// <summary>
        /// These are aliases for formatted lookup names, using the same _cwname suffix that
        /// DataFormBanner gives its joined product name.
        /// </summary>
        public static readonly string DataFormBannerIdName = "dataformbannerid_cwname";
        public static readonly string TooltipIdName = "tooltipid_cwname";
        public static readonly string XMLConfigurationIdName = "xmlconfigurationid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";

        /// <summary>
        /// Length limits for the text columns and formatted names. Nothing in the entity class
        /// checks values against them.
        /// </summary>
        public static readonly int Description_MaxLength = 1000;
        public static readonly int FieldLogicalName_MaxLength = 128;
        public static readonly int Name_MaxLength = 500;
        public static readonly int LegacyId_MaxLength = 100;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int DataFormBannerIdName_MaxLength = 300;
        public static readonly int TooltipIdName_MaxLength = 4000;
    }
}
