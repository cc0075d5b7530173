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
/// Introduced in version 24.06, the Website Announcement table manages the announcement the Content Management System will show on the website                   
/// </summary>
[DataContract]
public class WebsiteAnnouncement : BusinessData
{               
/// <summary>
/// The table and key names passed to the base constructor are the constants below, so renaming
/// either constant changes which stored table and key this record is bound to.
/// </summary>
public WebsiteAnnouncement()
        : base(DatabaseTableName, DatabasePrimaryKeyName)
{
}

/// <summary>
/// These are the stored column names, which differ in case from the property names. ExpiresOn maps
/// to "expireson", for example. Queries and lookups must use these strings and not the property
/// names.
/// </summary>
public static class Fields
{
         public static readonly string Contents = "contents";
         public static readonly string ExpiresOn = "expireson";
         public static readonly string Inactive = "inactive";
         public static readonly string LanguageId = "languageid";
         /// <summary>
         /// The lower-case member name matches the property of the same name, so the two must be
         /// renamed together.
         /// </summary>
         public static readonly string name = "name";
         public static readonly string PublishedOn = "publishedon";
         public static readonly string Statusid = "statusid";
         public static readonly string WebsiteId = "websiteid";
}

public const string DatabaseTableName = "websiteannouncement";
public const string DatabasePrimaryKeyName = "websiteannouncementid";
public const string PrimaryFieldName = "name";

/// <summary>
/// The list includes audit columns such as createdby, createdon, modifiedby and modifiedon that
/// have no property here. It also leaves out "inactive"'s neighbours only where they are not
/// stored. A new array is returned on each call, so callers may change it without side effects.
/// </summary>
public static string[] GetFieldNames() {
      return new string[] { "contents", "createdby", "createdon", "expireson", "inactive", "languageid", "modifiedby", "modifiedon", "name", "publishedon", "statusid", "validforexport", "websiteannouncementid", "websiteid" };
}

               /// <summary>
/// The text of the announcement
/// </summary>
[IgnoreDataMember]
public string Contents
{
     get { return GetFieldValue<string>("contents"); }
     set { this["contents"] = value; }
}
               
               /// <summary>
/// The announcement will be removed on or after this date and time
/// </summary>
[IgnoreDataMember]
public System.DateTime ? ExpiresOn
{
     get { return GetFieldValue<System.DateTime ?>("expireson"); }
     set { this["expireson"] = value; }
}
               
               /// <summary>
/// Provides information about whether this object is enabled, hidden, or disabled
/// </summary>
[IgnoreDataMember]
public bool ? Inactive
{
     get { return GetFieldValue<bool ?>("inactive"); }
     set { this["inactive"] = value; }
}
               
               /// <summary>
/// The language this announcement should present to users
/// </summary>
[IgnoreDataMember]
public System.Guid ? LanguageId
{
     // Guid fields are read through GetGuidValue with the Fields constant, while other types go
     // through GetFieldValue with a literal name. Both must stay in step with the column name.
     get { return GetGuidValue(Fields.LanguageId); }
     set { this["languageid"] = value; }
}
               
               /// <summary>
/// The display name of this announcement
/// </summary>
[IgnoreDataMember]
public string name
{
     get { return GetFieldValue<string>("name"); }
     set { this["name"] = value; }
}
               
               /// <summary>
/// The date the websiteannouncement is published
/// </summary>
[IgnoreDataMember]
public System.DateTime ? PublishedOn
{
     get { return GetFieldValue<System.DateTime ?>("publishedon"); }
     set { this["publishedon"] = value; }
}
               
               /// <summary>
/// Status of the announcement
/// </summary>
[IgnoreDataMember]
public int ? Statusid
{
     get { return GetFieldValue<int ?>("statusid"); }
     set { this["statusid"] = value; }
}
               
               /// <summary>
/// The Web Site the announcement appears on
/// </summary>
[IgnoreDataMember]
public System.Guid ? WebsiteId
{
     get { return GetGuidValue(Fields.WebsiteId); }
     set { this["websiteid"] = value; }
}
                                             
               /// <summary>
/// The display name of the language this announcement should present to users
/// </summary>
[IgnoreDataMember]
public string LanguageIdName
{
     // The display name is held against the same "languageid" key as the Guid, so setting
     // LanguageId and LanguageIdName together keeps the reference and its label consistent.
     get { return GetReferenceFieldValueName("languageid"); }
     set { SetReferenceFieldValueName("languageid",value); }
}
               
               /// <summary>
/// The text display for the current Status
/// </summary>
[IgnoreDataMember]
public string StatusidName
{
     get { return GetReferenceFieldValueName("statusid"); }
     set { SetReferenceFieldValueName("statusid",value); }
}
               
               /// <summary>
/// Get the Status Code for the current Status
/// </summary>
[IgnoreDataMember]
public string StatusidCode
{
     // This is read-only because the code is derived from the stored status pick list and cannot
     // be written back separately.
     get { return GetPickListCode("statusid"); }               }
               
               /// <summary>
/// The display name of the Web Site the announcement appears on
/// </summary>
[IgnoreDataMember]
public string WebsiteIdName
{
     get { return GetReferenceFieldValueName("websiteid"); }
     set { SetReferenceFieldValueName("websiteid",value); }
}

/// <summary>
/// Gets expireson converted to local time based on the UserSetting.
/// </summary>
/// <param name="userSetting">An Instance of the UserSetting.</param>
/// <returns>Returns the Converted Date and Time.</returns>
public System.DateTime? GetLocalExpiresOn(IUserSetting userSetting)
{
    // The conversion uses the caller's user setting, so the same stored value can give different
    // local times for different users.
    return GetLocalDateTimeValue("expireson",userSetting);
}
/// <summary>
/// Gets expireson formatted local date and time based on the portal userSetting.
/// </summary>
/// <param name="userSetting">An Instance of the UserSetting.</param>
/// <returns>Returns the formatted date and time.</returns>
public string GetFormattedLocalExpiresOn(IUserSetting userSetting)
{
    return GetFormattedLocalDateTimeValue("expireson",userSetting);
}
/// <summary>
/// Gets publishedon converted to local time based on the UserSetting.
/// </summary>
/// <param name="userSetting">An Instance of the UserSetting.</param>
/// <returns>Returns the Converted Date and Time.</returns>
public System.DateTime? GetLocalPublishedOn(IUserSetting userSetting)
{
    return GetLocalDateTimeValue("publishedon",userSetting);
}
/// <summary>
/// Gets publishedon formatted local date and time based on the portal userSetting.
/// </summary>
/// <param name="userSetting">An Instance of the UserSetting.</param>
/// <returns>Returns the formatted date and time.</returns>
public string GetFormattedLocalPublishedOn(IUserSetting userSetting)
{
    return GetFormattedLocalDateTimeValue("publishedon",userSetting);
}
 
      }                  
}            
