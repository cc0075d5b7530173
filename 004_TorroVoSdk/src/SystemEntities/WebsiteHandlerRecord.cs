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
/// The table holding a list of available web handlers in the Content Management System                   
/// </summary>
[DataContract]
public class WebsiteHandlerRecord : BusinessData
{               
public WebsiteHandlerRecord()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

/// <summary>
/// Inactive is listed here but is not in GetFieldNames and has no property, so handler queries
/// never select it.
/// </summary>
public static class Fields
{
         public static readonly string Inactive = "inactive";
         public static readonly string IsSecure = "issecure";
         public static readonly string Name = "name";
         public static readonly string WebsiteId = "websiteid";
}

public const string DatabaseTableName = "websitehandler";
public const string DatabasePrimaryKeyName = "websitehandlerid";
public const string PrimaryFieldName = "name";

public static string[] GetFieldNames() {
      // This list has no audit columns, unlike the announcement and feedback lists. The default
      // queries below fetch exactly these four columns.
      return new string[] { "issecure", "name", "websitehandlerid", "websiteid" };
}

               /// <summary>
/// Whether the handler is secure.
/// </summary>
[IgnoreDataMember]
public bool ? IsSecure
{
     get { return GetFieldValue<bool ?>("issecure"); }
     set { this["issecure"] = value; }
}
               
               /// <summary>
/// The display name of the title of the handler
/// </summary>
[IgnoreDataMember]
public string Name
{
     get { return GetFieldValue<string>("name"); }
     set { this["name"] = value; }
}
               
               /// <summary>
/// Unique identifier for Web Site associated with Website Handler
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsiteId
{
     get { return GetGuidValue(Fields.WebsiteId); }
     set { this["websiteid"] = value; }
}
                                          
               /// <summary>
/// The display name of Web Site associated with Website Handler
/// </summary>
[IgnoreDataMember]
public string WebsiteIdName
{
     get { return GetReferenceFieldValueName("websiteid"); }
     set { SetReferenceFieldValueName("websiteid",value); }
}
/// <summary>
/// Retrieves the query for <see cref="WebsiteHandlerRecord"/>
/// </summary>
/// <param name="id">The Id of the WebsiteHandlerRecord</param>
/// <param name="includeDisplayNameData"></param>
/// <param name="fields">The fields to include in the query.  WebsiteHandlerRecord.GetFieldNames can be used to retrieve field names.</param>
/// <returns><see cref="DataQuery"/> Query to retrieve a single WebsiteHandlerRecord.</returns>
public static DataQuery RetriveByIdQuery(Guid id, Boolean includeDisplayNameData, params string[] fields)
{
    // The caller's fields are used as given. An empty array yields a query with no selected
    // columns besides whatever the query adds for the key.
    DataQuery query = new DataQuery(DatabaseTableName, fields);
    query.PrimaryKeyName = DatabasePrimaryKeyName;
    // An And filter holds the single primary key condition, so at most one record matches.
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
   // The override fills the field list with every default column, and it treats
   // includeFormattedData as the display-name flag.
   return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
}
public override DataQuery RetriveMultipleQuery()
{
   // There is no filter here, so the query returns every handler row, with no limit set in this
   // method.
   DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames());
   query.PrimaryKeyName = DatabasePrimaryKeyName;
   return query;
}
 
      }                  
}            
