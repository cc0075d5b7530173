/*
 * Maps one row of the pluginassembly table to a typed record whose properties read and write a
 * shared per-field value store, with a changed flag and an old value for each field. The class
 * builds the data queries that load one assembly or a page of assemblies, and optionally joins the
 * creator, modifier and originating product so their names come back as *_cwname columns. Creation
 * and update go through the validation overrides, which check required names, the .dll file name
 * and the maximum lengths. IsValidForUpdate stops the assembly name and originating product from
 * being changed after creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Extensions;
using System.Net.Http;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class PluginAssemblyRecord : BusinessData
    {
        #region Database constraint
        public const string DatabaseTableName = "pluginassembly";
        public const string DatabasePrimaryKeyName = "pluginassemblyid";

        /// <summary>
        /// Lean column set for list and lookup queries; it leaves out the binary assemblycontent
        /// column and the audit columns.
        /// </summary>
        string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "assemblyname",
                "displayname",
                "inactive",
                "originatingproductid",
                "version",
            };
        }

        /// <summary>
        /// Full column set, including the assemblycontent blob, so any query built from it loads
        /// the binary payload as well.
        /// </summary>
        string[] GetAllFields()
        {
            return new string[] {
                "assemblycontent",
                "assemblyname",
                "createdby",
                "createdon",
                "displayname",
                "inactive",
                "modifiedby",
                "modifiedon",
                "originatingproductid",
                DatabasePrimaryKeyName,
                "version",
            };
        }
        #endregion

        #region Constructors
        public PluginAssemblyRecord(): base(DatabaseTableName, DatabasePrimaryKeyName)
		{

        }
        #endregion

        #region Properties
        /// <summary>
        /// Each property goes through the base field store by lowercase column name, so the
        /// property name and the column key must stay in step with GetFields and GetAllFields.
        /// </summary>
        [IgnoreDataMember]
        public string DisplayName
        {
            get { return GetFieldValue<string>("displayname"); }
            set { this["displayname"] = value; }
        }

        [IgnoreDataMember]
        public string AssemblyName
        {
            get { return GetFieldValue<string>("assemblyname"); }
            set { this["assemblyname"] = value; }
        }

        [IgnoreDataMember]
        public string Version
        {
            get { return GetFieldValue<string>("version"); }
            set { this["version"] = value; }
        }

        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            // Read through GetGuidValue rather than the generic getter, so the stored value is
            // turned into a Guid by that helper.
            get {return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        #endregion

        #region Additional properties

        /// <summary>
        /// Each HasChanged property reports whether the named column was set or altered since load,
        /// which lets callers react only to real edits.
        /// </summary>
        [XmlIgnore]
        public bool DisplayNameHasChanged
        {
            get { return HasChanged("displayname"); }
        }

        [XmlIgnore]
        public bool AssemblyNameHasChanged
        {
            get { return HasChanged("assemblyname"); }
        }

        [XmlIgnore]
        public bool VersionHasChanged
        {
            get { return HasChanged("version"); }
        }

        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }

        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        #endregion

        #region Old property values

        /// <summary>
        /// Each OldValue property returns the value the column held before the current edit, so it
        /// can be compared with the new one.
        /// </summary>
        [XmlIgnore]
        public string DisplayNameOldValue
        {
            get { return GetPreviousFieldValue<string>("displayname"); }
        }

        [XmlIgnore]
        public string AssemblyNameOldValue
        {
            get { return GetPreviousFieldValue<string>("assemblyname"); }
        }

        [XmlIgnore]
        public string VersionOldValue
        {
            get { return GetPreviousFieldValue<string>("version"); }
        }

        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }

        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }

        #endregion

        #region ShouldSerialize methods

        /// <summary>
        /// Used by XmlSerializer's ShouldSerialize pattern, so a null OriginatingProductId is left
        /// out of the XML instead of being written as an empty element.
        /// </summary>
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive != null;
        }

        #endregion

        #region Reference fields

        /// <summary>
        /// Holds the display name of the referenced product next to its id; it is kept apart from
        /// the id itself and is excluded from both serializers.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }

        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get{ return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get{ return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Retrieve By Id Query
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)                
            };
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Retrieve Multiple Query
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
        /// Retrieve Mutliple Query
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
             //query
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) 
            };
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
            }
            //sorting
            query.AddThisTableOrder("displayname", SortOrder.Ascending);
            if (request.UsePaging == true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            //search text
            if (request.SearchBy.IsNotEmpty())
            {
                // Search text goes into a nested OR group under the top-level AND filter, so a row
                // matches when either DisplayName or AssemblyName equals the text.
                var orFilter = query.Filter.AddFilter(LogicalOperator.Or);                
                orFilter.AddCondition(query.TableAlias, "DisplayName", ConditionOperatorType.TextEqual, request.SearchBy);                
                orFilter.AddCondition(query.TableAlias, "AssemblyName", ConditionOperatorType.TextEqual, request.SearchBy);                
            }
            return query;
        }

        /// <summary>
        /// Validate maximum size
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(DisplayName, "DisplayName", "Validation", 250);
            ParameterHandler.ThrowIfMaxLengthExceed(AssemblyName, "AssemblyName", "Validation", 256);
            ParameterHandler.ThrowIfMaxLengthExceed(Version, "Version", "Validation", 23);
        }
        #endregion

        #region Deserialization

        /// <summary>
        /// DataContract deserialization skips constructors, so the table and key names the
        /// constructor would pass to the base are set here before members are filled in.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion
        
        #region Blob

        /// <summary>
        /// The assembly binary is excluded from both XML and data-contract serialization. It is
        /// filled only by queries built from GetAllFields.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public byte[] AssemblyContent
        {
            get { return GetFieldValue<byte[]>("assemblycontent"); }
            set { this["assemblycontent"] = value; }
        }

        #endregion

        /// <summary>
        /// Is valid for update
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            var skipFields = new string[] { "assemblyname", "originatingproductid" };
            if (skipFields.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }
            return base.IsValidForUpdate(field);
        }


        /// <summary>
        /// Validate for create
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            ParameterHandler.ThrowIfEmpty(AssemblyName, "AssemblyName", "Validation");
            ParameterHandler.ThrowIfEmpty(DisplayName, "DisplayName", "Validation");
            if(!ValidationHelper.IsValidFileName(AssemblyName,new List<string>() { ".dll" }))
            {
                throw new TorroVoException("UnknownError", "Please enter a valid assembly name", "Validation", ExceptionCategory.Validation, ExceptionSeverity.Warning, new ArgumentException("Please enter a valid assembly name", "Name"));
            }
            ValidateMaxLength();
        }

        /// <summary>
        /// Validate for update
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            if (Contains("AssemblyName"))
            {
                ParameterHandler.ThrowIfEmpty(AssemblyName, "AssemblyName", "Validation");
            }
            if (Contains("DisplayName"))
            {
                ParameterHandler.ThrowIfEmpty(DisplayName, "DisplayName", "Validation");
            }
            ValidateMaxLength();            
        }
        
    }
}
