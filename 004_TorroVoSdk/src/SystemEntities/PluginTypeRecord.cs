/*
 * Maps one row of the plugintype table onto a keyed field store inherited from BusinessData. Each
 * typed property reads through GetFieldValue or GetGuidValue and writes through the indexer under
 * its lowercase column name. The same column names drive the change-tracking, old-value and
 * reference-name members. The query builders turn the column lists into DataQuery objects: either
 * a single-row lookup by primary key, or a filtered, sorted and optionally paged list driven by a
 * RetrieveMultipleRequest. When formatted data is requested they add left joins that return
 * display names in fields ending in _cwname. Before a record is saved, create and update
 * validation checks the required fields, a positive interface type and maximum string lengths.
 */
using System;
using System.Collections.Generic;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
namespace  TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Exposes business properties and methods that enable you to manage records in the plugintype table. 
    /// </summary>
    [Serializable]
    [DataContract]
    public class PluginTypeRecord: BusinessData
    {
        /// <summary>
        /// Passed to the base constructor and reused by every query builder and by OnDeserializing,
        /// so a change here moves all of them to the new table or key.
        /// </summary>
        public const string DatabaseTableName = "plugintype";
        public const string DatabasePrimaryKeyName = "plugintypeid";

        /// <summary>
        /// Columns for the plain queries: the primary key first, then the business columns, without
        /// the createdby, createdon, modifiedby and modifiedon audit columns that GetAllFields
        /// adds.
        /// </summary>
        private string[] GetFields()
        {
            return new[]{
             DatabasePrimaryKeyName 
            , "businessmoduleid"
            , "displayname"
            , "inactive"
            , "interfacetype"
            , "name"
            , "originatingproductid"
            , "pluginassemblyid"
            , "pluginassemblyname"
            , "plugingroup"
            , "pluginparameters"
            };
        }
        
        /// <summary>
        /// Full column set including the audit columns, used when formatted data is requested by id
        /// and for every request-based list query; createdby and modifiedby are also the join keys
        /// for the user name lookups.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[]{
              "businessmoduleid"
            , "createdby"
            , "createdon"
            , "displayname"
            , "inactive"
            , "interfacetype"
            , "modifiedby"
            , "modifiedon"
            , "name"
            , "originatingproductid"
            , "pluginassemblyid"
            , "pluginassemblyname"
            , "plugingroup"
            , "pluginparameters"
            , DatabasePrimaryKeyName 
            };
        }

        public PluginTypeRecord(): base(DatabaseTableName, DatabasePrimaryKeyName)
        { 
        }
        #region DataTable Schema Members
        
        /// <summary>
        /// The value lives in the base field store under pluginassemblyid, so reads and writes use
        /// the same key as the HasChanged, OldValue and IdName members below; IgnoreDataMember
        /// keeps the property itself out of DataContract serialization.
        /// </summary>
        [IgnoreDataMember]
        public Guid? PluginAssemblyId
        {
            get
            {  
                return GetGuidValue("pluginassemblyid");
             }
            set
            {
                this["pluginassemblyid"] = value;
            }
        }
        
        [IgnoreDataMember]
        public String DisplayName
        {
            get
            {  
                return GetFieldValue<string>("displayname");
             }
            set
            {
                this["displayname"] = value;
            }
        }
        
        [IgnoreDataMember]
        public String Name
        {
            get
            {  
                return GetFieldValue<string>("name");
             }
            set
            {
                this["name"] = value;
            }
        }
        
        /// <summary>
        /// Numeric code of an option set value; validation rejects it unless positive, and the
        /// formatted queries join it to optionsetvalue.numericcode to fetch the label text.
        /// </summary>
        [IgnoreDataMember]
        public int? InterfaceType
        {
            get
            {  
                return GetFieldValue<Nullable<int>>("interfacetype");
             }
            set
            {
                this["interfacetype"] = value;
            }
        }
        
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get
            {  
                return GetGuidValue("originatingproductid");
             }
            set
            {
                this["originatingproductid"] = value;
            }
        }
        
        [IgnoreDataMember]
        public String PluginGroup
        {
            get
            {  
                return GetFieldValue<string>("plugingroup");
             }
            set
            {
                this["plugingroup"] = value;
            }
        }
        
        [IgnoreDataMember]
        public String PluginParameters
        {
            get
            {  
                return GetFieldValue<string>("pluginparameters");
             }
            set
            {
                this["pluginparameters"] = value;
            }
        }
        
        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            get
            {  
                return GetGuidValue("businessmoduleid");
             }
            set
            {
                this["businessmoduleid"] = value;
            }
        }
        
        /// <summary>
        /// The request-based list query adds inactive = false, so rows with this set to true are
        /// left out of those lists.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get
            {  
                return GetFieldValue<Nullable<bool>>("inactive");
             }
            set
            {
                this["inactive"] = value;
            }
        }
        
        [IgnoreDataMember]
        public String PluginAssemblyName
        {
            get
            {  
                return GetFieldValue<string>("pluginassemblyname");
             }
            set
            {
                this["pluginassemblyname"] = value;
            }
        }
        #endregion

        #region Has Changed Members
        /// <summary>
        /// Each flag passes HasChanged the same column name its matching property uses, so renaming
        /// a column means changing it in both places.
        /// </summary>
        [XmlIgnore]
        public bool PluginAssemblyIdHasChanged => HasChanged("pluginassemblyid");
        [XmlIgnore]
        public bool DisplayNameHasChanged => HasChanged("displayname");
        [XmlIgnore]
        public bool NameHasChanged => HasChanged("name");
        [XmlIgnore]
        public bool InterfaceTypeHasChanged => HasChanged("interfacetype");
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged => HasChanged("originatingproductid");
        [XmlIgnore]
        public bool PluginGroupHasChanged => HasChanged("plugingroup");
        [XmlIgnore]
        public bool PluginParametersHasChanged => HasChanged("pluginparameters");
        [XmlIgnore]
        public bool BusinessModuleIdHasChanged => HasChanged("businessmoduleid");
        [XmlIgnore]
        public bool InactiveHasChanged => HasChanged("inactive");
        [XmlIgnore]
        public bool PluginAssemblyNameHasChanged => HasChanged("pluginassemblyname");
        #endregion

        #region Get Old Values

        /// <summary>
        /// Previous values are read with the same typed helper style as the current value, with
        /// Guid columns going through GetPreviousGuidValue.
        /// </summary>
        [XmlIgnore]
        public Guid? PluginAssemblyIdOldValue => GetPreviousGuidValue("pluginassemblyid");
        [XmlIgnore]
        public String DisplayNameOldValue => GetPreviousFieldValue<string>("displayname");
        [XmlIgnore]
        public String NameOldValue => GetPreviousFieldValue<string>("name");
        [XmlIgnore]
        public int? InterfaceTypeOldValue => GetPreviousFieldValue<Nullable<int>>("interfacetype");
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue => GetPreviousGuidValue("originatingproductid");
        [XmlIgnore]
        public String PluginGroupOldValue => GetPreviousFieldValue<string>("plugingroup");
        [XmlIgnore]
        public String PluginParametersOldValue => GetPreviousFieldValue<string>("pluginparameters");
        [XmlIgnore]
        public Guid? BusinessModuleIdOldValue => GetPreviousGuidValue("businessmoduleid");
        [XmlIgnore]
        public bool? InactiveOldValue => GetPreviousFieldValue<Nullable<bool>>("inactive");
        [XmlIgnore]
        public String PluginAssemblyNameOldValue => GetPreviousFieldValue<string>("pluginassemblyname");
        #endregion

        #region Should Serialize Members
        /// <summary>
        /// XmlSerializer finds ShouldSerialize methods by naming convention and writes the matching
        /// property only when the method returns true, so a null id, interface type or inactive
        /// flag is omitted from the XML.
        /// </summary>
        public bool ShouldSerializePluginAssemblyId()
        {
            return PluginAssemblyId != null;
        }
        public bool ShouldSerializeInterfaceType()
        {
            return InterfaceType != null;
        }
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId != null;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive!=null;
        }
        #endregion

        #region Reference Record Id Name Members
        /// <summary>
        /// Display name of the referenced plugin assembly, held in the base store against the
        /// pluginassemblyid key rather than as its own column, and excluded from both XML and
        /// DataContract serialization.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string PluginAssemblyIdName
        {
            get { return GetReferenceFieldValueName("pluginassemblyid"); }
            set { SetReferenceFieldValueName("pluginassemblyid", value); }
        }
        
        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }
        
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
        }
        #endregion

        #region Reference Record Id Name Has Changed Members
        /// <summary>
        /// Change checks for the reference names, keyed by the id column in the same way as the
        /// name properties above.
        /// </summary>
        [XmlIgnore]
        public bool PluginAssemblyIdNameHasChanged => HasReferenceFieldValueNameChanged("pluginassemblyid");
        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged => HasReferenceFieldValueNameChanged("originatingproductid");
        [XmlIgnore]
        public bool BusinessModuleIdNameHasChanged => HasReferenceFieldValueNameChanged("businessmoduleid");
        #endregion

        #region Reference Record Id Name Old Values
        /// <summary>
        /// Previous reference names, looked up by the same id column keys.
        /// </summary>
        [XmlIgnore]
        public string PluginAssemblyIdNameOldValue => GetPreviousReferenceFieldValueName("pluginassemblyid");
        [XmlIgnore]
        public string OriginatingProductIdNameOldValue => GetPreviousReferenceFieldValueName("originatingproductid");
        [XmlIgnore]
        public string BusinessModuleIdNameOldValue => GetPreviousReferenceFieldValueName("businessmoduleid");
        #endregion

        #region Option Set Members
        
        /// <summary>
        /// Option set label for InterfaceType, kept through the same reference-name mechanism as
        /// the lookup names and keyed by interfacetype.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string InterfaceTypeName
        {
            get { return GetReferenceFieldValueName("interfacetype"); }
            set { SetReferenceFieldValueName("interfacetype", value); }
        }

        #endregion

        /// <summary>
        /// Without formatted data this selects the GetFields columns. With it, the query also takes
        /// every GetAllFields column and left joins pluginassembly, two systemuser aliases,
        /// product, businessmodule and a filtered optionsetvalue, each adding one named column.
        /// Left joins keep the plugin type row even when a reference column is null or matches
        /// nothing; that name field is then empty.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id,bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter= new DataFilter(LogicalOperator.And) };
            if(includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
            	// The second argument of each DataField is the alias that the matching
            	// AddThisTableRelationship call below gives its join; creator and modifier need
            	// separate systemuser aliases because the same table is joined twice.
            	query.Fields.Add(new DataField("displayname", "pluginassemblypluginassemblyid", "pluginassemblyid_cwname"));
            	query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.AddThisTableRelationship("pluginassembly", "pluginassemblyid", "pluginassemblyid", JoinOperator.LeftJoin, "pluginassemblypluginassemblyid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.Fields.Add(new DataField("text", "optionsetvalueinterfacetype", "interfacetype_cwname"));
                // The optionsetvalue join is restricted to one option set by its fixed id and then
                // matched on numericcode equal to this table's interfacetype, so the text field
                // carries the label for the stored code.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueinterfacetype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("694be322-f446-e311-af0e-1803731f3ee3")).AddFieldJoin("numericcode",DatabaseTableName,"interfacetype");
            }
            
            // The key condition is added after the optional joins in both branches, so every
            // variant returns at most the row with this id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Bare list query with the plain columns and an empty And filter, without the inactive
        /// filter, ordering or joins that the request-based overload adds.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return  new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
        }

        /// <summary>
        /// Inactive rows are always excluded, and formatted data adds the same joins as the by-id
        /// query. Ordering starts as displayname ascending, and request SortOptions replace it when
        /// any are given. The primary key is then appended in either case, so rows with equal sort
        /// values keep a stable order across pages.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            if(request.IncludeFormattedData==true)
            {
            	query.Fields.Add(new DataField("displayname", "pluginassemblypluginassemblyid", "pluginassemblyid_cwname"));
            	query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.AddThisTableRelationship("pluginassembly", "pluginassemblyid", "pluginassemblyid", JoinOperator.LeftJoin, "pluginassemblypluginassemblyid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.Fields.Add(new DataField("text", "optionsetvalueinterfacetype", "interfacetype_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueinterfacetype", "optionsetid", JoinOperator.LeftJoin,Guid.Parse("694be322-f446-e311-af0e-1803731f3ee3")).AddFieldJoin("numericcode",DatabaseTableName,"interfacetype");
            }
            query.AddThisTableOrder("displayname", SortOrder.Ascending);
            // Paging values are copied from the request only when UsePaging is true; otherwise
            // PageNumber and RecordsPerPage are left untouched.
            if (request.UsePaging==true)
            {
                query.PageNumber = (int)request.PageNumber;
                query.RecordsPerPage = (int)request.RecordsPerPage;
            }
            // Example: SortOptions holding name descending gives the order name desc, plugintypeid
            // asc; with no options the order is displayname asc, plugintypeid asc.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            // Search text goes into a nested Or group inside the top-level And filter, so a row
            // matches when DisplayName or Name contains it while still meeting the inactive and
            // parent conditions.
            if (request.SearchBy.IsNotEmpty())
            {
                DataFilter orFilter = query.Filter.AddFilter(LogicalOperator.Or);
            	orFilter.AddCondition(query.TableAlias, "DisplayName", ConditionOperatorType.Contains, request.SearchBy);
                orFilter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
            }

            // A named parent field is used only when a ParentId is also supplied, and the name
            // comes from the request, so it is first checked as a valid database object name. With
            // no field name, a ParentId filters on PluginAssemblyId, which lists the plugin types
            // of one assembly.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId!=null)
                {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId);
                }
            }
            else
            {
                if (request.ParentId!=null)
                {
                    query.AddThisTableCondition("PluginAssemblyId", ConditionOperatorType.Equal, request.ParentId);
                }
            }

            return query;
        }
        
        /// <summary>
        /// Length limits: DisplayName 250, Name 500, PluginGroup 100, PluginAssemblyName 256.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.DisplayName, "DisplayName", "Validation", 250);
            ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 500);
            ParameterHandler.ThrowIfMaxLengthExceed(this.PluginGroup, "PluginGroup", "Validation", 100);
            ParameterHandler.ThrowIfMaxLengthExceed(this.PluginAssemblyName, "PluginAssemblyName", "Validation", 256);
        }
        /// <summary>
        /// DataContract deserialization creates the object without running the constructor, so this
        /// restores the table and key names that the constructor would have passed to the base
        /// class.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }        

        
        /// <summary>
        /// The base checks run first, followed by these rules: a non-empty PluginAssemblyId,
        /// non-empty Name and DisplayName, a positive InterfaceType and the length limits. The
        /// first failing check throws, so later checks are not reached.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            ParameterHandler.ThrowIfGuidEmpty(PluginAssemblyId, "PluginAssemblyId", "Validation");
            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
            ParameterHandler.ThrowIfEmpty(DisplayName, "DisplayName", "Validation");
            ParameterHandler.ThrowIfNotPositive(InterfaceType, "InterfaceType", "Validation");
            this.ValidateMaxLength();
        }

        /// <summary>
        /// Same rules as ValidateForCreate after the base update checks, so an update that clears a
        /// required field or sets InterfaceType to zero or below is rejected.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            ParameterHandler.ThrowIfGuidEmpty(PluginAssemblyId, "PluginAssemblyId", "Validation");
            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
            ParameterHandler.ThrowIfEmpty(DisplayName, "DisplayName", "Validation");
            ParameterHandler.ThrowIfNotPositive(InterfaceType, "InterfaceType", "Validation");
            this.ValidateMaxLength();
        }
    }
}
