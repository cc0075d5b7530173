namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;
    using LorvoVia.Foundation.Enums;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data Package Item and Metadata
    /// </summary>
    [DataContract]
    public class DataPackageItemMetadata : BusinessData
    {
        #region Database Schema Constants 

        /// <summary>
        /// This class maps the datapackageitem table even though the file and class names say
        /// metadata.
        /// </summary>
        public const string DatabaseTableName = "datapackageitem";
        public const string DatabasePrimaryKeyName = "datapackageitemid";
        /// <summary>
        /// The display name is the field shown when this item is referenced from other records.
        /// </summary>
        public const string PrimaryFieldName = "displayname";

        /// <summary>
        /// Gets a list of field names that a query for this record type should retrieve
        /// </summary>
        public static new string[] GetFieldNames()
        {
            // The list holds "validforexport" with no typed property, while Fields.Inactive has no
            // column in this list.
            return new string[] { 
                    "continueonerror",
                    "datapackageid",
                    "datapackageitemid",
                    "dataqueryxml",
                    "description",
                    "displayname",
                    "exportmessage",
                    "ignoreexportcolumns",
                    "ignoreupdatecolumns",
                    "importmessage",
                    "isfiletypeimage",
                    "order",
                    "postexecutepluginid",
                    "preexecutepluginid",
                    "recordtype",
                    "updatedata",
                    "validforexport"
            };
        }

        #endregion
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataPackageItemMetadata() : 
                base(DataPackageItemMetadata.DatabaseTableName, DataPackageItemMetadata.DatabasePrimaryKeyName)
        {
        }

        #region Entity Fields
        
        /// <summary>
        /// Gets or sets the value of the 'ContinueOnError' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> ContinueOnError
        {
            get
            {
                return this.GetFieldValue<System.Nullable<bool>>("continueonerror");
            }
            set
            {
                // Written through the indexer so HasChanged and the Previous values track it.
                this["continueonerror"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'DataPackageId' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> DataPackageId
        {
            get
            {
                return this.GetGuidValue("datapackageid");
            }
            set
            {
                this["datapackageid"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'DataQueryXml' field.
        /// </summary>
        [IgnoreDataMember]
        public string DataQueryXml
        {
            get
            {
                // Stored as plain text; no parsing or validation of the XML is done by this
                // property.
                return this.GetFieldValue<string>("dataqueryxml");
            }
            set
            {
                this["dataqueryxml"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Description' field.
        /// </summary>
        [IgnoreDataMember]
        public string Description
        {
            get
            {
                return this.GetFieldValue<string>("description");
            }
            set
            {
                this["description"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'DisplayName' field.
        /// </summary>
        [IgnoreDataMember]
        public string DisplayName
        {
            get
            {
                return this.GetFieldValue<string>("displayname");
            }
            set
            {
                this["displayname"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'ExportMessage' field.
        /// </summary>
        [IgnoreDataMember]
        public string ExportMessage
        {
            get
            {
                return this.GetFieldValue<string>("exportmessage");
            }
            set
            {
                this["exportmessage"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'IgnoreExportColumns' field.
        /// </summary>
        [IgnoreDataMember]
        public string IgnoreExportColumns
        {
            get
            {
                // Held as a single string; any splitting into column names happens outside this
                // class.
                return this.GetFieldValue<string>("ignoreexportcolumns");
            }
            set
            {
                this["ignoreexportcolumns"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'IgnoreUpdateColumns' field.
        /// </summary>
        [IgnoreDataMember]
        public string IgnoreUpdateColumns
        {
            get
            {
                return this.GetFieldValue<string>("ignoreupdatecolumns");
            }
            set
            {
                this["ignoreupdatecolumns"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'ImportMessage' field.
        /// </summary>
        [IgnoreDataMember]
        public string ImportMessage
        {
            get
            {
                return this.GetFieldValue<string>("importmessage");
            }
            set
            {
                this["importmessage"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'IsFileTypeImage' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> IsFileTypeImage
        {
            get
            {
                return this.GetFieldValue<System.Nullable<bool>>("isfiletypeimage");
            }
            set
            {
                this["isfiletypeimage"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Order' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<int> Order
        {
            get
            {
                // Returns null when unset, so callers that sort by order must decide where null
                // entries go.
                return this.GetFieldValue<System.Nullable<int>>("order");
            }
            set
            {
                this["order"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'PostExecutePluginId' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> PostExecutePluginId
        {
            get
            {
                // Plugin references are stored as GUIDs; the names come from the matching Name
                // properties.
                return this.GetGuidValue("postexecutepluginid");
            }
            set
            {
                this["postexecutepluginid"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'PreExecutePluginId' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> PreExecutePluginId
        {
            get
            {
                return this.GetGuidValue("preexecutepluginid");
            }
            set
            {
                this["preexecutepluginid"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'RecordType' field.
        /// </summary>
        [IgnoreDataMember]
        public string RecordType
        {
            get
            {
                return this.GetFieldValue<string>("recordtype");
            }
            set
            {
                this["recordtype"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'UpdateData' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> UpdateData
        {
            get
            {
                return this.GetFieldValue<System.Nullable<bool>>("updatedata");
            }
            set
            {
                this["updatedata"] = value;
            }
        }

        
        /// <summary>
        /// Gets or sets the value of the 'DataPackageIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string DataPackageIdName
        {
            get
            {
                // Only filled when the record was retrieved with display name data.
                return this.GetReferenceFieldValueName("datapackageid");
            }
            set
            {
                this.SetReferenceFieldValueName("datapackageid", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'PostExecutePluginIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string PostExecutePluginIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("postexecutepluginid");
            }
            set
            {
                this.SetReferenceFieldValueName("postexecutepluginid", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'PreExecutePluginIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string PreExecutePluginIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("preexecutepluginid");
            }
            set
            {
                this.SetReferenceFieldValueName("preexecutepluginid", value);
            }
        }

        
        /// <summary>
        /// Gets the value of the 'ContinueOnError' field in the original record.
        /// </summary>
        public System.Nullable<bool> PreviousContinueOnError
        {
            get
            {
                // Value as loaded, unaffected by later setter calls.
                return this.GetPreviousFieldValue<System.Nullable<bool>>("continueonerror");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'DataPackageId' field in the original record.
        /// </summary>
        public System.Nullable<System.Guid> PreviousDataPackageId
        {
            get
            {
                return this.GetPreviousGuidValue("datapackageid");
            }
        }

        /// <summary>
        /// Gets the value of the 'DataPackageIdName' field (the value of the association in the Name property) in the original record.
        /// </summary>
        public string PreviousDataPackageIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("datapackageid");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'DataQueryXml' field in the original record.
        /// </summary>
        public string PreviousDataQueryXml
        {
            get
            {
                return this.GetPreviousFieldValue<string>("dataqueryxml");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'Description' field in the original record.
        /// </summary>
        public string PreviousDescription
        {
            get
            {
                return this.GetPreviousFieldValue<string>("description");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'DisplayName' field in the original record.
        /// </summary>
        public string PreviousDisplayName
        {
            get
            {
                return this.GetPreviousFieldValue<string>("displayname");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'ExportMessage' field in the original record.
        /// </summary>
        public string PreviousExportMessage
        {
            get
            {
                return this.GetPreviousFieldValue<string>("exportmessage");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'IgnoreExportColumns' field in the original record.
        /// </summary>
        public string PreviousIgnoreExportColumns
        {
            get
            {
                return this.GetPreviousFieldValue<string>("ignoreexportcolumns");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'IgnoreUpdateColumns' field in the original record.
        /// </summary>
        public string PreviousIgnoreUpdateColumns
        {
            get
            {
                return this.GetPreviousFieldValue<string>("ignoreupdatecolumns");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'ImportMessage' field in the original record.
        /// </summary>
        public string PreviousImportMessage
        {
            get
            {
                return this.GetPreviousFieldValue<string>("importmessage");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'IsFileTypeImage' field in the original record.
        /// </summary>
        public System.Nullable<bool> PreviousIsFileTypeImage
        {
            get
            {
                return this.GetPreviousFieldValue<System.Nullable<bool>>("isfiletypeimage");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'Order' field in the original record.
        /// </summary>
        public System.Nullable<int> PreviousOrder
        {
            get
            {
                return this.GetPreviousFieldValue<System.Nullable<int>>("order");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'PostExecutePluginId' field in the original record.
        /// </summary>
        public System.Nullable<System.Guid> PreviousPostExecutePluginId
        {
            get
            {
                return this.GetPreviousGuidValue("postexecutepluginid");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'PreExecutePluginId' field in the original record.
        /// </summary>
        public System.Nullable<System.Guid> PreviousPreExecutePluginId
        {
            get
            {
                return this.GetPreviousGuidValue("preexecutepluginid");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'RecordType' field in the original record.
        /// </summary>
        public string PreviousRecordType
        {
            get
            {
                return this.GetPreviousFieldValue<string>("recordtype");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'UpdateData' field in the original record.
        /// </summary>
        public System.Nullable<bool> PreviousUpdateData
        {
            get
            {
                return this.GetPreviousFieldValue<System.Nullable<bool>>("updatedata");
            }
        }

        /// <summary>
        /// Gets the value of the 'PostExecutePluginId' field in the original record.
        /// </summary>
        public string PreviousPostExecutePluginIdName
        {
            get
            {
                // Returns the display name of the reference as loaded, not its id.
                return this.GetPreviousReferenceFieldValueName("postexecutepluginid");
            }
        }

        /// <summary>
        /// Gets the value of the 'PreExecutePluginId' field in the original record.
        /// </summary>
        public string PreviousPreExecutePluginIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("preexecutepluginid");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool ContinueOnErrorHasChanged
        {
            get
            {
                // True only after a setter wrote a differing value and before save.
                return HasChanged("continueonerror");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool DataPackageIdHasChanged
        {
            get
            {
                return HasChanged("datapackageid");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool DataQueryXmlHasChanged
        {
            get
            {
                return HasChanged("dataqueryxml");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool DescriptionHasChanged
        {
            get
            {
                return HasChanged("description");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool DisplayNameHasChanged
        {
            get
            {
                return HasChanged("displayname");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool ExportMessageHasChanged
        {
            get
            {
                return HasChanged("exportmessage");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool IgnoreExportColumnsHasChanged
        {
            get
            {
                return HasChanged("ignoreexportcolumns");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool IgnoreUpdateColumnsHasChanged
        {
            get
            {
                return HasChanged("ignoreupdatecolumns");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool ImportMessageHasChanged
        {
            get
            {
                return HasChanged("importmessage");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool IsFileTypeImageHasChanged
        {
            get
            {
                return HasChanged("isfiletypeimage");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool OrderHasChanged
        {
            get
            {
                return HasChanged("order");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool PostExecutePluginIdHasChanged
        {
            get
            {
                return HasChanged("postexecutepluginid");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool PreExecutePluginIdHasChanged
        {
            get
            {
                return HasChanged("preexecutepluginid");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool RecordTypeHasChanged
        {
            get
            {
                return HasChanged("recordtype");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool UpdateDataHasChanged
        {
            get
            {
                return HasChanged("updatedata");
            }
        }
        #endregion automatically generated code

        #region Extended Method

        /// <summary>
        /// Retrieves a specified Data Package using query
        /// </summary>
        /// <param name="id">Id of the Data Package to look for</param>
        /// <param name="includeDisplayNameData">Include display names for reference (lookup) fields</param>
        /// <param name="fields">Specified field/traits to retrieve</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The caller chooses the columns; passing GetFieldNames gives the full record.
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };

            // Single equality condition on the key, so at most one row is returned.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Is, id);

            return query;
        }

        /// <summary>
        /// SDK Framework generated: Retrieves a specified Data Package using query
        /// </summary>
        /// <param name="id">Id of the Data Package to look for</param>
        /// <param name="includeFormattedData">Include display names for reference field</param>
        public override DataQuery RetriveByIdQuery(System.Guid id, bool includeFormattedData)
        {
            // Always retrieves the full column list from GetFieldNames.
            return DataPackageItemMetadata.RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// SDK Framework generated: Generates DataQuery for multiple data packages
        /// </summary>    
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is applied, so every data package item is matched.
            DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            return query;
        }
        #endregion

        #region Constant Definitions

        /// <summary>
        /// Field name constants; Inactive is listed here though GetFieldNames does not retrieve it.
        /// </summary>
        public static class Fields
        {
            public static readonly string ContinueOnError = "continueonerror";
            public static readonly string DataPackageId = "datapackageid";
            public static readonly string DataQueryXml = "dataqueryxml";
            public static readonly string Description = "description";
            public static readonly string DisplayName = "displayname";
            public static readonly string ExportMessage = "exportmessage";
            public static readonly string IgnoreExportColumns = "ignoreexportcolumns";
            public static readonly string IgnoreUpdateColumns = "ignoreupdatecolumns";
            public static readonly string ImportMessage = "importmessage";
            public static readonly string Inactive = "inactive";
            public static readonly string IsFileTypeImage = "isfiletypeimage";
            public static readonly string Order = "order";
            public static readonly string PostExecutePluginId = "postexecutepluginid";
            public static readonly string PreExecutePluginId = "preexecutepluginid";
            public static readonly string RecordType = "recordtype";
            public static readonly string UpdateData = "updatedata";
        }

        #endregion
    }
}
