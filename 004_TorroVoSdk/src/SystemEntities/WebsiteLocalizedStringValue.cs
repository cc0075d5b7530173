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
public class WebsiteLocalizedStringValue : BusinessData
{               
/// <summary>
/// Each value row ties one language to one localized string through languageid and
/// localizedstringid.
/// </summary>
public WebsiteLocalizedStringValue()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

public static class Fields
{
         public static readonly string Inactive = "inactive";
         public static readonly string LanguageId = "languageid";
         public static readonly string LocalizedStringId = "localizedstringid";
         public static readonly string SimpleText = "simpletext";
}

public const string DatabaseTableName = "websitelocalizedstringvalue";
/// <summary>
/// Unlike the other records, there is no PrimaryFieldName constant here.
/// </summary>
public const string DatabasePrimaryKeyName = "websitelocalizedstringvalueid";

public static string[] GetFieldNames() {
      // inactive is not selected by default, even though Fields lists it.
      return new string[] { "languageid", "localizedstringid", "simpletext", "websitelocalizedstringvalueid" };
}

               /// <summary>
/// The language of the localized string value.
/// </summary>
[IgnoreDataMember]
public System.Guid ? LanguageId
{
     get { return GetGuidValue(Fields.LanguageId); }
     set { this["languageid"] = value; }
}
               
               /// <summary>
/// Unique identifier for Website Localized String associated with Website Localized String Value.
/// </summary>
[IgnoreDataMember]
public System.Guid ? LocalizedStringId
{
     // This is the parent WebsiteLocalizedStringRecord key. Values are found by filtering on this
     // column.
     get { return GetGuidValue(Fields.LocalizedStringId); }
     set { this["localizedstringid"] = value; }
}
               
               /// <summary>
/// The default simple text value for the localized string.
/// </summary>
[IgnoreDataMember]
public string SimpleText
{
     get { return GetFieldValue<string>("simpletext"); }
     set { this["simpletext"] = value; }
}
                              
               /// <summary>
/// The display name of language of the localized string value.
/// </summary>
[IgnoreDataMember]
public string LanguageIdName
{
     get { return GetReferenceFieldValueName("languageid"); }
     set { SetReferenceFieldValueName("languageid",value); }
}
               
               /// <summary>
/// The display name of Website Localized String associated with Website Localized String Value.
/// </summary>
[IgnoreDataMember]
public string LocalizedStringIdName
{
     get { return GetReferenceFieldValueName("localizedstringid"); }
     set { SetReferenceFieldValueName("localizedstringid",value); }
}
/// <summary>
/// Retrieves the query for <see cref="WebsiteLocalizedStringValue"/>
/// </summary>
/// <param name="id">The Id of the WebsiteLocalizedStringValue</param>
/// <param name="includeDisplayNameData"></param>
/// <param name="fields">The fields to include in the query.  WebsiteLocalizedStringValue.GetFieldNames can be used to retrieve field names.</param>
/// <returns><see cref="DataQuery"/> Query to retrieve a single WebsiteLocalizedStringValue.</returns>
public static DataQuery RetriveByIdQuery(Guid id, Boolean includeDisplayNameData, params string[] fields)
{
    // The query returns only the listed columns, and the key condition is added below.
    DataQuery query = new DataQuery(DatabaseTableName, fields);
    query.PrimaryKeyName = DatabasePrimaryKeyName;
    // The And filter keeps the key condition on its own, so adding conditions later narrows the
    // match and does not widen it.
    query.Filter = new DataFilter(Enums.LogicalOperator.And);
    query.IncludeDisplayNameData = includeDisplayNameData;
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
   // This delegates with every default column so the override and the static form stay in step.
   return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
}
public override DataQuery RetriveMultipleQuery()
{
   // The multiple query has no language or string filter, so callers must add one to limit the
   // results.
   DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames());
   query.PrimaryKeyName = DatabasePrimaryKeyName;
   return query;
}
 
      }                  
}            
