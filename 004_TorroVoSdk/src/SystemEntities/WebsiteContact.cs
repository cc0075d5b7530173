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
/// Website contact allows the user to select a main contact in case of redirection.                   
/// </summary>
[DataContract]
public class WebsiteContact : BusinessData
{               
public WebsiteContact()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

/// <summary>
/// As with feedback, Inactive is a field constant without a column in GetFieldNames, so it is not
/// part of the default selection.
/// </summary>
public static class Fields
{
         public static readonly string EmailAddress = "emailaddress";
         public static readonly string Inactive = "inactive";
         public static readonly string Message = "message";
         public static readonly string Name = "name";
         public static readonly string Subject = "subject";
         public static readonly string WebsiteId = "websiteid";
         public static readonly string WebsitePointOfContactId = "websitepointofcontactid";
}

public const string DatabaseTableName = "websitecontact";
public const string DatabasePrimaryKeyName = "websitecontactid";
public const string PrimaryFieldName = "name";

public static string[] GetFieldNames() {
      // The list mixes audit, ownership and content columns. Any new column must be added here as
      // well as in Fields for it to be fetched by default.
      return new string[] { "createdby", "createdon", "emailaddress", "inactive", "message", "modifiedby", "modifiedon", "name", "ownerid", "owningbusinessunitid", "subject", "websitecontactid", "websiteid", "websitepointofcontactid" };
}

               /// <summary>
/// The Email Address of Web Site Contact.
/// </summary>
[IgnoreDataMember]
public string EmailAddress
{
     get { return GetFieldValue<string>("emailaddress"); }
     set { this["emailaddress"] = value; }
}
               
               /// <summary>
/// Web Site Contact that are inactive or past their effective end date
/// </summary>
[IgnoreDataMember]
public bool ? Inactive
{
     get { return GetFieldValue<bool ?>("inactive"); }
     set { this["inactive"] = value; }
}
               
               /// <summary>
/// The message of Web Site Contact.
/// </summary>
[IgnoreDataMember]
public string Message
{
     get { return GetFieldValue<string>("message"); }
     set { this["message"] = value; }
}
               
               /// <summary>
/// The display name of Web Site Contact.
/// </summary>
[IgnoreDataMember]
public string Name
{
     get { return GetFieldValue<string>("name"); }
     set { this["name"] = value; }
}
               
               /// <summary>
/// The subject of Web Site Contact.
/// </summary>
[IgnoreDataMember]
public string Subject
{
     get { return GetFieldValue<string>("subject"); }
     set { this["subject"] = value; }
}
               
               /// <summary>
/// Unique identifier for Web Site associated with Web Site Contact.
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsiteId
{
     get { return GetGuidValue(Fields.WebsiteId); }
     set { this["websiteid"] = value; }
}
               
               /// <summary>
/// Website Point Of Contact associated with Web Site Contact.
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsitePointOfContactId
{
     // The point-of-contact reference stores only the Guid. Its label comes from
     // WebsitePointOfContactIdName through the same column key.
     get { return GetGuidValue(Fields.WebsitePointOfContactId); }
     set { this["websitepointofcontactid"] = value; }
}
                              
                              
               /// <summary>
/// The display name of Web Site associated with Web Site Contact.
/// </summary>
[IgnoreDataMember]
public string WebsiteIdName
{
     get { return GetReferenceFieldValueName("websiteid"); }
     set { SetReferenceFieldValueName("websiteid",value); }
}
               
               /// <summary>
/// The Website Point of Contact associated with Web Site Contact.
/// </summary>
[IgnoreDataMember]
public string WebsitePointOfContactIdName
{
     get { return GetReferenceFieldValueName("websitepointofcontactid"); }
     set { SetReferenceFieldValueName("websitepointofcontactid",value); }
}
 
      }                  
}            
