/*
 * Maps a productimportlog row onto the BusinessData field store. A row records an imported file by
 * name and binary content, a numeric status, a log text, four nullable yes/no flags, the product
 * and the product version. Typed properties read and write fields by name, and the HasChanged and
 * OldValue companions expose base change tracking for the same names. Query builders produce a
 * single-record query, a bare list query and a request-driven list with search, paging, sorting
 * and parent filtering; the formatted variants join the product name and the status text. DataView
 * describes the default grid columns, and ProductImportLogProperties holds the field-name
 * constants and length limits.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Product Import Log
    /// </summary>
    [Serializable, DataContract]
    public class ProductImportLog : BusinessData
    {
    #region "Constructors"
    
        /// <summary>
        /// Table and key names used by the base constructor, every query builder and
        /// OnDeserializing; ProductImportLogProperties repeats the same strings.
        /// </summary>
        public const string DatabaseTableName = "productimportlog";
        public const string DatabasePrimaryKeyName = "productimportlogid";

        /// <summary>
        /// Columns for the plain queries: the key and every data column, including the binary data
        /// and logtext, without the audit columns.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "data",
                "databasebackuptaken",
                "filename",
                "isdowntimescheduled",
                "istested",
                "logtext",
                "productid",
                "productversion",
                "statusid",
                "willbesmoketested"
            };
        }

        /// <summary>
        /// Same data columns plus createdby, createdon, modifiedby and modifiedon; used when
        /// RetriveByIdQuery is asked for formatted data.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "createdby",
                "createdon",
                "data",
                "databasebackuptaken",
                "filename",
                "isdowntimescheduled",
                "istested",
                "logtext",
                "modifiedby",
                "modifiedon",
                "productid",
                DatabasePrimaryKeyName,
                "productversion",
                "statusid",
                "willbesmoketested"
            };
        }

        /// <summary>
        /// List-query columns: GetAllFields minus data and logtext, so a page of log rows carries
        /// neither the file bytes nor the log text. Fetching a single record by id is the way to
        /// get those two.
        /// </summary>
        private string[] GetFieldsForRetrieveMultiple()
        {
            return new string[] {
                "createdby",
                "createdon",
                "databasebackuptaken",
                "filename",
                "isdowntimescheduled",
                "istested",
                "modifiedby",
                "modifiedon",
                "productid",
                DatabasePrimaryKeyName,
                "productversion",
                "statusid",
                "willbesmoketested"
            };
        }
        
        /// <summary>
        /// Hands the table and key names to BusinessData; OnDeserializing covers the
        /// deserialization path that skips this constructor.
        /// </summary>
        public ProductImportLog() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    #endregion
    #region "Properties"
    
    
        /// <summary>
        /// Name
        /// StartsWith
        /// </summary>
        [IgnoreDataMember]
        public string FileName
        {
            get
            {
                // Named as the primary field by ProductImportLogProperties.PrimaryFieldName; it is
                // also the column that the SearchBy prefix filter matches.
                return GetFieldValue<string>("filename");
            }
            set
            {
                this["filename"] = value;
            }
        }
        
        /// <summary>
        /// Data
        /// Data
        /// </summary>
        [IgnoreDataMember,
        XmlIgnore]
        public byte[] Data
        {
            get
            {
                // The byte array is excluded from both data contract and XML serialization, so it
                // moves only through the field store; list queries do not select it.
                return GetFieldValue<byte[]>("data");
            }
            set
            {
                this["data"] = value;
            }
        }
        
        /// <summary>
        /// Status
        /// Status
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<int> StatusId
        {
            get
            {
                // Stored as a number. Its display text comes from the option set join in the
                // formatted queries, matched on numericcode, and is read back through
                // StatusIdName.
                return GetFieldValue<int?>("statusid");
            }
            set
            {
                this["statusid"] = value;
            }
        }
        
        /// <summary>
        /// Log Text
        /// Plain Text
        /// </summary>
        [IgnoreDataMember]
        public string LogText
        {
            get
            {
                return GetFieldValue<string>("logtext");
            }
            set
            {
                this["logtext"] = value;
            }
        }
        
        /// <summary>
        /// Tested?
        /// ConfirmationOption
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> IsTested
        {
            get
            {
                // Like the other three yes/no fields, null means unset, and its ShouldSerialize
                // method omits the null case from output.
                return GetFieldValue<bool?>("istested");
            }
            set
            {
                this["istested"] = value;
            }
        }
        
        /// <summary>
        /// Backup Taken?
        /// ConfirmationOption
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> DatabaseBackupTaken
        {
            get
            {
                return GetFieldValue<bool?>("databasebackuptaken");
            }
            set
            {
                this["databasebackuptaken"] = value;
            }
        }
        
        /// <summary>
        /// Smoke Tested?
        /// ConfirmationOption
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> WillBeSmokeTested
        {
            get
            {
                return GetFieldValue<bool?>("willbesmoketested");
            }
            set
            {
                this["willbesmoketested"] = value;
            }
        }
        
        /// <summary>
        /// Down Time Scheduled?
        /// ConfirmationOption
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> IsDownTimeScheduled
        {
            get
            {
                return GetFieldValue<bool?>("isdowntimescheduled");
            }
            set
            {
                this["isdowntimescheduled"] = value;
            }
        }
        
        /// <summary>
        /// productid
        /// Product
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> ProductId
        {
            get
            {
                // Product link, read with the Guid-specific getter; the request-driven list
                // filters on this column when only ParentId is given.
                return GetGuidValue("productid");
            }
            set
            {
                this["productid"] = value;
            }
        }
        
        /// <summary>
        /// Version
        /// StartsWith
        /// </summary>
        [IgnoreDataMember]
        public string ProductVersion
        {
            get
            {
                // Free text with no format checks here; ProductImportLogProperties gives it a
                // 40-character limit that nothing in these files applies.
                return GetFieldValue<string>("productversion");
            }
            set
            {
                this["productversion"] = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Name has changed.
        /// Name
        /// </summary>
        [XmlIgnore]
        public bool FileNameHasChanged
        {
            get
            {
                // Change flags consult base tracking under the same keys the setters write;
                // XmlIgnore keeps them out of XML output.
                return HasChanged("filename");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Data has changed.
        /// Data
        /// </summary>
        [XmlIgnore]
        public bool DataHasChanged
        {
            get
            {
                return HasChanged("data");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Status has changed.
        /// Status
        /// </summary>
        [XmlIgnore]
        public bool StatusIdHasChanged
        {
            get
            {
                return HasChanged("statusid");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Log Text has changed.
        /// Plain Text
        /// </summary>
        [XmlIgnore]
        public bool LogTextHasChanged
        {
            get
            {
                return HasChanged("logtext");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Tested? has changed.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public bool IsTestedHasChanged
        {
            get
            {
                return HasChanged("istested");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Backup Taken? has changed.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public bool DatabaseBackupTakenHasChanged
        {
            get
            {
                return HasChanged("databasebackuptaken");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Smoke Tested? has changed.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public bool WillBeSmokeTestedHasChanged
        {
            get
            {
                return HasChanged("willbesmoketested");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Down Time Scheduled? has changed.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public bool IsDownTimeScheduledHasChanged
        {
            get
            {
                return HasChanged("isdowntimescheduled");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Product has changed.
        /// Product
        /// </summary>
        [XmlIgnore]
        public bool ProductIdHasChanged
        {
            get
            {
                return HasChanged("productid");
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether Version has changed.
        /// StartsWith
        /// </summary>
        [XmlIgnore]
        public bool ProductVersionHasChanged
        {
            get
            {
                return HasChanged("productversion");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Name.
        /// Name
        /// </summary>
        [XmlIgnore]
        public string FileNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("filename");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Data.
        /// Data
        /// </summary>
        [XmlIgnore]
        public byte[] DataOldValue
        {
            get
            {
                // Previous byte array as held by base tracking, read with the generic getter the
                // same way Data is read.
                return GetPreviousFieldValue<byte[]>("data");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Status.
        /// Status
        /// </summary>
        [XmlIgnore]
        public System.Nullable<int> StatusIdOldValue
        {
            get
            {
                return GetPreviousFieldValue<int?>("statusid");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Log Text.
        /// Plain Text
        /// </summary>
        [XmlIgnore]
        public string LogTextOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("logtext");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Tested?.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public System.Nullable<bool> IsTestedOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("istested");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Backup Taken?.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public System.Nullable<bool> DatabaseBackupTakenOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("databasebackuptaken");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Smoke Tested?.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public System.Nullable<bool> WillBeSmokeTestedOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("willbesmoketested");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Down Time Scheduled?.
        /// ConfirmationOption
        /// </summary>
        [XmlIgnore]
        public System.Nullable<bool> IsDownTimeScheduledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("isdowntimescheduled");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Product.
        /// Product
        /// </summary>
        [XmlIgnore]
        public System.Nullable<System.Guid> ProductIdOldValue
        {
            get
            {
                // Guid fields use the Guid-specific previous-value getter, matching the getter
                // ProductId uses.
                return GetPreviousGuidValue("productid");
            }
        }
        
        /// <summary>
        /// Gets the previous value of Version.
        /// StartsWith
        /// </summary>
        [XmlIgnore]
        public string ProductVersionOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("productversion");
            }
        }                                                                                                                                                                                                                                                                                                                                                                                                                                                                            
    #endregion
    #region "Methods"                                                
        /// <summary>
        /// ShouldSerialize pattern honoured by XmlSerializer: each nullable field here is left out
        /// when null; FileName, LogText and ProductVersion have no such method.
        /// </summary>
        public bool ShouldSerializeStatusId()
			=> StatusId != null;
            
        public bool ShouldSerializeIsTested()
			=> IsTested != null;
            
        public bool ShouldSerializeDatabaseBackupTaken()
			=> DatabaseBackupTaken != null;
            
        public bool ShouldSerializeWillBeSmokeTested()
			=> WillBeSmokeTested != null;
            
        public bool ShouldSerializeIsDownTimeScheduled()
			=> IsDownTimeScheduled != null;
            
        public bool ShouldSerializeProductId()
			=> ProductId != null;
                                                                                                                                    
        /// <summary>
        /// productid_cwname
        /// Name
        /// </summary>
        [XmlIgnore, IgnoreDataMember]
        public string ProductIdName
        {
            get
            {
                // The product display name is kept by the base reference-name helpers against
                // productid, not as a column of this table.
                return GetReferenceFieldValueName("productid");
            }
            set
            {
                SetReferenceFieldValueName("productid", value);
            }
        }
        
        [XmlIgnore]
        public bool ProductIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("productid");
            }
        }
        
        [XmlIgnore]
        public string ProductIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("productid");
            }
        }
        
        /// <summary>
        /// statusid_cwname
        /// Name
        /// </summary>
        [XmlIgnore, IgnoreDataMember]
        public string StatusIdName
        {
            get
            {
                // Status text is kept against the statusid field by the same helpers; unlike
                // ProductIdName it has no HasChanged or OldValue companion.
                return GetReferenceFieldValueName("statusid");
            }
            set
            {
                SetReferenceFieldValueName("statusid", value);
            }
        }
		
		
        /// <summary>
        /// Single record by key. With formatted data it adds the audit columns, a left join for the
        /// product name and a filtered left join for the status text; the key condition is added in
        /// both cases.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (includeFormattedData == true)
            {
                query.AddThisTableFields(GetAllFields());
				query.Fields.Add(new DataField("name", "productproductid", "productid_cwname"));
				query.AddThisTableRelationship("product", "productid", "productid", JoinOperator.LeftJoin, "productproductid", 
false);
				// Status text comes from optionsetvalue rows joined under alias
				// optionsetvaluestatusid, restricted to optionsetid equal to the hard-coded Guid.
				// AddFieldJoin then matches optionsetvalue.numericcode to
				// productimportlog.statusid. Because it is a left join, a status number with no
				// matching row still returns the log row, just without status text.
				query.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", JoinOperator.LeftJoin, 
Guid.Parse("195efda7-ada3-47f8-bbcf-a9d2ad9f2d0c"), false).AddFieldJoin("numericcode", DatabaseTableName, "statusid");
			}
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Bare list query: plain fields, an empty AND filter, no order and no paging.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
                                            {
                                                PrimaryKeyName = DatabasePrimaryKeyName,
                                                Filter = new DataFilter(LogicalOperator.And)
                                            };
            return query;
        }

        /// <summary>
        /// Builds the list query in a fixed order: reduced field list, optional joins, newest-first
        /// default sort, paging, caller sort, key tiebreaker, file name search, then the parent
        /// filter.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetFieldsForRetrieveMultiple())
                                            {
                                                PrimaryKeyName = DatabasePrimaryKeyName,
                                                Filter = new DataFilter(LogicalOperator.And)
                                            };

            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("name", "productproductid", "productid_cwname"));
                query.AddThisTableRelationship("product", "productid", "productid", JoinOperator.LeftJoin, 
"productproductid", false);
                query.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", JoinOperator.LeftJoin, 
Guid.Parse("195efda7-ada3-47f8-bbcf-a9d2ad9f2d0c"), false).AddFieldJoin("numericcode", DatabaseTableName, "statusid");
            }


			// Newest logs first by default; the whole default order is replaced when the request
			// carries sort options.
			query.AddThisTableOrder("createdon", LorvoVia.Foundation.Enums.SortOrder.Descending);
			
            // When UsePaging is set, PageNumber and RecordsPerPage must both have values, since
            // .Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

			if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
				query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

			// Appended in every case so equal sort values come back in a stable order. Example:
			// with no sort options the order is createdon desc, productimportlogid asc; with
			// options [filename asc] it is filename asc, productimportlogid asc.
			query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
			
			// A non-empty SearchBy adds a nested OR group holding a single condition, so it acts
			// as a plain prefix match on the file name, combined by AND with the rest. Example:
			// SearchBy "setup" keeps "setup_v2.zip" but not "old_setup.zip".
			if (request.SearchBy.IsNotEmpty())
			{
			query.Filter.AddFilter(LogicalOperator.Or)
				.AddCondition(query.TableAlias, "FileName", LorvoVia.Foundation.Enums.ConditionOperatorType.BeginsWith, request.SearchBy);
			}	
			// A caller-supplied parent column is validated as a database object name before use.
			// With only ParentId, productid is used; with no ParentId there is no parent filter at
			// all.
			if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId != null)
			{
				ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
    			query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
			else if (request.ParentId != null)
			{
    			query.AddThisTableCondition("productid", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
            return query;
        }
        
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            // Data contract deserialization skips the constructor, so the table and key names are
            // restored here before the object is used.
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName     = DatabasePrimaryKeyName;
        }
    #endregion
        /// <summary>
        /// Builds a fresh default PublishedDataView on every read, so a caller can change the
        /// result without affecting later reads. Columns follow the order added: name, version, the
        /// four yes/no flags, status text, then creator and creation time.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var dataView = new PublishedDataView() { DefaultView = true };
                // The name column is the only one passed true in the fifth position; the two audit
                // columns use 101 and 102 in the fourth position where the others use 1 or 2.
                dataView.AddColumn(ProductImportLogProperties.FileName, "Name", 300, 1, true, DataType.Unknown);
                dataView.AddColumn(ProductImportLogProperties.ProductVersion, "Version", 200, 1, false, DataType.Unknown);
                dataView.AddColumn(ProductImportLogProperties.DatabaseBackupTaken, "Backup Taken?", 150, 2, false,
DataType.Boolean);
                dataView.AddColumn(ProductImportLogProperties.IsTested, "Tested?", 150, 2, false, DataType.Boolean);
                dataView.AddColumn(ProductImportLogProperties.WillBeSmokeTested, "Smoke Tested?", 150, 2, false,
DataType.Boolean);
                dataView.AddColumn(ProductImportLogProperties.IsDownTimeScheduled, "Down Time Scheduled?", 150, 2,
false, DataType.Boolean);
                // Binds to statusid_cwname, the alias the formatted queries give the joined status
                // text, rather than the numeric statusid.
                dataView.AddColumn(ProductImportLogProperties.StatusIdName, "Status", 150, 2, false, DataType.Unknown);
                // The audit columns are written as literal names because
                // ProductImportLogProperties defines no constants for them.
                dataView.AddColumn("createdby_cwname", "Created By", 200, 101, false, DataType.Unknown);
                dataView.AddColumn("CreatedOn", "Created On", 150, 102, false, DataType.DateTime);
                return dataView;
            }
        }
    }

    /// <summary>
    /// Product Import Log
    /// </summary>
    public static class ProductImportLogProperties
    {
        /// <summary>
        /// Same table and key names as the constants on ProductImportLog.
        /// </summary>
        public static readonly string DatabaseTableName = "productimportlog";
        public static readonly string DatabasePrimaryKeyName = "productimportlogid";
        /// <summary>
        /// Marks filename as the primary field, the one shown first in DataView and matched by the
        /// SearchBy prefix filter.
        /// </summary>
        public static readonly string PrimaryFieldName = "filename";
        /// <summary>
        /// Name
        /// </summary>
        public static readonly string FileName = "filename";
        /// <summary>
        /// Data
        /// </summary>
        public static readonly string Data = "data";
        /// <summary>
        /// Status
        /// </summary>
        public static readonly string StatusId = "statusid";
        /// <summary>
        /// Log Text
        /// </summary>
        public static readonly string LogText = "logtext";
        /// <summary>
        /// Tested?
        /// </summary>
        public static readonly string IsTested = "istested";
        /// <summary>
        /// Backup Taken?
        /// </summary>
        public static readonly string DatabaseBackupTaken = "databasebackuptaken";
        /// <summary>
        /// Smoke Tested?
        /// </summary>
        public static readonly string WillBeSmokeTested = "willbesmoketested";
        /// <summary>
        /// Down Time Scheduled?
        /// </summary>
        public static readonly string IsDownTimeScheduled = "isdowntimescheduled";
        /// <summary>
        /// Product
        /// </summary>
        public static readonly string ProductId = "productid";
        /// <summary>
        /// Version
        /// </summary>
        public static readonly string ProductVersion = "productversion";
        /// <summary>
        /// Name
        /// </summary>
        public static readonly string ProductIdName = "productid_cwname";
        /// <summary>
        /// Name
        /// </summary>
        public static readonly string StatusIdName = "statusid_cwname";
        /// <summary>
        /// Maximum lengths for the named text fields; nothing in these files checks values against
        /// them.
        /// </summary>
        public static readonly int FileName_MaxLength = 280;
        public static readonly int ProductVersion_MaxLength = 40;
        public static readonly int ProductIdName_MaxLength = 200;
    }
}
