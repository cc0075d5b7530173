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
/// Website Message                   
/// </summary>
[DataContract]
public class WebsiteMessage : BusinessData
{               
public WebsiteMessage()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

/// <summary>
/// fromid, toid and regardingid are multi-table lookups. Each stores a Guid plus a separate display
/// name and table name.
/// </summary>
public static class Fields
{
         public static readonly string FromId = "fromid";
         public static readonly string Inactive = "inactive";
         public static readonly string Message = "message";
         public static readonly string Name = "name";
         public static readonly string Read = "read";
         public static readonly string RegardingId = "regardingid";
         public static readonly string ToId = "toid";
}

public const string DatabaseTableName = "websitemessage";
public const string DatabasePrimaryKeyName = "websitemessageid";
public const string PrimaryFieldName = "name";

public static string[] GetFieldNames() {
      // The name and table-name companions, such as fromidname and fromidtablename, are requested
      // as their own columns so the lookup labels come back with the record.
      return new string[] { "createdby", "createdon", "fromid", "fromidname", "fromidtablename", "inactive", "message", "modifiedby", "modifiedon", "name", "ownerid", "owningbusinessunitid", "read", "regardingid", "regardingidname", "regardingidtablename", "toid", "toidname", "toidtablename", "websitemessageid" };
}

               /// <summary>
/// Unique identifier for Party associated with Website Message
/// </summary>
[IgnoreDataMember]
public System.Guid ? FromId
{
     get { return GetGuidValue(Fields.FromId); }
     set { this["fromid"] = value; }
}
               
               /// <summary>
/// Mobile Website Messages that are inactive or past their effective end date
/// </summary>
[IgnoreDataMember]
public bool ? Inactive
{
     get { return GetFieldValue<bool ?>("inactive"); }
     set { this["inactive"] = value; }
}
               
               /// <summary>
/// The Message for Mobile Website
/// </summary>
[IgnoreDataMember]
public string Message
{
     get { return GetFieldValue<string>("message"); }
     set { this["message"] = value; }
}
               
               /// <summary>
/// The display name of Mobile Website
/// </summary>
[IgnoreDataMember]
public string Name
{
     get { return GetFieldValue<string>("name"); }
     set { this["name"] = value; }
}
               
               /// <summary>
/// Information about whether the message has been read
/// </summary>
[IgnoreDataMember]
public bool ? Read
{
     get { return GetFieldValue<bool ?>("read"); }
     set { this["read"] = value; }
}
               
               /// <summary>
/// Unique identifier for entity instance
/// </summary>
[IgnoreDataMember]
public System.Guid ? RegardingId
{
     get { return GetGuidValue(Fields.RegardingId); }
     set { this["regardingid"] = value; }
}
               
               /// <summary>
/// Unique identifier for Party associated with Website Message
/// </summary>
[IgnoreDataMember]
public System.Guid ? ToId
{
     get { return GetGuidValue(Fields.ToId); }
     set { this["toid"] = value; }
}
                              
               /// <summary>
/// The display name of Party associated with Website Message
/// </summary>
[IgnoreDataMember]
public string FromIdName
{
     // The display name is read through the multilookup accessors, not GetReferenceFieldValueName,
     // because the target table varies per row.
     get { return GetMultilookupDisplayValue("fromid"); }
     set { SetMultilookupDisplayValue("fromid",value); }
}
               
               /// <summary>
/// The type name of the linked business object of the From of the Website Message record.
/// </summary>
[IgnoreDataMember]
public string FromIdTableName
{
     // The table name identifies which kind of record FromId points to. A Guid without it cannot
     // be resolved.
     get { return GetMultilookupBusinessObjectName("fromid"); }
     set { SetMultilookupBusinessObjectName("fromid",value); }
}
               
               /// <summary>
/// The display name of Regarding
/// </summary>
[IgnoreDataMember]
public string RegardingIdName
{
     get { return GetMultilookupDisplayValue("regardingid"); }
     set { SetMultilookupDisplayValue("regardingid",value); }
}
               
               /// <summary>
/// The type name of the linked business object of the Regarding of the Website Message record.
/// </summary>
[IgnoreDataMember]
public string RegardingIdTableName
{
     // Setting RegardingId without RegardingIdTableName leaves the target type unknown.
     get { return GetMultilookupBusinessObjectName("regardingid"); }
     set { SetMultilookupBusinessObjectName("regardingid",value); }
}
               
               /// <summary>
/// The display name of Party associated with Website Message
/// </summary>
[IgnoreDataMember]
public string ToIdName
{
     get { return GetMultilookupDisplayValue("toid"); }
     set { SetMultilookupDisplayValue("toid",value); }
}
               
               /// <summary>
/// The type name of the linked business object of the To of the Website Message record.
/// </summary>
[IgnoreDataMember]
public string ToIdTableName
{
     get { return GetMultilookupBusinessObjectName("toid"); }
     set { SetMultilookupBusinessObjectName("toid",value); }
}
 
      }                  
}            
