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
/// Website Feedback                   
/// </summary>
[DataContract]
public class WebsiteFeedback : BusinessData
{               
public WebsiteFeedback()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

/// <summary>
/// Inactive is declared here but has no entry in GetFieldNames below, so a query built from that
/// list does not return it.
/// </summary>
public static class Fields
{
         public static readonly string Email = "email";
         public static readonly string Inactive = "inactive";
         public static readonly string Message = "message";
         public static readonly string Name = "name";
         public static readonly string WebsiteFeedbackTypeId = "websitefeedbacktypeid";
         public static readonly string WebsiteId = "websiteid";
}

public const string DatabaseTableName = "websitefeedback";
public const string DatabasePrimaryKeyName = "websitefeedbackid";
public const string PrimaryFieldName = "name";

public static string[] GetFieldNames() {
      // Ownership columns ownerid and owningbusinessunitid are fetched but have no typed property
      // on this class.
      return new string[] { "createdby", "createdon", "email", "inactive", "message", "modifiedby", "modifiedon", "name", "ownerid", "owningbusinessunitid", "validforexport", "websitefeedbackid", "websitefeedbacktypeid", "websiteid" };
}

               /// <summary>
/// The Email associated with website Message
/// </summary>
[IgnoreDataMember]
public string Email
{
     get { return GetFieldValue<string>("email"); }
     set { this["email"] = value; }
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
/// Unique identifier for Website Feedback Type associated with Website Feedback
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsiteFeedbackTypeId
{
     // A null result means no feedback type is linked. The matching name is read separately
     // through WebsiteFeedbackTypeIdName.
     get { return GetGuidValue(Fields.WebsiteFeedbackTypeId); }
     set { this["websitefeedbacktypeid"] = value; }
}
               
               /// <summary>
/// Unique identifier for Web Site associated with Website Feedback
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsiteId
{
     get { return GetGuidValue(Fields.WebsiteId); }
     set { this["websiteid"] = value; }
}
                                             
                                             
               /// <summary>
/// The display name of Website Feedback Type associated with Website Feedback
/// </summary>
[IgnoreDataMember]
public string WebsiteFeedbackTypeIdName
{
     get { return GetReferenceFieldValueName("websitefeedbacktypeid"); }
     set { SetReferenceFieldValueName("websitefeedbacktypeid",value); }
}
               
               /// <summary>
/// The display name of Web Site associated with Website Feedback
/// </summary>
[IgnoreDataMember]
public string WebsiteIdName
{
     get { return GetReferenceFieldValueName("websiteid"); }
     set { SetReferenceFieldValueName("websiteid",value); }
}
 
      }                  
}            
