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
/// The table holding a list of localized strings in the Content Management System                   
/// </summary>
[DataContract]
public class WebsiteLocalizedStringRecord : BusinessData
{               
public WebsiteLocalizedStringRecord()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

/// <summary>
/// Inactive again has no matching column in GetFieldNames or any property.
/// </summary>
public static class Fields
{
         public static readonly string Inactive = "inactive";
         public static readonly string Name = "name";
         public static readonly string SimpleText = "simpletext";
         public static readonly string TranslationsJson = "translationsjson";
         public static readonly string WebsiteId = "websiteid";
}

public const string DatabaseTableName = "websitelocalizedstring";
public const string DatabasePrimaryKeyName = "websitelocalizedstringid";
public const string PrimaryFieldName = "name";

public static string[] GetFieldNames() {
      // translationsjson is fetched as raw text, and parsing it is left to callers.
      return new string[] { "name", "simpletext", "translationsjson", "websiteid", "websitelocalizedstringid" };
}

               /// <summary>
/// The name of the record.
/// </summary>
[IgnoreDataMember]
public string Name
{
     get { return GetFieldValue<string>("name"); }
     set { this["name"] = value; }
}
               
               /// <summary>
/// Served as the default fallback text for a localized string found on the website.
/// </summary>
[IgnoreDataMember]
public string SimpleText
{
     // SimpleText is the fallback when no translation applies, so it should be filled even when
     // translations exist.
     get { return GetFieldValue<string>("simpletext"); }
     set { this["simpletext"] = value; }
}
               
               /// <summary>
/// A serialized json value served as the localized string for end users.
/// </summary>
[IgnoreDataMember]
public string TranslationsJson
{
     get { return GetFieldValue<string>("translationsjson"); }
     set { this["translationsjson"] = value; }
}
               
               /// <summary>
/// Unique identifier for Web Site associated with Website Localized String.
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsiteId
{
     get { return GetGuidValue(Fields.WebsiteId); }
     set { this["websiteid"] = value; }
}
                                          
               /// <summary>
/// The display name of Web Site associated with Website Localized String.
/// </summary>
[IgnoreDataMember]
public string WebsiteIdName
{
     get { return GetReferenceFieldValueName("websiteid"); }
     set { SetReferenceFieldValueName("websiteid",value); }
}
/// <summary>
/// Retrieves the query for <see cref="WebsiteLocalizedStringRecord"/>
/// </summary>
/// <param name="id">The Id of the WebsiteLocalizedStringRecord</param>
/// <param name="includeDisplayNameData"></param>
/// <param name="fields">The fields to include in the query.  WebsiteLocalizedStringRecord.GetFieldNames can be used to retrieve field names.</param>
/// <returns><see cref="DataQuery"/> Query to retrieve a single WebsiteLocalizedStringRecord.</returns>
public static DataQuery RetriveByIdQuery(Guid id, Boolean includeDisplayNameData, params string[] fields)
{
    // Only the requested columns are selected. Passing GetFieldNames() gives the full default set.
    DataQuery query = new DataQuery(DatabaseTableName, fields);
    query.PrimaryKeyName = DatabasePrimaryKeyName;
    query.Filter = new DataFilter(Enums.LogicalOperator.And);
    query.IncludeDisplayNameData = includeDisplayNameData;
    // The condition compares the primary key to id, and a Guid.Empty id simply matches nothing.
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
   // The flag passed in controls whether display names of references, such as the website, come
   // back.
   return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
}
public override DataQuery RetriveMultipleQuery()
{
   // The query has no filter, so all localized strings for all websites are returned.
   DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames());
   query.PrimaryKeyName = DatabasePrimaryKeyName;
   return query;
}
 
      }                  
}            
