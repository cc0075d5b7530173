/*
 * Maps a site map node between its database columns and a data-contract object. SetValue fills the
 * properties from column values that were read back, and ToBusinessData copies them into a
 * SitemapNodeRecord for writing. The query builders set which columns, joins, filters and sort
 * order a read uses. The narrow column list serves the by-id and cache loads, while the
 * request-driven query reads every column and can join related tables to add display names.
 * SitemapNodeProperties holds the shared column names, display-name aliases and length limits, and
 * FormDisplay lays out a two-column edit form over some of those columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A site map node entity that can be serialized either by the binary formatter or by a data
    /// contract. Only the members marked DataMember travel in the data-contract form, so the
    /// base-class names are rebuilt separately on deserialization.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SitemapNode : MetadataBase
    {
        /// <summary>
        /// These are const because a switch case label needs a constant, as SetValue uses for the
        /// key. The values match the static readonly fields in SitemapNodeProperties, which can't
        /// serve as case labels.
        /// </summary>
        public const string DatabaseTableName = "sitemapnode";
        public const string DatabasePrimaryKeyName = "sitemapnodeid";

        /// <summary>
        /// The base class receives the table and key names, which the query builders and cache
        /// loads rely on.
        /// </summary>
        public SitemapNode() : base(SitemapNodeProperties.DatabaseTableName, SitemapNodeProperties.DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Data-contract deserialization does not run constructors, so the table and key names that
        /// the constructor would pass to the base are set again here before any members are filled
        /// in.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = "sitemapnode";
            this.PrimaryKeyName = "sitemapnodeid";
        }

        /// <summary>
        /// This is the narrow column list used for the by-id and cache loads. It leaves out the
        /// audit, import-sequence and legacy columns that GetAllFields adds.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                SitemapNodeProperties.DatabasePrimaryKeyName,
                SitemapNodeProperties.BusinessModuleId,
                SitemapNodeProperties.BusinessObjectId,
                SitemapNodeProperties.CanBeCustomized,
                "dataviewid",
                SitemapNodeProperties.DisplayPosition,
                SitemapNodeProperties.ImageName,
                "inactive",
                SitemapNodeProperties.Name,
                SitemapNodeProperties.OriginatingProductId,
                SitemapNodeProperties.PrivilegeId,
                SitemapNodeProperties.SitemapSubGroupId,
                SitemapNodeProperties.TargetPageViewOrName,
                SitemapNodeProperties.TitleLocalizedStringId,
                SitemapNodeProperties.ValidForExport,
                SitemapNodeProperties.Visible,
            };
        }

        /// <summary>
        /// This is the full column list for request-driven reads. It adds the created and modified
        /// audit columns, the import sequences and the legacy id to the narrow list.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                SitemapNodeProperties.BusinessModuleId,
                SitemapNodeProperties.BusinessObjectId,
                SitemapNodeProperties.CanBeCustomized,
                "createdby",
                "createdon",
                "dataviewid",
                SitemapNodeProperties.DisplayPosition,
                SitemapNodeProperties.ImageName,
                "importcreatesequence",
                "importupdatesequence",
                "inactive",
                "legacyid",
                "modifiedby",
                "modifiedon",
                SitemapNodeProperties.Name,
                SitemapNodeProperties.OriginatingProductId,
                SitemapNodeProperties.PrivilegeId,
                SitemapNodeProperties.DatabasePrimaryKeyName,
                SitemapNodeProperties.SitemapSubGroupId,
                SitemapNodeProperties.TargetPageViewOrName,
                SitemapNodeProperties.TitleLocalizedStringId,
                SitemapNodeProperties.ValidForExport,
                SitemapNodeProperties.Visible,
            };
        }

        [DataMember]
        public string Name
        {
            get; set;
        }

        [DataMember]
        public Guid? BusinessObjectId
        {
            get; set;
        }

        [DataMember]
        public Guid? TitleLocalizedStringId
        {
            get; set;
        }

        /// <summary>
        /// This is the default sort key of the request-driven query, read in ascending order before
        /// the primary key.
        /// </summary>
        [DataMember]
        public int? DisplayPosition
        {
            get; set;
        }

        [DataMember]
        public Guid? SitemapSubGroupId
        {
            get; set;
        }

        [DataMember]
        public Guid? PrivilegeId
        {
            get; set;
        }

        [DataMember]
        public string ImageName
        {
            get; set;
        }

        [DataMember]
        public string TargetPageViewOrName
        {
            get; set;
        }

        /// <summary>
        /// The nullable flags keep "not set" apart from false. A null value is left out when
        /// serializing through the matching ShouldSerialize method.
        /// </summary>
        [DataMember]
        public bool? CanBeCustomized
        {
            get; set;
        }

        [DataMember]
        public bool? Visible
        {
            get; set;
        }

        [DataMember]
        public bool? ValidForExport
        {
            get; set;
        }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        /// <summary>
        /// When inactive records are excluded, RetrieveMultipleQuery(bool) keeps only rows whose
        /// inactive column equals false.
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public Guid? DataViewId { get; set; }

        /// <summary>
        /// The ShouldSerialize methods follow the naming pattern that serializers honoring it check
        /// per property. Each one returns false when its value is null, so empty optional members
        /// are left out of the output.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        public bool ShouldSerializeTitleLocalizedStringId()
        {
            return TitleLocalizedStringId.HasValue;
        }

        public bool ShouldSerializeDisplayPosition()
        {
            return DisplayPosition.HasValue;
        }

        public bool ShouldSerializeSitemapSubGroupId()
        {
            return SitemapSubGroupId.HasValue;
        }

        public bool ShouldSerializePrivilegeId()
        {
            return PrivilegeId.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeVisible()
        {
            return Visible.HasValue;
        }

        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        public bool ShouldSerializeDataViewId()
        {
            return DataViewId.HasValue;
        }

        /// <summary>
        /// Column names are lowercased before matching, so "DisplayPosition" and "displayposition"
        /// reach the same case. Names that match no case are ignored, and a null value returns
        /// early, which leaves the current property value in place. Each cast expects the value to
        /// already hold the property's type, for example an int for displayposition. Guid columns
        /// go through ToGuid.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;
            switch(field.ToLower())
            {
                case "name":
                    this.Name = (string)value;
                    break;
                case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    break;
                case "titlelocalizedstringid":
                    this.TitleLocalizedStringId = ToGuid(value);
                    break;
                case "displayposition":
                    this.DisplayPosition = (int?)value;
                    break;
                case "sitemapsubgroupid":
                    this.SitemapSubGroupId = ToGuid(value);
                    break;
                case "privilegeid":
                    this.PrivilegeId = ToGuid(value);
                    break;
                case "imagename":
                    this.ImageName = (string)value;
                    break;
                case "targetpagevieworname":
                    this.TargetPageViewOrName = (string)value;
                    break;
                case "canbecustomized":
                    this.CanBeCustomized = (bool?)value;
                    break;
                case "originatingproductid":
                    // OriginatingProductId is not declared in this class and is set through the
                    // inherited member.
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "visible":
                    this.Visible = (bool?)value;
                    break;
                case "validforexport":
                    this.ValidForExport = (bool?)value;
                    break;
                case "businessmoduleid":
                    this.BusinessModuleId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                case "dataviewid":
                    this.DataViewId = ToGuid(value);
                    break;
                // The key fills both DataId and Id with the same Guid. Once set, DataId is
                // non-empty, so ToBusinessData will write the key back into the record.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid held in a reference column, matched without regard to case.
        /// Non-reference columns such as name, and unknown names, fall through to null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "titlelocalizedstringid":
                    return this.TitleLocalizedStringId;
                case "sitemapsubgroupid":
                    return this.SitemapSubGroupId;
                case "privilegeid":
                    return this.PrivilegeId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                case "dataviewid":
                    return this.DataViewId;
            }

            return null;
        }

        /// <summary>
        /// Copies each property into a SitemapNodeRecord under its column name, including nulls.
        /// The result is cast with "as", so it is null when T is not compatible with
        /// SitemapNodeRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            SitemapNodeRecord baseTable = new SitemapNodeRecord();
            baseTable[SitemapNodeProperties.Name] = this.Name;
            baseTable[SitemapNodeProperties.BusinessObjectId] = this.BusinessObjectId;
            baseTable[SitemapNodeProperties.TitleLocalizedStringId] = this.TitleLocalizedStringId;
            baseTable[SitemapNodeProperties.DisplayPosition] = this.DisplayPosition;
            baseTable[SitemapNodeProperties.SitemapSubGroupId] = this.SitemapSubGroupId;
            baseTable[SitemapNodeProperties.PrivilegeId] = this.PrivilegeId;
            baseTable[SitemapNodeProperties.ImageName] = this.ImageName;
            baseTable[SitemapNodeProperties.TargetPageViewOrName] = this.TargetPageViewOrName;
            baseTable[SitemapNodeProperties.CanBeCustomized] = this.CanBeCustomized;
            baseTable[SitemapNodeProperties.OriginatingProductId] = this.OriginatingProductId;
            baseTable[SitemapNodeProperties.Visible] = this.Visible;
            baseTable[SitemapNodeProperties.ValidForExport] = this.ValidForExport;
            baseTable[SitemapNodeProperties.BusinessModuleId] = this.BusinessModuleId;
            baseTable["inactive"] = this.Inactive;
            baseTable["dataviewid"] = this.DataViewId;

            // The key is written only once DataId is set. A new node with an empty DataId
            // therefore leaves the key column out of the record.
            if (this.DataId != Guid.Empty) baseTable[SitemapNodeProperties.DatabasePrimaryKeyName] = this.DataId;
            return baseTable as T;
        }

        /// <summary>
        /// Passes true so that a node marked inactive can still be fetched by its id. The id
        /// condition is then ANDed into the root filter.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = this.RetrieveMultipleQuery(true);
            query.AddThisTableCondition(SitemapNodeProperties.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Builds a query over the narrow columns with an AND root filter, so any condition added
        /// later must hold together with the others.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(SitemapNodeProperties.DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = SitemapNodeProperties.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // With includeInactive false the query adds inactive = false. With true it adds no
            // condition and returns every row.
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        /// <summary>
        /// Builds the query for a client request. It starts from all columns, optionally adds
        /// display names through joins, then applies ordering, paging and a name search in that
        /// order.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery query = new DataQuery(SitemapNodeProperties.DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = SitemapNodeProperties.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // A null IncludeFormattedData counts as false, so the joins are added only when it is
            // true.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Each DataField reads one column from a joined alias and returns it under a name
                // ending in _cwname. The aliases must match the last-but-one argument of the
                // relationships below.
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                query.Fields.Add(new DataField("name", "dataviewdataviewid", "dataviewid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "sitemapsubgroupsitemapsubgroupid", "sitemapsubgroupid_cwname"));
                // The business object display name comes from its propercasename column. Every
                // other join reads a column called name.
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // Left joins keep nodes whose reference is null or points nowhere. For those rows
                // the matching _cwname value comes back empty.
                query.AddThisTableRelationship("privilege", "privilegeid", SitemapNodeProperties.PrivilegeId, JoinOperator.LeftJoin, "privilegeprivilegeid", false);
                query.AddThisTableRelationship("dataview", "dataviewid", "dataviewid", JoinOperator.LeftJoin, "dataviewdataviewid", false);
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", SitemapNodeProperties.BusinessModuleId, JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.AddThisTableRelationship("sitemapsubgroup", "sitemapsubgroupid", SitemapNodeProperties.SitemapSubGroupId, JoinOperator.LeftJoin, "sitemapsubgroupsitemapsubgroupid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", SitemapNodeProperties.BusinessObjectId, JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                // The product join matches the product table's productid against this node's
                // originatingproductid.
                query.AddThisTableRelationship("product", "productid", SitemapNodeProperties.OriginatingProductId, JoinOperator.LeftJoin, "productoriginatingproductid", false);
            }
            // This is the default order, for example DisplayPosition ascending. It is replaced
            // entirely whenever the request supplies its own sort options.
            query.AddThisTableOrder(SitemapNodeProperties.DisplayPosition, SortOrder.Ascending);

            // With paging on, PageNumber and RecordsPerPage are read with .Value, so the request
            // must carry both.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the default order instead of being added to it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is always appended last, whatever order came before. Rows with equal
            // sort values, such as two nodes at display position 5, then come back in a stable
            // sequence across pages.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // The search adds an OR subgroup holding one LIKE condition on Name, which is ANDed
            // with the rest of the root filter. SearchBy is passed unchanged, so any wildcards
            // must already be in it.
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or)
                    .AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
            }

            return query;
        }

        /// <summary>
        /// Goes through RetrieveByIdQuery, so it reads the narrow column list, includes inactive
        /// nodes and returns the first match.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, Interface.IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<SitemapNode>(RetrieveByIdQuery(id));
        }

        // for cache only
        internal override List<MetadataBase> RetrieveAll(Interface.IPlatformManager platformManager)
        {
            List<MetadataBase> data = new List<MetadataBase>();
            // Passes true so that the cache also holds inactive nodes.
            List<SitemapNode> foundData = platformManager.DbContext.RetrieveMultipleForCache<SitemapNode>(RetrieveMultipleQuery(true));
            data.AddRange(foundData);
            return data;
        }

        // dependency check
        internal override List<Component> GetDependencies()
        {
            // Collects the privilege, data view, sub group and business object that this node
            // references. Each one is passed to AppendDependency with its component type.
            List<Component> parents = new List<Component>();
            this.AppendDependency(parents, this.PrivilegeId, ProductComponentType.Privilege);
            this.AppendDependency(parents, this.DataViewId, ProductComponentType.DataView);
            this.AppendDependency(parents, this.SitemapSubGroupId, ProductComponentType.SitemapSubGroup);
            this.AppendDependency(parents, this.BusinessObjectId, ProductComponentType.BusinessObject);
            return parents;
        }

        /// <summary>
        /// Builds a new form description on every read, so callers can change the returned object
        /// without affecting later reads.
        /// </summary>
        public static PublishedDataForm FormDisplay
        {
            get
            {
                PublishedDataForm dataForm = new PublishedDataForm();
                // One two-column section titled General holds all of the fields. Their positions
                // run from 3 to 10 in the order they are added.
                PublishedDataFormSection section1 = dataForm.AddSection("mainsection", "General", 1, SectionLayout.TwoColumns);
                section1.AddField(SitemapNodeProperties.Name, 3, "Name");
                section1.AddField("inactive", 4, "Inactive");
                section1.AddField(SitemapNodeProperties.SitemapSubGroupId, 5, "SitemapSubGroup Id");
                section1.AddField(SitemapNodeProperties.DisplayPosition, 6, "Display Position");
                section1.AddField(SitemapNodeProperties.TitleLocalizedStringId, 7, "Title Localized String Id");
                section1.AddField(SitemapNodeProperties.ImageName, 8, "Image Name");
                section1.AddField(SitemapNodeProperties.BusinessObjectId, 9, "BusinessObject Id");
                section1.AddField(SitemapNodeProperties.PrivilegeId, 10, "Privilege Id");
                return dataForm;
            }
        }
    }

    /// <summary>
    /// Holds the column-name strings shared by the entity, its queries and its callers. The _cwname
    /// names match the aliases that the formatted-data query returns.
    /// </summary>
    public static class SitemapNodeProperties
    {
        public static readonly string DatabaseTableName = "sitemapnode";
        public static readonly string DatabasePrimaryKeyName = "sitemapnodeid";
        public static readonly string PrimaryFieldName = "name";
        public static readonly string Name = "name";
        public static readonly string BusinessObjectId = "businessobjectid";
        public static readonly string TitleLocalizedStringId = "titlelocalizedstringid";
        public static readonly string DisplayPosition = "displayposition";
        public static readonly string SitemapSubGroupId = "sitemapsubgroupid";
        public static readonly string PrivilegeId = "privilegeid";
        public static readonly string ImageName = "imagename";
        public static readonly string TargetPageViewOrName = "targetpagevieworname";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string Visible = "visible";
        public static readonly string ValidForExport = "validforexport";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string PrivilegeIdName = "privilegeid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string SitemapSubGroupIdName = "sitemapsubgroupid_cwname";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        /// <summary>
        /// These are the maximum lengths of the text columns and of the joined display names, in
        /// characters.
        /// </summary>
        public static readonly int Name_MaxLength = 100;
        public static readonly int ImageName_MaxLength = 500;
        public static readonly int TargetPageViewOrName_MaxLength = 2000;
        public static readonly int LegacyId_MaxLength = 100;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int BusinessObjectIdName_MaxLength = 128;
        public static readonly int PrivilegeIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        public static readonly int SitemapSubGroupIdName_MaxLength = 100;
    }
}
