/*
 * Carries one row of fieldlevelsecurity: links to a security profile, a business object field and
 * a record type, plus view, edit and inactive flags. Values sit in ordinary data-member
 * properties, filled column by column through SetValue and copied back into a
 * FieldLevelSecurityRecord by ToBusinessData. The query builders feed the cache loaders, which
 * read every row including inactive ones, and GetDependencies reports the referenced components.
 * The static class lists column names, display-name keys and length limits.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using TorroVo.Sdk.Query;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities
{
 [Serializable()]
 [DataContract]
 public class FieldLevelSecurity : MetadataBase
 {
  #region variables and constants

  public const string DatabaseTableName = "fieldlevelsecurity";
  public const string DatabasePrimaryKeyName = "fieldlevelsecurityid";

  #endregion

  #region generated methods

  /// <summary>
  /// Narrow columns used by the by-id and cache queries. GetAllFields adds the audit, legacy and
  /// import columns for request-driven queries.
  /// </summary>
  private string[] GetFields()
  {
   return new[] { DatabasePrimaryKeyName,
    "businessobjectfieldid",
    "canedit",
    "canview",
    "inactive",
    "originatingproductid",
    "recordtypeid",
    "securityprofileid"
    };
  }

  private string[] GetAllFields()
  {
   return new[]{
    "businessobjectfieldid",
    "canedit",
    "canview",
    "createdby",
    "createdon",
    DatabasePrimaryKeyName,
    "importcreatesequence",
    "importupdatesequence",
    "inactive",
    "legacyid",
    "modifiedby",
    "modifiedon",
    "originatingproductid",
    "recordtypeid",
    "securityprofileid"
    };
  }

  #endregion

  #region constructors

  public FieldLevelSecurity() : base(DatabaseTableName, DatabasePrimaryKeyName)
  {
  }

  #endregion

  #region members

  /// <summary>
  /// Plain auto-properties marked DataMember, so data-contract serialization writes them directly.
  /// Being nullable, an unset value stays distinct from false or Guid.Empty.
  /// </summary>
  [DataMember]
  public Guid? SecurityProfileId { get; set; }
  [DataMember]
  public Guid? BusinessObjectFieldId { get; set; }
  [DataMember]
  public bool? CanView { get; set; }
  [DataMember]
  public bool? CanEdit { get; set; }
  [DataMember]
  public Guid? RecordTypeId { get; set; }
  [DataMember]
  public bool? Inactive { get; set; }


  #endregion

  #region method should serialize

  /// <summary>
  /// XmlSerializer calls these by name and omits each element whose value is null.
  /// </summary>
  public bool ShouldSerializeSecurityProfileId()
  {
   return (this.SecurityProfileId.HasValue);
  }

  public bool ShouldSerializeBusinessObjectFieldId()
  {
   return (this.BusinessObjectFieldId.HasValue);
  }

  public bool ShouldSerializeCanView()
  {
   return (this.CanView.HasValue);
  }

  public bool ShouldSerializeCanEdit()
  {
   return (this.CanEdit.HasValue);
  }

  public bool ShouldSerializeRecordTypeId()
  {
   return (this.RecordTypeId.HasValue);
  }

  public bool ShouldSerializeInactive()
  {
   return (this.Inactive.HasValue);
  }

  #endregion

  #region field value conversion

  /// <summary>
  /// A null value returns before the switch, so it never clears a property that already has a
  /// value. The field name is lowercased before matching, and unknown names are ignored. The bool
  /// columns are cast directly, so their value must be a boxed bool or the cast throws
  /// InvalidCastException.
  /// </summary>
  internal override void SetValue(string field, object value)
  {
   //check input values
   if (value == null) return;

   switch (field.ToLower())
   {
    case "securityprofileid": this.SecurityProfileId = ToGuid(value); break;
    case "businessobjectfieldid": this.BusinessObjectFieldId = ToGuid(value); break;
    case "originatingproductid": this.OriginatingProductId = ToGuid(value); break;
    case "canview": this.CanView = (bool?)value; break;
    case "canedit": this.CanEdit = (bool?)value; break;
    case "recordtypeid": this.RecordTypeId = ToGuid(value); break;
    case "inactive": this.Inactive = (bool?)value; break;
    // The case label is the lowercase constant fieldlevelsecurityid, which matches because the
    // input was lowercased. Id and DataId get the same Guid, and ToBusinessData later checks
    // DataId.
    case DatabasePrimaryKeyName: this.DataId = ToGuid(value).Value; this.Id = this.DataId; break;
   }
  }

  /// <summary>
  /// Answers only for the four Guid reference columns. Any other name, including the key and the
  /// bool columns, yields null.
  /// </summary>
  internal override Guid? GetIdValue(string fieldName)
  {
   switch(fieldName.ToLower())
   {
    case "securityprofileid": return this.SecurityProfileId; 
    case "businessobjectfieldid": return this.BusinessObjectFieldId; 
    case "originatingproductid": return this.OriginatingProductId; 
    
    case "recordtypeid": return this.RecordTypeId; 
   }

   return null;
  }

  #endregion

  #region conversion methods

  /// <summary>
  /// Copies every property into a new record by column name, nulls included. The as cast returns
  /// null when T is not compatible with FieldLevelSecurityRecord.
  /// </summary>
  public override T ToBusinessData<T>()
  {
   FieldLevelSecurityRecord record = new FieldLevelSecurityRecord();
   record["securityprofileid"] = this.SecurityProfileId;
   record["businessobjectfieldid"] = this.BusinessObjectFieldId;
   record["originatingproductid"] = this.OriginatingProductId;
   record["canview"] = this.CanView;
   record["canedit"] = this.CanEdit;
   record["recordtypeid"] = this.RecordTypeId;
   record["inactive"] = this.Inactive;

   // The key is written only when DataId is not Guid.Empty, so an object that never received an id
   // adds no key entry to the record.
   if (this.DataId != Guid.Empty)
    record[DatabasePrimaryKeyName] = this.DataId;

   return record as T;
  }

  #endregion

  #region internal query methods

  /// <summary>
  /// Narrow-column query matched on the primary key, used by the cache lookup below.
  /// </summary>
  internal override DataQuery RetrieveByIdQuery(Guid id)
  {
   DataQuery retrieveQuery = new DataQuery(DatabaseTableName, this.GetFields())
   {
    PrimaryKeyName = DatabasePrimaryKeyName,
    Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
   };

   retrieveQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
   return retrieveQuery;
  }

  /// <summary>
  /// Inactive rows are left out unless includeInactive is true.
  /// </summary>
  internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
  {
   DataQuery retrieveQuery = new DataQuery(DatabaseTableName, this.GetFields())
   {
    PrimaryKeyName = DatabasePrimaryKeyName,
    Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
   };
   if (!includeInactive)
    retrieveQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
   return retrieveQuery;
  }

  /// <summary>
  /// Always selects GetAllFields. With formatted data, importMode leaves out the creator and
  /// modifier name fields and their systemuser joins but keeps the other lookups.
  /// </summary>
  internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
  {
   //build the query
   DataQuery retrieveQuery = new DataQuery(DatabaseTableName, this.GetAllFields())
   {
    PrimaryKeyName = DatabasePrimaryKeyName,
    Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
   };

   //formatted data flag
   if (request.IncludeFormattedData == true)
   {
    //fields
    retrieveQuery.Fields.Add(new DataField("propercasename", "businessobjectrecordtypeid", "recordtypeid_cwname"));
    if (!importMode) { retrieveQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname")); };
    if (!importMode) { retrieveQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname")); };
    // Each name field reads from the join whose alias is the target table plus the local column.
    // For example, name from securityprofile joined on securityprofileid, alias
    // securityprofilesecurityprofileid, comes back as securityprofileid_cwname.
    retrieveQuery.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
    retrieveQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
    retrieveQuery.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
    

    //table relationships
    retrieveQuery.AddThisTableRelationship("businessobject", "businessobjectid", "recordtypeid", JoinOperator.LeftJoin, "businessobjectrecordtypeid");
    if (!importMode) { retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby"); };
    if (!importMode) { retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby"); };
    retrieveQuery.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
    retrieveQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
    retrieveQuery.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid");
    

   }

   //paging
   if (request.UsePaging == true)
   {
    // Paging needs both PageNumber and RecordsPerPage set, because .Value on a null nullable
    // throws.
    retrieveQuery.PageNumber = request.PageNumber.Value;
    retrieveQuery.RecordsPerPage = request.RecordsPerPage.Value;
   }

   //sort options
   if (request.SortOptions != null && request.SortOptions.Count > 0)
   {
    // Caller orders replace any existing ones, and the key order added afterwards fixes the order
    // of ties so pages see a stable sequence.
    retrieveQuery.Orders.Clear();
    retrieveQuery.Orders.AddRange(request.SortOptions);
   }

   //add primary key as default sort
   retrieveQuery.AddThisTableOrder(retrieveQuery.PrimaryKeyName, SortOrder.Ascending);

   //return this
   return retrieveQuery;
  }

  #endregion

  #region cache methods

  internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
  {
   // Loads a single rule through the DbContext cache helper, using the same by-id query.
   return platformManager.DbContext.RetrieveFirstForCache<FieldLevelSecurity>(this.RetrieveByIdQuery(id));
  }

  internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
  {
   List<MetadataBase> results = new List<MetadataBase>();
   // Passing true leaves out the inactive filter, so the cached set holds inactive rules as well.
   results.AddRange(platformManager.DbContext.RetrieveMultipleForCache<FieldLevelSecurity>(this.RetrieveMultipleQuery(true)));
   return results;
  }

  #endregion

  #region dependencies

  /// <summary>
  /// Reports the record type as a BusinessObject component, then the security profile and the
  /// business object field, in that order.
  /// </summary>
  internal override List<Component> GetDependencies()
  {
   List<Component> results = new List<Component>();

   AppendDependency(results, this.RecordTypeId, ProductComponentType.BusinessObject);
   AppendDependency(results, this.SecurityProfileId, ProductComponentType.SecurityProfile);
   AppendDependency(results, this.BusinessObjectFieldId, ProductComponentType.BusinessObjectField);

   return results;
  }

  #endregion

  #region callback methods

  /// <summary>
  /// Data-contract deserialization skips constructors, so the table and key names the constructor
  /// would pass to the base are set here.
  /// </summary>
  [OnDeserializing()]
  private void OnDeserializing(StreamingContext c)
  {
   this.BusinessObjectName = FieldLevelSecurity.DatabaseTableName;
   this.PrimaryKeyName = FieldLevelSecurity.DatabasePrimaryKeyName;
  }

  #endregion
 }

 /// <summary>
 /// lists the field properties
 /// </summary>
 public static class FieldLevelSecurityProperties
 {
  /// <summary>
  /// The _cwname entries are the display-name outputs of the formatted query, and the _MaxLength
  /// values at the end give length limits for those names and for legacyid.
  /// </summary>
  public static readonly string DatabaseTableName = FieldLevelSecurity.DatabaseTableName;
  public static readonly string DatabasePrimaryKeyName = FieldLevelSecurity.DatabasePrimaryKeyName;
  public static readonly string SecurityProfileId = "securityprofileid";
  public static readonly string BusinessObjectFieldId = "businessobjectfieldid";
  public static readonly string OriginatingProductId = "originatingproductid";
  public static readonly string CanView = "canview";
  public static readonly string CanEdit = "canedit";
  public static readonly string RecordTypeId = "recordtypeid";
  public static readonly string RecordTypeIdName = "recordtypeid_cwname";
  public static readonly string SecurityProfileIdName = "securityprofileid_cwname";
  public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
  public static readonly string BusinessObjectFieldIdName = "businessobjectfieldid_cwname";
 public static readonly int LegacyId_MaxLength = 100;
 public static readonly int RecordTypeIdName_MaxLength = 128;
 public static readonly int BusinessObjectFieldIdName_MaxLength = 128;
 public static readonly int OriginatingProductIdName_MaxLength = 200;
 public static readonly int SecurityProfileIdName_MaxLength = 200;
 }
}
