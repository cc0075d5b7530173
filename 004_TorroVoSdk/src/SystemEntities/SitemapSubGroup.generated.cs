/*
 * Holds a sitemap subgroup as plain serializable metadata with auto-properties instead of a column
 * dictionary. Database rows are loaded by passing each column through SetValue, and ToBusinessData
 * converts the object into a SitemapSubGroupRecord for the record-based code. The retrieve queries
 * built here feed the cache-oriented RetrieveById and RetrieveAll. GetIdValue, GetDependencies and
 * GetChildComponentTypes describe, through base overrides, the links to privileges, sitemap groups
 * and sitemap nodes. FormDisplay builds a default edit form, and SitemapSubGroupProperties gives
 * the column names, join aliases and length limits as static values.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using System.Xml.Serialization;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Services;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Exceptions;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class SitemapSubGroup : MetadataBase
    {

#region "Class and Table Property Mappings"

public const string DatabaseTableName = "sitemapsubgroup";
public const string DatabasePrimaryKeyName = "sitemapsubgroupid";

/// <summary>
/// Default column set: the key plus every business column, without the audit or import-sequence
/// columns.
/// </summary>
private string[] GetFields()
{
    return new string[] 
    {   "sitemapsubgroupid",
        "canbecustomized",
        "displayposition",
        "imagename",
        "inactive",
        "name",
        "originatingproductid",
        "privilegeid",
        "sitemapgroupid",
        "titlelocalizedstringid",
        "validforexport",
        "visible" };
}

/// <summary>
/// Adds the created/modified audit columns, legacyid and the import sequences; only the
/// request-driven RetrieveMultipleQuery uses it.
/// </summary>
private string[] GetAllFields()
{
    return new string[] 
    {   "canbecustomized",
        "createdby",
        "createdon",
        "displayposition",
        "imagename",
        "importcreatesequence",
        "importupdatesequence",
        "inactive",
        "legacyid",
        "modifiedby",
        "modifiedon",
        "name",
        "originatingproductid",
        "privilegeid",
        "sitemapgroupid",
        "sitemapsubgroupid",
        "titlelocalizedstringid",
        "validforexport",
        "visible" };
}

public SitemapSubGroup() : base("sitemapsubgroup","sitemapsubgroupid")
{
}
#endregion

#region "Internal Properties"

/// <summary>
/// These are plain auto-properties, unlike the sitemap record, so this class tracks no changes and
/// offers no old values.
/// </summary>
[DataMember]
public string Name { get; set; }


[DataMember]
public int? DisplayPosition { get; set; }


[DataMember]
public Guid? SitemapGroupId { get; set; }


[DataMember]
public Guid? TitleLocalizedStringId { get; set; }


[DataMember]
public string ImageName { get; set; }


[DataMember]
public bool? CanBeCustomized { get; set; }


[DataMember]
public Guid? PrivilegeId { get; set; }


[DataMember]
public bool? Visible { get; set; }


[DataMember]
public bool? ValidForExport { get; set; }


[DataMember]
public bool? Inactive { get; set; }


/// <summary>
/// Each ShouldSerialize method lets XmlSerializer skip its nullable property when it holds no
/// value.
/// </summary>
public bool ShouldSerializeDisplayPosition()
{
    return DisplayPosition.HasValue;
}
public bool ShouldSerializeSitemapGroupId()
{
    return SitemapGroupId.HasValue;
}
public bool ShouldSerializeTitleLocalizedStringId()
{
    return TitleLocalizedStringId.HasValue;
}
public bool ShouldSerializeCanBeCustomized()
{
    return CanBeCustomized.HasValue;
}
public bool ShouldSerializePrivilegeId()
{
    return PrivilegeId.HasValue;
}
public bool ShouldSerializeVisible()
{
    return Visible.HasValue;
}
public bool ShouldSerializeValidForExport()
{
    return ValidForExport.HasValue;
}
public bool ShouldSerializeInactive()
{
    return Inactive.HasValue;
}
/// <summary>
/// Loads one column value into its property. Matching is case-insensitive through ToLower, unknown
/// columns are ignored, and a null value returns early, so a null column leaves the property at its
/// current value instead of clearing it.
/// </summary>
internal override void SetValue(string field, object value)
{
    if (value == null) { return; }
    switch (field.ToLower())
    { 
        case "name": Name = (string)value;
         break;
        // Unboxing casts need the exact boxed type: a boxed int unboxes to int?, but a boxed long
        // or short throws InvalidCastException; the bool? cases behave the same way.
        case "displayposition": DisplayPosition = (int?)value;
         break;
        case "sitemapgroupid": SitemapGroupId = ToGuid(value);
         break;
        case "titlelocalizedstringid": TitleLocalizedStringId = ToGuid(value);
         break;
        case "imagename": ImageName = (string)value;
         break;
        case "canbecustomized": CanBeCustomized = (bool?)value;
         break;
        case "originatingproductid": OriginatingProductId = ToGuid(value);
         break;
        case "privilegeid": PrivilegeId = ToGuid(value);
         break;
        case "visible": Visible = (bool?)value;
         break;
        case "validforexport": ValidForExport = (bool?)value;
         break;
        case "inactive": Inactive = (bool?)value;
         break;
        // The key column sets DataId and Id to the same Guid; .Value throws
        // InvalidOperationException if ToGuid returns null.
        case "sitemapsubgroupid":
            DataId = ToGuid(value).Value;
            Id = DataId;
            break;
    }
}

/// <summary>
/// Returns the Guid for one of the four lookup columns, matched by name without regard to case; any
/// other name, the primary key included, yields null.
/// </summary>
internal override Guid? GetIdValue(string fieldName)
{
    switch (fieldName.ToLower())
    {
        case "sitemapgroupid":
            return SitemapGroupId;
        case "titlelocalizedstringid":
            return TitleLocalizedStringId;
        case "originatingproductid":
            return OriginatingProductId;
        case "privilegeid":
            return PrivilegeId;
    }
    return null;
}

/// <summary>
/// Copies every property into a new record through its indexer. The as cast yields null when T is
/// neither SitemapSubGroupRecord nor a base of it.
/// </summary>
public override T ToBusinessData<T>()
{
    SitemapSubGroupRecord record = new SitemapSubGroupRecord();
    record["name"] = Name;
    record["displayposition"] = DisplayPosition;
    record["sitemapgroupid"] = SitemapGroupId;
    record["titlelocalizedstringid"] = TitleLocalizedStringId;
    record["imagename"] = ImageName;
    record["canbecustomized"] = CanBeCustomized;
    record["originatingproductid"] = OriginatingProductId;
    record["privilegeid"] = PrivilegeId;
    record["visible"] = Visible;
    record["validforexport"] = ValidForExport;
    record["inactive"] = Inactive;
    // An unset DataId (Guid.Empty) is left out, so the record then carries no key value; any
    // loaded id is copied across.
    if (DataId != default(Guid))
    {
        record["sitemapsubgroupid"] = DataId;
    }
    return record as T;
}
#endregion

#region "Retrieve Queries"
/// <summary>
/// Single-row lookup on the key over the default columns, with no joins.
/// </summary>
internal override DataQuery RetrieveByIdQuery(Guid id)
{
    DataQuery query = new DataQuery(SitemapSubGroup.DatabaseTableName, GetFields());
    query.PrimaryKeyName = SitemapSubGroup.DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);

        query.AddThisTableCondition(SitemapSubGroup.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id, null);

    return query;
}

/// <summary>
/// When includeInactive is false, only rows whose inactive column equals false match; RetrieveAll
/// passes true and gets every row.
/// </summary>
internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
{
    DataQuery query = new DataQuery(SitemapSubGroup.DatabaseTableName, GetFields());
    query.PrimaryKeyName = SitemapSubGroup.DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);
    if (!includeInactive)
    {
        query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false, null);
    }
    return query;
}

internal override DataQuery RetrieveMultipleQuery(Sdk.ServiceRequest.RetrieveMultipleRequest request, bool importMode)
{
    DataQuery query = new DataQuery(SitemapSubGroup.DatabaseTableName, GetAllFields());
    query.PrimaryKeyName = SitemapSubGroup.DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);

    // With formatted data requested, three left joins fetch the product, privilege and sitemap
    // group names under their _cwname aliases, so rows that lack any of those links still come
    // back.
    if (request.IncludeFormattedData.GetValueOrDefault())
    {
        query.Fields.Add(new DataField("name","productoriginatingproductid","originatingproductid_cwname"));
        query.Fields.Add(new DataField("name","privilegeprivilegeid","privilegeid_cwname"));
        query.Fields.Add(new DataField("name","sitemapgroupsitemapgroupid","sitemapgroupid_cwname"));
        query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid",false);
        query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", Enums.JoinOperator.LeftJoin, "privilegeprivilegeid",false);
        query.AddThisTableRelationship("sitemapgroup", "sitemapgroupid", "sitemapgroupid", Enums.JoinOperator.LeftJoin, "sitemapgroupsitemapgroupid",false);
    }
    // Orders by display position by default, and this order is dropped when SortOptions are given;
    // the primary key is appended last either way as a tiebreaker for stable paging.
    query.AddThisTableOrder("displayposition", LorvoVia.Foundation.Enums.SortOrder.Ascending);
    if (request.UsePaging)
    {
        // Nullable .Value throws if paging is on but the page number or the page size is missing.
        query.PageNumber = request.PageNumber.Value;
        query.RecordsPerPage = request.RecordsPerPage.Value;
    }

    if (request.SortOptions != null && request.SortOptions.Count > 0)
    {
        query.Orders.Clear();

        query.Orders.AddRange(request.SortOptions);
    }
    query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

    if (StringExtension.IsNotEmpty(request.SearchBy))
    {
        // The search term becomes a Like condition on Name inside an Or group nested in the And
        // filter.
        var filter = query.Filter.AddFilter(LogicalOperator.Or);
        filter.AddCondition(query.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.Like, request.SearchBy, null);
    }

    return query;
}

/// <summary>
/// Returns the first row matching the id through the cache-oriented database call.
/// </summary>
internal override MetadataBase RetrieveById(Guid id, Interface.IPlatformManager platformManager)
{
    return platformManager.DbContext.RetrieveFirstForCache<SitemapSubGroup>(RetrieveByIdQuery(id));
}

/// <summary>
/// Loads every subgroup, inactive ones included, and widens the typed list to MetadataBase.
/// </summary>
internal override List<MetadataBase> RetrieveAll(Interface.IPlatformManager platformManager)
{
    List<MetadataBase> result = new List<MetadataBase>();
    result.AddRange(platformManager.DbContext.RetrieveMultipleForCache<SitemapSubGroup>(RetrieveMultipleQuery(true)));
    return result;
}
#endregion

#region "Relationships"
#region "Dependency"
/// <summary>
/// Lists the privilege and the sitemap group this subgroup depends on, passing the nullable ids to
/// AppendDependency as they are.
/// </summary>
internal override List<Component> GetDependencies()
{
    List<Component> components = new List<Component>();
    AppendDependency(components, PrivilegeId, ProductComponentType.Privilege);
    AppendDependency(components, SitemapGroupId, ProductComponentType.SitemapGroup);
    return components;
}
#endregion
#region "ChildComponent"
/// <summary>
/// Declares sitemap nodes as child components, linked back through their SitemapSubGroupId field.
/// </summary>
internal override List<KeyValuePair<ProductComponentType, string>> GetChildComponentTypes()
{
    List<KeyValuePair<ProductComponentType, string>> result = new List<KeyValuePair<ProductComponentType, string>>();
    AppendChildComponentType(result, ProductComponentType.SitemapNode, "SitemapSubGroupId");
    return result;
}
#endregion
#endregion
    #region midQueryMethod
    /// <summary>
    /// Restores the table and key names, which DataContractSerializer would otherwise leave unset
    /// because it skips constructors.
    /// </summary>
    [OnDeserializing]
    private void OnDeserializing(StreamingContext c)
    {
        BusinessObjectName = SitemapSubGroup.DatabaseTableName;
        PrimaryKeyName = SitemapSubGroup.DatabasePrimaryKeyName;
    }
    #endregion
        
        /// <summary>
        /// The default development form for the entity.
        /// </summary>
        public static PublishedDataForm FormDisplay {
            // A new form is built on each read, so changes to a returned form never reach later
            // reads. Fields fill positions 3 to 8 of one two-column General section, and inactive
            // is given by its literal column name.
            get {
                PublishedDataForm dataForm = new PublishedDataForm();
                PublishedDataFormSection generalSection = dataForm.AddSection("mainsection", "General", 1, SectionLayout.TwoColumns);
                generalSection.AddField(SitemapSubGroupProperties.Name, 3, "Name");
                generalSection.AddField("inactive", 4, "Inactive");
                generalSection.AddField(SitemapSubGroupProperties.SitemapGroupId, 5, "SitemapGroup Id");
                generalSection.AddField(SitemapSubGroupProperties.DisplayPosition, 6, "Display Position");
                generalSection.AddField(SitemapSubGroupProperties.TitleLocalizedStringId, 7, "Title Localized String Id");
                generalSection.AddField(SitemapSubGroupProperties.ImageName, 8, "Image Name");

                return dataForm;
            }
        }
    }

    /// <summary>
    /// Column names, joined-name aliases and maximum lengths for sitemap subgroups, usable for
    /// building queries or forms without an instance.
    /// </summary>
    public static class SitemapSubGroupProperties
    {
        public static readonly string DatabaseTableName = "sitemapsubgroup";
        public static readonly string DatabasePrimaryKeyName = "sitemapsubgroupid";
        public static readonly string PrimaryFieldName = "name";

        public static readonly string Name = "name";
        public static readonly string DisplayPosition = "displayposition";
        public static readonly string SitemapGroupId = "sitemapgroupid";
        public static readonly string TitleLocalizedStringId = "titlelocalizedstringid";
        public static readonly string ImageName = "imagename";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string PrivilegeId = "privilegeid";
        public static readonly string Visible = "visible";
        public static readonly string ValidForExport = "validforexport";


        /// <summary>
        /// Aliases under which RetrieveMultipleQuery returns the joined product, privilege and
        /// sitemap group names.
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string PrivilegeIdName = "privilegeid_cwname";
        public static readonly string SitemapGroupIdName = "sitemapgroupid_cwname";

        /// <summary>
        /// Character limits per column; the 100 for Name equals the limit that SitemapRecord
        /// enforces on its own Name.
        /// </summary>
        public static readonly int Name_MaxLength = 100;
        public static readonly int ImageName_MaxLength = 500;
        public static readonly int LegacyId_MaxLength = 100;
        public static readonly int PrivilegeIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        public static readonly int SitemapGroupIdName_MaxLength = 100;
    }
}
