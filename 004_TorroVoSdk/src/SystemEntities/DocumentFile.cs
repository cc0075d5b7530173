/*
 * Maps a stored file that is attached to another record, one row of the documentfile table, onto
 * typed properties. Each property reads and writes by column name through the BusinessData field
 * store, and the same store supplies the change flags and old values. The query builders select
 * either the narrow column list or the full list with audit and import columns. For formatted data
 * they also left-join systemuser twice to add the creator and modifier names. Validation runs the
 * base checks before its own, and the conversion methods copy metadata into service responses
 * without the file bytes.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
 [Serializable()]
 [DataContract]
 public class DocumentFile : BusinessData, IFileData
 {
  #region variables and constants

  /// <summary>
  /// The table and key names are handed to the base constructor and applied again on
  /// deserialization, so both paths end up with the same pair.
  /// </summary>
  public const string DatabaseTableName = "documentfile";
  public const string DatabasePrimaryKeyName = "documentfileid";

  #endregion

  #region generated methods

  /// <summary>
  /// Narrow column list: the key plus the ten file columns. It leaves out the created/modified
  /// audit columns, legacyid and the import sequence columns that GetAllFields adds. The by-id load
  /// without formatting and the plain multiple query use it.
  /// </summary>
  private string[] GetFields()
  {
   return new[] { DatabasePrimaryKeyName,
    "businessobjectfieldname",
    "businessobjectrecordid",
    "businessobjecttablename",
    "data",
    "edmsrepositoryid",
    "extension",
    "externalsystemid",
    "filelink",
    "filesize",
    "name"
    };
  }

  /// <summary>
  /// Full column list, a superset of GetFields that adds createdby, createdon, modifiedby,
  /// modifiedon, legacyid and both import sequence columns, with the key in alphabetical position.
  /// </summary>
  private string[] GetAllFields()
  {
            return new[]{
    "businessobjectfieldname",
    "businessobjectrecordid",
    "businessobjecttablename",
    "createdby",
    "createdon",
    "data",
    DatabasePrimaryKeyName,
    "edmsrepositoryid",
    "extension",
    "externalsystemid",
    "filelink",
    "filesize",
    "importcreatesequence",
    "importupdatesequence",
    "legacyid",
    "modifiedby",
    "modifiedon",
    "name"
    };
  }

  #endregion

  #region constructors

  /// <summary>
  /// Hands the table and key names to BusinessData, which stores every property below under its
  /// column name.
  /// </summary>
  public DocumentFile() : base(DatabaseTableName, DatabasePrimaryKeyName)
  {
  }

        #endregion

        #region members

        /// <summary>
        /// IgnoreDataMember keeps these properties out of data-contract output. The values live in
        /// the base field store under the lowercase column name rather than in backing fields.
        /// </summary>
        [IgnoreDataMember]
  public string Name
  {
   get { return this.GetFieldValue<string>("name"); }
   set { this["name"] = value; }
  }

        [IgnoreDataMember]
        public string Extension
  {
   get { return this.GetFieldValue<string>("extension"); }
   set { this["extension"] = value; }
  }

        /// <summary>
        /// Nullable, so ShouldSerializeFileSize can leave the element out of XML when no size is
        /// stored.
        /// </summary>
        [IgnoreDataMember]
        public int? FileSize
  {
   get { return this.GetFieldValue<int?>("filesize"); }
   set { this["filesize"] = value; }
  }

        [IgnoreDataMember]
        public Guid? BusinessObjectRecordId
  {
   get { return this.GetGuidValue("businessobjectrecordid"); }
   set { this["businessobjectrecordid"] = value; }
  }

        [IgnoreDataMember]
        public string BusinessObjectTableName
  {
   get { return this.GetFieldValue<string>("businessobjecttablename"); }
   set { this["businessobjecttablename"] = value; }
  }

        [IgnoreDataMember]
        public string BusinessObjectFieldName
  {
   get { return this.GetFieldValue<string>("businessobjectfieldname"); }
   set { this["businessobjectfieldname"] = value; }
  }

        /// <summary>
        /// This is the only stored property that is also XmlIgnore, so XML serialization of the
        /// entity never carries the raw file bytes, while XmlSerializer still writes the other
        /// properties.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public byte[] Data
  {
   get { return this.GetFieldValue<byte[]>("data"); }
   set { this["data"] = value; }
  }

        [IgnoreDataMember]
        public string FileLink
  {
   get { return this.GetFieldValue<string>("filelink"); }
   set { this["filelink"] = value; }
  }

        [IgnoreDataMember]
        public string ExternalSystemId
  {
   get { return this.GetFieldValue<string>("externalsystemid"); }
   set { this["externalsystemid"] = value; }
  }

        [IgnoreDataMember]
        public Guid? EDMSRepositoryId
  {
   get { return this.GetGuidValue("edmsrepositoryid"); }
   set { this["edmsrepositoryid"] = value; }
  }

        #endregion

        #region deemed changed flags

        /// <summary>
        /// Each flag asks the base store whether the named column differs from its previous value.
        /// The matching OldValue property below returns that previous value.
        /// </summary>
        [XmlIgnore]
  public bool NameHasChanged { get { return this.HasChanged("name"); } }

        [XmlIgnore]
        public bool ExtensionHasChanged { get { return this.HasChanged("extension"); } }

        [XmlIgnore]
        public bool FileSizeHasChanged { get { return this.HasChanged("filesize"); } }

        [XmlIgnore]
        public bool BusinessObjectRecordIdHasChanged { get { return this.HasChanged("businessobjectrecordid"); } }

        [XmlIgnore]
        public bool BusinessObjectTableNameHasChanged { get { return this.HasChanged("businessobjecttablename"); } }

        [XmlIgnore]
        public bool BusinessObjectFieldNameHasChanged { get { return this.HasChanged("businessobjectfieldname"); } }

        [XmlIgnore]
        public bool DataHasChanged { get { return this.HasChanged("data"); } }

        [XmlIgnore]
        public bool FileLinkHasChanged { get { return this.HasChanged("filelink"); } }

        [XmlIgnore]
        public bool ExternalSystemIdHasChanged { get { return this.HasChanged("externalsystemid"); } }

        [XmlIgnore]
        public bool EDMSRepositoryIdHasChanged { get { return this.HasChanged("edmsrepositoryid"); } }

        #endregion

        #region old value properties

        [XmlIgnore]
  public string NameOldValue { get { return this.GetPreviousFieldValue<string>("name"); } }

        [XmlIgnore]
        public string ExtensionOldValue { get { return this.GetPreviousFieldValue<string>("extension"); } }

        [XmlIgnore]
        public int? FileSizeOldValue { get { return this.GetPreviousFieldValue<int?>("filesize"); } }

        [XmlIgnore]
        public Guid? BusinessObjectRecordIdOldValue { get { return this.GetPreviousGuidValue("businessobjectrecordid"); } }

        [XmlIgnore]
        public string BusinessObjectTableNameOldValue { get { return this.GetPreviousFieldValue<string>("businessobjecttablename"); } }

        [XmlIgnore]
        public string BusinessObjectFieldNameOldValue { get { return this.GetPreviousFieldValue<string>("businessobjectfieldname"); } }

        [XmlIgnore]
        public byte[] DataOldValue { get { return this.GetPreviousFieldValue<byte[]>("data"); } }

        [XmlIgnore]
        public string FileLinkOldValue { get { return this.GetPreviousFieldValue<string>("filelink"); } }

        [XmlIgnore]
        public string ExternalSystemIdOldValue { get { return this.GetPreviousFieldValue<string>("externalsystemid"); } }

        [XmlIgnore]
        public Guid? EDMSRepositoryIdOldValue { get { return this.GetPreviousGuidValue("edmsrepositoryid"); } }

        #endregion

        /// <summary>
        /// XmlSerializer finds ShouldSerialize{Property} methods by name and omits the element when
        /// they return false. Only the three nullable value-type properties have one, and each
        /// returns false when no value is set.
        /// </summary>
        public bool ShouldSerializeFileSize()
  {
   return (this.FileSize.HasValue);
  }

  public bool ShouldSerializeBusinessObjectRecordId()
  {
   return (this.BusinessObjectRecordId.HasValue);
  }

  public bool ShouldSerializeEDMSRepositoryId()
  {
   return (this.EDMSRepositoryId.HasValue);
  }

        #region reference field value names

        /// <summary>
        /// Display name of the referenced repository. The base keeps it alongside the id value,
        /// with its own change flag and old value below, and DocumentFileProperties lists its key
        /// as edmsrepositoryid_cwname.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string EDMSRepositoryIdName
        {
            get { return this.GetReferenceFieldValueName("edmsrepositoryid"); }
            set { this.SetReferenceFieldValueName("edmsrepositoryid", value); }
        }

        #endregion

        #region deemed changed flags for reference field value names

        [XmlIgnore]
        public bool EDMSRepositoryIdNameHasChanged { get { return this.HasReferenceFieldValueNameChanged("edmsrepositoryid"); } }

        #endregion

        #region old value properties for reference field value names

        [XmlIgnore]
        public string EDMSRepositoryIdNameOldValue { get { return this.GetPreviousReferenceFieldValueName("edmsrepositoryid"); } }

        #endregion

        #region override methods

        /// <summary>
        /// Builds a query for one row by key. Without formatted data it selects only the GetFields
        /// columns. With formatted data it adds every GetAllFields column plus two full names from
        /// aliased left joins to systemuser, so a row whose createdby or modifiedby matches no user
        /// is still returned.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery retrieveQuery = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                //fields
                retrieveQuery.AddThisTableFields(this.GetAllFields());
                // The second argument of DataField matches the alias given to the relationship
                // below. Here fullname is read from the join aliased systemusercreatedby and
                // returned as createdby_cwname.
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                //table relationships
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            // The key condition is added after either branch, so the query is always limited to
            // the row whose primary key equals id.
            retrieveQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return retrieveQuery;
        }

        /// <summary>
        /// Sets no condition and no order, so as built it selects every row over the narrow
        /// columns.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
            };
        }

        /// <summary>
        /// Unlike the by-id query, this always selects the GetAllFields columns, and
        /// IncludeFormattedData only adds the two user-name joins. The steps run in this order:
        /// fields and joins, then paging, then the caller's sort options, then the key sort last.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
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
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                retrieveQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                //table relationships
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                retrieveQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            //paging
            if (request.UsePaging == true)
            {
                // With UsePaging true, PageNumber and RecordsPerPage must both be set, because
                // .Value on an empty nullable throws InvalidOperationException.
                retrieveQuery.PageNumber = request.PageNumber.Value;
                retrieveQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            //sort options
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Clearing first makes the caller's sort list replace any orders the query already
                // holds instead of adding to them.
                retrieveQuery.Orders.Clear();
                // The key order added after these settles ties. For example, two files with the
                // same name sorted by name then come back ordered by documentfileid, so
                // consecutive pages see a fixed row order.
                retrieveQuery.Orders.AddRange(request.SortOptions);
            }

            //add primary key as default sort
            retrieveQuery.AddThisTableOrder(retrieveQuery.PrimaryKeyName, SortOrder.Ascending);

            //return this
            return retrieveQuery;
        }

        #endregion

        #region callback methods

        /// <summary>
        /// Data-contract deserialization does not run the constructor, so the table and key names
        /// the constructor would pass to the base are set here before members are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DocumentFile.DatabaseTableName;
            this.PrimaryKeyName = DocumentFile.DatabasePrimaryKeyName;
        }

        #endregion

        #region validation methods

        /// <summary>
        /// Base checks run first. After them, the record link (id, table name, field name) and the
        /// file name and extension must all be present. Update checks the same five fields in
        /// another order, which only changes which error is raised first when several are missing.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            ParameterHandler.ThrowIfNull(this.BusinessObjectRecordId, "BusinessObjectRecordId");
            ParameterHandler.ThrowIfEmpty(this.BusinessObjectTableName, "BusinessObjectTableName");
            ParameterHandler.ThrowIfEmpty(this.BusinessObjectFieldName, "BusinessObjectFieldName");
            ParameterHandler.ThrowIfEmpty(this.Name, "Name");
            ParameterHandler.ThrowIfEmpty(this.Extension, "Extension");
        }

        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            ParameterHandler.ThrowIfEmpty(this.Name, "Name");
            ParameterHandler.ThrowIfEmpty(this.Extension, "Extension");
            ParameterHandler.ThrowIfNull(this.BusinessObjectRecordId, "BusinessObjectRecordId");
            ParameterHandler.ThrowIfEmpty(this.BusinessObjectTableName, "BusinessObjectTableName");
            ParameterHandler.ThrowIfEmpty(this.BusinessObjectFieldName, "BusinessObjectFieldName");
        }

        #endregion

        #region conversion methods

        /// <summary>
        /// Copies the id and descriptive metadata only. Data, FileLink, ExternalSystemId and the
        /// repository id are not carried over.
        /// </summary>
        internal RetrieveFileResponse ToRetrieveFileResponse()
        {
            return new RetrieveFileResponse()
            {
                Id = this.Id,
                Name = this.Name,
                Extension = this.Extension,
                BusinessObjectTableName = this.BusinessObjectTableName,
                BusinessObjectFieldName = this.BusinessObjectFieldName,
                BusinessObjectRecordId = this.BusinessObjectRecordId,
                FileSize = this.FileSize
            };
        }

        /// <summary>
        /// Copies the same fields as ToRetrieveFileResponse, wrapped in FileMetadata, and sets only
        /// Metadata on the response.
        /// </summary>
        internal RetrieveFileStreamResponse ToRetrieveFileStreamResponse()
        {
            return new RetrieveFileStreamResponse()
            {
                Metadata = new FileMetadata
                {
                    Id = this.Id,
                    Name = this.Name,
                    Extension = this.Extension,
                    BusinessObjectTableName = this.BusinessObjectTableName,
                    BusinessObjectFieldName = this.BusinessObjectFieldName,
                    BusinessObjectRecordId = this.BusinessObjectRecordId,
                    FileSize = this.FileSize
                }
            };
        }

        #endregion

        #region file helper members

        /// <summary>
        /// An ordinary auto-property rather than a field-store entry, so it is in no column list
        /// and has no change tracking. Being internal and without DataMember, it is also skipped by
        /// both serializers.
        /// </summary>
        internal Stream DataStream { get; set; }

        #endregion
    }

    /// <summary>
    /// lists the field properties
    /// </summary>
    public static class DocumentFileProperties
    {
        /// <summary>
        /// Column-name constants for building queries without literal names. The _MaxLength values
        /// are length limits that the validation methods in DocumentFile do not check.
        /// </summary>
        public static readonly string DatabaseTableName = DocumentFile.DatabaseTableName;
        public static readonly string DatabasePrimaryKeyName = DocumentFile.DatabasePrimaryKeyName;
        public static readonly string Name = "name";
        public static readonly string Extension = "extension";
        public static readonly string FileSize = "filesize";
        public static readonly string BusinessObjectRecordId = "businessobjectrecordid";
        public static readonly string BusinessObjectTableName = "businessobjecttablename";
        public static readonly string BusinessObjectFieldName = "businessobjectfieldname";
        public static readonly string Data = "data";
        public static readonly string FileLink = "filelink";
        public static readonly string ExternalSystemId = "externalsystemid";
        public static readonly string EDMSRepositoryId = "edmsrepositoryid";
        public static readonly string EDMSRepositoryIdName = "edmsrepositoryid_cwname";
        public static readonly int Name_MaxLength = 280;
        public static readonly int Extension_MaxLength = 50;
        public static readonly int BusinessObjectTableName_MaxLength = 128;
        public static readonly int BusinessObjectFieldName_MaxLength = 128;
        public static readonly int FileLink_MaxLength = 1000;
        public static readonly int ExternalSystemId_MaxLength = 4000;
        public static readonly int LegacyId_MaxLength = 100;
    }
}
