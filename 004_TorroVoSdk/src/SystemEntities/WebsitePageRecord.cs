using System;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;


namespace TorroVo.Sdk.SystemEntities
{
/// <summary>                   
/// Website Page                   
/// </summary>
[DataContract]
public class WebsitePageRecord : BusinessData
{               
public WebsitePageRecord()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

/// <summary>
/// Inactive is listed but not fetched by GetFieldNames and has no property.
/// </summary>
public static class Fields
{
         public static readonly string DisplayHeaderTitle = "displayheadertitle";
         public static readonly string FilesJson = "filesjson";
         public static readonly string HeaderTextId = "headertextid";
         public static readonly string Inactive = "inactive";
         public static readonly string IsSecure = "issecure";
         public static readonly string LayoutJson = "layoutjson";
         public static readonly string Name = "name";
         public static readonly string ParentPageId = "parentpageid";
         public static readonly string SitemapOrBreadCrumbTextId = "sitemaporbreadcrumbtextid";
         public static readonly string WebsiteId = "websiteid";
         /// <summary>
         /// WidgetScriptFiles and WidgetStyleSheets are plain strings. The stylesheets comment
         /// describes them as ";"-separated, for example "a.css;b.css" for two files.
         /// </summary>
         public static readonly string WidgetScriptFiles = "widgetscriptfiles";
         public static readonly string WidgetStyleSheets = "widgetstylesheets";
}

public const string DatabaseTableName = "websitepage";
public const string DatabasePrimaryKeyName = "websitepageid";
public const string PrimaryFieldName = "name";

public static string[] GetFieldNames() {
      // Layout and files are stored as JSON text, and the header and sitemap texts are
      // localized-string references.
      return new string[] { "displayheadertitle", "filesjson", "headertextid", "issecure", "layoutjson", "name", "parentpageid", "sitemaporbreadcrumbtextid", "websiteid", "websitepageid", "widgetscriptfiles", "widgetstylesheets" };
}

               /// <summary>
/// When a check has a checkmark, the page title will be displayed on the Content Management
/// System. Otherwise, it will be hidden.
/// </summary>
[IgnoreDataMember]
public bool ? DisplayHeaderTitle
{
     get { return GetFieldValue<bool ?>("displayheadertitle"); }
     set { this["displayheadertitle"] = value; }
}
               
               /// <summary>
/// Serialized JSON of attached files
/// </summary>
[IgnoreDataMember]
public string FilesJson
{
     get { return GetFieldValue<string>("filesjson"); }
     set { this["filesjson"] = value; }
}
               
               /// <summary>
/// The Localized String that specifies the header text of the page. It includes the list of
/// languages in which the header text appears, and the specific header text that will be shown
/// according to the user selection.
/// </summary>
[IgnoreDataMember]
public System.Guid ? HeaderTextId
{
     // This points to a WebsiteLocalizedStringRecord whose value rows hold the per-language header
     // text.
     get { return GetGuidValue(Fields.HeaderTextId); }
     set { this["headertextid"] = value; }
}
               
               /// <summary>
/// When ticked, the page will be accessible to logged-in users only, they are intended to be
/// shown only to authorized users, and should not be indexed or crawled by search engines.
/// </summary>
[IgnoreDataMember]
public bool ? IsSecure
{
     get { return GetFieldValue<bool ?>("issecure"); }
     set { this["issecure"] = value; }
}
               
               /// <summary>
/// Details about the webpage layout, converted to a serialized JSON string for display
/// </summary>
[IgnoreDataMember]
public string LayoutJson
{
     get { return GetFieldValue<string>("layoutjson"); }
     set { this["layoutjson"] = value; }
}
               
               /// <summary>
/// Unique identification string for the webpage
/// </summary>
[IgnoreDataMember]
public string Name
{
     get { return GetFieldValue<string>("name"); }
     set { this["name"] = value; }
}
               
               /// <summary>
/// The page under which a webpage is linked
/// </summary>
[IgnoreDataMember]
public System.Guid ? ParentPageId
{
     // The parent is another page in this same table, which is how pages form a tree.
     get { return GetGuidValue(Fields.ParentPageId); }
     set { this["parentpageid"] = value; }
}
               
               /// <summary>
/// The Localized String that specifies the SiteMap/Breadcrumb text of the page. It
/// includes the list of languages in which the sitemap/breadcrumb text appears, and the
/// specific sitemap/breadcrumb text that will be shown according to the user selection.
/// </summary>
[IgnoreDataMember]
public System.Guid ? SitemapOrBreadCrumbTextId
{
     get { return GetGuidValue(Fields.SitemapOrBreadCrumbTextId); }
     set { this["sitemaporbreadcrumbtextid"] = value; }
}
               
               /// <summary>
/// Unique identifier for Website associated with Website Page.
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsiteId
{
     get { return GetGuidValue(Fields.WebsiteId); }
     set { this["websiteid"] = value; }
}
               
               /// <summary>
/// Widget Scripts to be embedded at the bottom of the page
/// </summary>
[IgnoreDataMember]
public string WidgetScriptFiles
{
     get { return GetFieldValue<string>("widgetscriptfiles"); }
     set { this["widgetscriptfiles"] = value; }
}
               
               /// <summary>
/// Widget Stylesheet files separated by ";" and are to be embedded in the head element of
/// the page
/// </summary>
[IgnoreDataMember]
public string WidgetStyleSheets
{
     get { return GetFieldValue<string>("widgetstylesheets"); }
     set { this["widgetstylesheets"] = value; }
}
                                                           
               /// <summary>
/// The display name of Header Text associated with Website Page.
/// </summary>
[IgnoreDataMember]
public string HeaderTextIdName
{
     get { return GetReferenceFieldValueName("headertextid"); }
     set { SetReferenceFieldValueName("headertextid",value); }
}
               
               /// <summary>
/// The display name of Parent Page associated with Website Page.
/// </summary>
[IgnoreDataMember]
public string ParentPageIdName
{
     get { return GetReferenceFieldValueName("parentpageid"); }
     set { SetReferenceFieldValueName("parentpageid",value); }
}
               
               /// <summary>
/// The display name of SiteMap/Breadcrumb associated with Website Page.
/// </summary>
[IgnoreDataMember]
public string SitemapOrBreadCrumbTextIdName
{
     get { return GetReferenceFieldValueName("sitemaporbreadcrumbtextid"); }
     set { SetReferenceFieldValueName("sitemaporbreadcrumbtextid",value); }
}
               
               /// <summary>
/// The display name of Web Site associated with Website Page.
/// </summary>
[IgnoreDataMember]
public string WebsiteIdName
{
     get { return GetReferenceFieldValueName("websiteid"); }
     set { SetReferenceFieldValueName("websiteid",value); }
}
/// <summary>
/// Retrieves the query for <see cref="WebsitePageRecord"/>
/// </summary>
/// <param name="id">The Id of the WebsitePageRecord</param>
/// <param name="includeDisplayNameData"></param>
/// <param name="fields">The fields to include in the query.  WebsitePageRecord.GetFieldNames can be used to retrieve field names.</param>
/// <returns><see cref="DataQuery"/> Query to retrieve a single WebsitePageRecord.</returns>
public static DataQuery RetriveByIdQuery(Guid id, Boolean includeDisplayNameData, params string[] fields)
{
    // The caller's fields are taken as given. Use GetFieldNames() for the full default column set.
    DataQuery query = new DataQuery(DatabaseTableName, fields);
    query.PrimaryKeyName = DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);
    query.IncludeDisplayNameData = includeDisplayNameData;
    // The page is matched by primary key only, so the query selects one record or none.
    query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal , id);
    return query;
}
/// <remarks>
/// To get the responseData and Key Value pair fields as well. The caller need to pass the value for <i>includeFormattedData</i>
/// as true, Then the response will contain their respective values formatted as properties with Key Value pair.
/// </remarks>
/// <param name="id"></param>
/// <param name="includeFormattedData"></param>
/// <returns></returns>
/// <seealso cref="DataQuery"/>
public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
{
   // Passing true also returns the names of referenced records such as the parent page and header
   // text.
   return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
}
public override DataQuery RetriveMultipleQuery()
{
   // There is no filter, so every page of every website is returned unless a filter is added
   // afterwards.
   DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames());
   query.PrimaryKeyName = DatabasePrimaryKeyName;
   return query;
}
 
      }                  
}            
