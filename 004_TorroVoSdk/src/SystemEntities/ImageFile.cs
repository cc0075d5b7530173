/*
 * Holds one row of the imagefile table: a file's name, extension, size and raw bytes, plus the
 * table, field and record id of the business record it belongs to. Typed properties read and write
 * base-class column values by name, with change flags and previous values for each. The query
 * builders select the core eight columns or all ten, optionally joining systemuser for the
 * creator's name. On create, SetCoreValues stamps the creator, and the validation overrides
 * require the owner reference, name and extension. The two conversion methods copy the metadata
 * into file response objects.
 */
using TorroVo.Sdk.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoVia.Foundation.Exceptions;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.ServiceResponse;


namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class ImageFile : BusinessData, IFileData
    {
        #region Constant

        /// <summary>
        /// Same table and key names as ImageFileProperties; the constructor passes them to the
        /// base, and OnDeserializing restores them.
        /// </summary>
        public const string DatabaseTableName = "imagefile";
        public const string DatabasePrimaryKeyName = "imagefileid";

        #endregion

        /// <summary>
        /// Use this method to get all the fields that should be retrieved as a part of ImageFile Table
        /// </summary>
        /// <returns></returns>
        private string[] GetFields()
        {
            // The core columns include data, so even the plain retrieve-by-id and bare multi-row
            // queries fetch the file bytes.
            return new string[] { DatabasePrimaryKeyName, "businessobjectfieldname", "businessobjectrecordid", "businessobjecttablename", "data", "extension", "filesize", "name" };
        }

        private string[] GetAllFields()
        {
            // All ten columns: the core eight plus createdby and createdon. The list has no
            // modifiedby or modifiedon, which matches SetCoreValues stamping only on create.
            return new string[] { "businessobjectfieldname", "businessobjectrecordid", "businessobjecttablename", "createdby", "createdon", "data", "extension", "filesize", "imagefileid", "name" };
        }
        // constructor
        public ImageFile()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Attribute ImageFile.Name
        /// </summary>
        [IgnoreDataMember]
        public String Name
        {
            get { return GetFieldValue<String>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// Attribute ImageFile.Extension
        /// </summary>
        [IgnoreDataMember]
        public String Extension
        {
            get { return GetFieldValue<String>("extension"); }
            set { this["extension"] = value; }
        }

        /// <summary>
        /// Attribute ImageFile.FileSize
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Int32> FileSize
        {
            // FileSize is a stored column set by whoever writes the record; nothing in this class
            // derives it from the length of Data.
            get { return GetFieldValue<Nullable<Int32>>("filesize"); }
            set { this["filesize"] = value; }
        }

        /// <summary>
        /// Attribute ImageFile.BusinessObjectRecordId
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> BusinessObjectRecordId
        {
            // Together with BusinessObjectTableName and BusinessObjectFieldName, this id names the
            // owning table, field and row, and both validation methods require all three.
            get { return GetGuidValue("businessobjectrecordid"); }
            set { this["businessobjectrecordid"] = value; }
        }

        /// <summary>
        /// Attribute ImageFile.BusinessObjectTableName
        /// </summary>
        [IgnoreDataMember]
        public String BusinessObjectTableName
        {
            get { return GetFieldValue<String>("businessobjecttablename"); }
            set { this["businessobjecttablename"] = value; }
        }

        /// <summary>
        /// Attribute ImageFile.BusinessObjectFieldName
        /// </summary>
        [IgnoreDataMember]
        public String BusinessObjectFieldName
        {
            get { return GetFieldValue<String>("businessobjectfieldname"); }
            set { this["businessobjectfieldname"] = value; }
        }

        /// <summary>
        /// Attribute ImageFile.Data
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public Byte[] Data
        {
            // XmlIgnore and IgnoreDataMember together keep the bytes out of both XML and
            // data-contract output, so serialized copies of the record carry no image content
            // through this property.
            get { return GetFieldValue<Byte[]>("data"); }
            set { this["data"] = value; }
        }


        [XmlIgnore]
        public Boolean NameHasChanged { get { return HasChanged("name"); } }
        [XmlIgnore]
        public Boolean ExtensionHasChanged { get { return HasChanged("extension"); } }
        [XmlIgnore]
        public Boolean FileSizeHasChanged { get { return HasChanged("filesize"); } }
        [XmlIgnore]
        public Boolean BusinessObjectRecordIdHasChanged { get { return HasChanged("businessobjectrecordid"); } }
        [XmlIgnore]
        public Boolean BusinessObjectTableNameHasChanged { get { return HasChanged("businessobjecttablename"); } }
        [XmlIgnore]
        public Boolean BusinessObjectFieldNameHasChanged { get { return HasChanged("businessobjectfieldname"); } }
        [XmlIgnore]
        public Boolean DataHasChanged { get { return HasChanged("data"); } }
        [XmlIgnore]
        public String NameOldValue { get { return GetPreviousFieldValue<String>("name"); } }
        [XmlIgnore]
        public String ExtensionOldValue { get { return GetPreviousFieldValue<String>("extension"); } }
        [XmlIgnore]
        public Nullable<Int32> FileSizeOldValue { get { return GetPreviousFieldValue<Nullable<Int32>>("filesize"); } }
        [XmlIgnore]
        public Nullable<Guid> BusinessObjectRecordIdOldValue { get { return GetPreviousGuidValue("businessobjectrecordid"); } }
        [XmlIgnore]
        public String BusinessObjectTableNameOldValue { get { return GetPreviousFieldValue<String>("businessobjecttablename"); } }
        [XmlIgnore]
        public String BusinessObjectFieldNameOldValue { get { return GetPreviousFieldValue<String>("businessobjectfieldname"); } }
        [XmlIgnore]
        public Byte[] DataOldValue { get { return GetPreviousFieldValue<Byte[]>("data"); } }
        /// <summary>
        /// Only the two nullable value-typed properties get ShouldSerialize methods. XmlSerializer
        /// already omits null strings, and Data is XmlIgnore, so the other properties need none.
        /// </summary>
        public bool ShouldSerializeFileSize() { return FileSize != null; }
        public bool ShouldSerializeBusinessObjectRecordId() { return BusinessObjectRecordId != null; }

        #region CRUD methods


        /// <summary>
        /// Use this abstract method to get a Query to Retrieve an existing record
        /// </summary>
        /// <param name="id"></param>
        /// <param name="includeFormattedData"></param>
        /// <returns></returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // create a query.            
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // With formatted data, all ten columns are added on top of the core eight, and the
            // creator's full name is fetched through one left join. Without it, createdby and
            // createdon are not selected.
            if (includeFormattedData)
            {
                dataQuery.AddThisTableFields(GetAllFields());
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));

                // The alias systemusercreatedby ties this join to the createdby_cwname field added
                // just above. Because this is a left join, a null createdby still returns the row
                // with a null name.
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
            }

            // include filter conditions
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return dataQuery;
        }

        /// <summary>
        /// Bare multi-row query: core columns and an empty AND filter, with no joins, paging,
        /// conditions or added ordering.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // create a query.            
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            return dataQuery;
        }

        /// <summary>
        /// Request-driven retrieve: all ten columns, the optional creator join, then paging, then
        /// ordering. The primary key ascending is appended after any caller sort options.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // create a query.            
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));

                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
            }

            //paging
            if (request.UsePaging)
            {
                // Value is read on both fields, so a request with UsePaging true must carry a page
                // number and a page size.
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // override default sorting
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Non-empty SortOptions replace the existing orders, while null or empty options
                // keep them. The key order added next comes after them either way, which gives
                // rows with equal sort values a fixed order across pages.
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }

            // add required order by clause (customers may still override this as needed)
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);

            return dataQuery;
        }

        #endregion

        #region OnDeserializing handling
        /// <summary>
        /// Restores the table and key names that deserialization without a constructor call would
        /// leave unset, before any member values are applied.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region IFile Functions
        /// <summary>
        /// Only Create does anything: it writes the creator id, flags createdby as changed, marks
        /// the record not valid for update, and sets timestamps for the operation. Any other
        /// operation leaves the record as it is.
        /// </summary>
        internal override void SetCoreValues(Guid userId, String userFullName, AuditOperation operation)
        {
            if (operation == AuditOperation.Create)
            {
                CreatedBy = userId;
                SetChanged("createdby", true);
                IsValidRecordForUpdate = false;

                SetTimeStampValues(operation);
            }
        }

        /// <summary>
        /// Base validation runs first; then the owner reference, the name and the extension must be
        /// present. The checks run in a fixed order and the first failure ends the call, so a
        /// record missing both BusinessObjectTableName and Name reports the table name. Data and
        /// FileSize are not checked.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();

            ParameterHandler.ThrowIfNull(this.BusinessObjectRecordId, "BusinessObjectRecordId", "Validation");

            ParameterHandler.ThrowIfEmpty(this.BusinessObjectTableName, "BusinessObjectTableName", "Validation");

            ParameterHandler.ThrowIfEmpty(this.BusinessObjectFieldName, "BusinessObjectFieldName", "Validation");

            ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");

            ParameterHandler.ThrowIfEmpty(this.Extension, "Extension", "Validation");
        }

        /// <summary>
        /// Runs the same checks as create but in a different order: Name and Extension come first,
        /// so the record in the create example would report Name here.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();

            ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");

            ParameterHandler.ThrowIfEmpty(this.Extension, "Extension", "Validation");

            ParameterHandler.ThrowIfNull(this.BusinessObjectRecordId, "BusinessObjectRecordId", "Validation");

            ParameterHandler.ThrowIfEmpty(this.BusinessObjectTableName, "BusinessObjectTableName", "Validation");

            ParameterHandler.ThrowIfEmpty(this.BusinessObjectFieldName, "BusinessObjectFieldName", "Validation");
        }

        /// <summary>
        /// Copies the metadata columns into a file response tagged FileType.File; the Data bytes
        /// are not copied into it.
        /// </summary>
        internal RetrieveFileResponse ToRetrieveFileResponse()
        {
            return new RetrieveFileResponse()
            {
                Id = Id,
                Name = Name,
                Extension = Extension,
                BusinessObjectTableName = BusinessObjectTableName,
                BusinessObjectFieldName = BusinessObjectFieldName,
                BusinessObjectRecordId = BusinessObjectRecordId,
                FileSize = FileSize,
                FileType = FileType.File
            };
        }

        /// <summary>
        /// Wraps the same metadata in a FileMetadata inside a stream response; this method sets no
        /// stream or bytes.
        /// </summary>
        internal RetrieveFileStreamResponse ToRetrieveFileStreamResponse()
        {
            return new RetrieveFileStreamResponse()
            {
                Metadata = new FileMetadata()
                {
                    Id = Id,
                    Name = Name,
                    Extension = Extension,
                    BusinessObjectTableName = BusinessObjectTableName,
                    BusinessObjectFieldName = BusinessObjectFieldName,
                    BusinessObjectRecordId = BusinessObjectRecordId,
                    FileSize = FileSize,
                    FileType = FileType.File
                }
            };
        }

        #endregion
    }
}
