/*
 * Maps the sitemap table onto a dictionary-backed business record. Each typed property reads and
 * writes a column through the base class indexer and getters, and the HasChanged and OldValue
 * companions expose the base change tracking for that same column. The query builders turn the
 * field lists into DataQuery objects and can left-join the product table, so the originating
 * product's name comes back under the originatingproductid_cwname alias. ValidateForCreate and
 * ValidateForUpdate apply the required-field and length rules before a save. The deserialization
 * hook restores the table and key names that the constructor normally sets.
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
    public class SitemapRecord : BusinessData
    {

#region "Class and Table Property Mappings"

public const string DatabaseTableName = "sitemap";
public const string DatabasePrimaryKeyName = "sitemapid";

/// <summary>
/// Columns that the default queries select: the key plus the business columns, without the audit or
/// import-sequence columns.
/// </summary>
private string[] GetFields()
{
    return new string[] 
    {   "sitemapid",
        "inactive",
        "name",
        "originatingproductid",
        "validforexport" };
}

/// <summary>
/// Full column list, which adds the created/modified audit columns, legacyid and the import
/// sequences; it is used for formatted single-row reads and for the request-driven listing.
/// </summary>
private string[] GetAllFields()
{
    return new string[] 
    {   "createdby",
        "createdon",
        "importcreatesequence",
        "importupdatesequence",
        "inactive",
        "legacyid",
        "modifiedby",
        "modifiedon",
        "name",
        "originatingproductid",
        "sitemapid",
        "validforexport" };
}

/// <summary>
/// Passes the table and key column names to the base, so the indexer and change tracking resolve
/// against the sitemap table.
/// </summary>
public SitemapRecord() : base("sitemap","sitemapid")
{
}
#endregion

#region "Internal Properties"

[IgnoreDataMember]
public string Name
{
    get { return GetFieldValue<string>("name"); }
    set { this["name"] = value; }
}

[IgnoreDataMember]
public bool? ValidForExport
{
    get { return GetFieldValue<bool?>("validforexport"); }
    set { this["validforexport"] = value; }
}
[IgnoreDataMember]
public Guid? OriginatingProductId
{
    // Guid columns go through the base's Guid-specific getter rather than GetFieldValue; the
    // old-value property does the same with GetPreviousGuidValue.
    get { return GetGuidValue("originatingproductid"); }
    set { this["originatingproductid"] = value; }
}

[IgnoreDataMember]
public bool? Inactive
{
    get { return GetFieldValue<bool?>("inactive"); }
    set { this["inactive"] = value; }
}

/// <summary>
/// The groupsjson, subgroupsjson and nodesjson columns appear in neither GetFields nor
/// GetAllFields, so the queries built here never select them.
/// </summary>
[XmlIgnore]
[IgnoreDataMember]
public string GroupsJson
{
    get { return GetFieldValue<string>("groupsjson"); }
    set { this["groupsjson"] = value; }
}

[XmlIgnore]
[IgnoreDataMember]
public string SubGroupsJson
{
    get { return GetFieldValue<string>("subgroupsjson"); }
    set { this["subgroupsjson"] = value; }
}

[XmlIgnore]
[IgnoreDataMember]
public string NodesJson
{
    get { return GetFieldValue<string>("nodesjson"); }
    set { this["nodesjson"] = value; }
}
[XmlIgnore]
public bool NameHasChanged { get {return HasChanged("name"); }}
[XmlIgnore]
public bool ValidForExportHasChanged { get {return HasChanged("validforexport"); }}
[XmlIgnore]
public bool OriginatingProductIdHasChanged { get {return HasChanged("originatingproductid"); }}
[XmlIgnore]
public bool InactiveHasChanged { get {return HasChanged("inactive"); }}
[XmlIgnore]
public bool GroupsJsonHasChanged { get {return HasChanged("groupsjson"); }}
[XmlIgnore]
public bool SubGroupsJsonHasChanged { get {return HasChanged("subgroupsjson"); }}
[XmlIgnore]
public bool NodesJsonHasChanged { get {return HasChanged("nodesjson"); }}

[XmlIgnore]
public string NameOldValue { get { return GetPreviousFieldValue<string>("name"); } }
[XmlIgnore]
public bool? ValidForExportOldValue { get { return GetPreviousFieldValue<bool?>("validforexport"); } }
[XmlIgnore]
public Guid? OriginatingProductIdOldValue { get { return GetPreviousGuidValue("originatingproductid"); } }
[XmlIgnore]
public bool? InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }
[XmlIgnore]
public string GroupsJsonOldValue { get { return GetPreviousFieldValue<string>("groupsjson"); } }
[XmlIgnore]
public string SubGroupsJsonOldValue { get { return GetPreviousFieldValue<string>("subgroupsjson"); } }
[XmlIgnore]
public string NodesJsonOldValue { get { return GetPreviousFieldValue<string>("nodesjson"); } }
/// <summary>
/// XmlSerializer finds ShouldSerialize methods by the property name; returning false for a null
/// value leaves the element out of the XML instead of writing an empty nullable.
/// </summary>
public bool ShouldSerializeValidForExport()
{
    return ValidForExport.HasValue;
}
public bool ShouldSerializeOriginatingProductId()
{
    return OriginatingProductId.HasValue;
}
public bool ShouldSerializeInactive()
{
    return Inactive.HasValue;
}
#endregion

#region "Text Properties"
/// <summary>
/// Display name of the referenced product, kept apart from the Guid column; the retrieve queries
/// select it under the originatingproductid_cwname alias when formatted data is requested.
/// </summary>
[XmlIgnore]
[IgnoreDataMember]
public string OriginatingProductIdName
{ 
    get { return GetReferenceFieldValueName("originatingproductid"); }
    set { SetReferenceFieldValueName("originatingproductid", value); }
}
[XmlIgnore]
public bool OriginatingProductIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("originatingproductid"); } }
[XmlIgnore]
public string OriginatingProductIdNameOldValue { get { return GetPreviousReferenceFieldValueName("originatingproductid"); } } 


#endregion
#region "Retrieve Queries"
/// <summary>
/// Builds a single-row query by primary key. With includeFormattedData it widens to all columns and
/// left-joins product under the alias productoriginatingproductid, so a sitemap with no product
/// still returns and only its joined name is empty.
/// </summary>
public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
{
    DataQuery query = new DataQuery(SitemapRecord.DatabaseTableName, GetFields());
    query.PrimaryKeyName = SitemapRecord.DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);
    if (includeFormattedData)
    {
        query.AddThisTableFields(GetAllFields());
            query.Fields.Add(new DataField("name","productoriginatingproductid","originatingproductid_cwname"));
        query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid",false);
    }

	// The id equality is the only condition, so at most one row, the one with that key, matches.
	query.AddThisTableCondition(SitemapRecord.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id, null);
    return query;
}

/// <summary>
/// Has no condition and no order, so it returns every sitemap row over the default columns.
/// </summary>
public override DataQuery RetriveMultipleQuery()
{
    DataQuery query = new DataQuery(SitemapRecord.DatabaseTableName, GetFields());
    query.PrimaryKeyName = SitemapRecord.DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);

    return query;
}

internal override DataQuery RetrieveMultipleQuery(Sdk.ServiceRequest.RetrieveMultipleRequest request)
{
    DataQuery query = new DataQuery(SitemapRecord.DatabaseTableName, GetAllFields());
    query.PrimaryKeyName = SitemapRecord.DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);

    if (request.IncludeFormattedData.GetValueOrDefault())
    {
        query.Fields.Add(new DataField("name","productoriginatingproductid","originatingproductid_cwname"));
        query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid",false);
    }
    // Orders by name by default; this order is cleared and replaced when the request supplies
    // SortOptions.
    query.AddThisTableOrder("name", LorvoVia.Foundation.Enums.SortOrder.Ascending);
    if (request.UsePaging)
    {
        // Nullable .Value throws InvalidOperationException if UsePaging is set without PageNumber
        // or RecordsPerPage.
        query.PageNumber = request.PageNumber.Value;
        query.RecordsPerPage = request.RecordsPerPage.Value;
    }

    if (request.SortOptions != null && request.SortOptions.Count > 0)
    {
        query.Orders.Clear();

        query.Orders.AddRange(request.SortOptions);
    }
    // The primary key is appended last in every case as a tiebreaker. For example, two sitemaps
    // both named Main keep the same relative order from page to page.
    query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

    if (StringExtension.IsNotEmpty(request.SearchBy))
    {
        // The search term goes into a nested Or group inside the top-level And filter, as a Like
        // match on Name.
        var filter = query.Filter.AddFilter(LogicalOperator.Or);
        filter.AddCondition(query.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.Like, request.SearchBy, null);
    }

    return query;
}
#endregion

#region "Validations"
void ValidateMaxLength()
{
    // A Name longer than 100 characters raises a validation error through ParameterHandler.
    ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 100);
}
#endregion

#region midQueryMethod
/// <summary>
/// DataContractSerializer creates instances without running constructors, so the table and key
/// names the constructor would pass to the base are set here before members are read.
/// </summary>
[OnDeserializing]
private void OnDeserializing(StreamingContext c)
{
    BusinessObjectName = SitemapRecord.DatabaseTableName;
    PrimaryKeyName = SitemapRecord.DatabasePrimaryKeyName;
}
#endregion
/// <summary>
/// Base rules run first. A create then needs a non-empty Name and a non-null Inactive, and a Name
/// of at most 100 characters.
/// </summary>
internal override void ValidateForCreate()
{
    base.ValidateForCreate();
    ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
    ParameterHandler.ThrowIfNull(Inactive, "Inactive", "Validation");
    ValidateMaxLength();
}
/// <summary>
/// Name and Inactive are checked only when they changed, so an update that leaves them untouched
/// skips those checks; the length check on Name runs every time.
/// </summary>
internal override void ValidateForUpdate()
{
    base.ValidateForUpdate();
    if (NameHasChanged)
    {
        ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
    }
    if (InactiveHasChanged)
    {
        ParameterHandler.ThrowIfNull(Inactive, "Inactive", "Validation");
    }
    ValidateMaxLength();
}

    }
}
