/*
 * Describes a record that maps one data form to another, in two shapes. DataFormMap is a metadata
 * object: its query builders select rows from the dataformmap table through the platform manager's
 * DbContext for a cache, and SetValue fills its properties column by column. DataFormMapRecord is
 * a business-data record whose typed properties read and write a value store kept by column name,
 * with per-column change tracking. ToBusinessData copies a DataFormMap's values into a new
 * DataFormMapRecord. When formatted data is requested, both classes' queries left-join dataform
 * twice and return each form's name under a _cwname alias, and the static properties classes hold
 * those column names.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    //// NOTES
    /// This file has been automatically generated, please edit with care. You may want to regenerate this file when changes occur in the database or in the metadata xml.
    /// You should not edit anything that is flagged GENERATED or is regarded as a SYSTEM property. Any changes to these may be overwritten with future code refreshes.
    /// 

    #region DataFormMap (Concrete)

    /// <summary>
    /// A record defining which DataForm upgrades to which DataForm.
    /// </summary>
    [Serializable, DataContract]
    public class DataFormMap : MetadataBase
    {
        #region SCHEMA

        /// <summary>
        /// These two names go to the base constructor, every query builder and OnDeserializing. The
        /// key name must be a const because SetValue uses it as a switch case label. It is matched
        /// against a lowercased field name, so it has to stay lowercase to ever match.
        /// </summary>
        public const string DatabaseTableName = "dataformmap";
        public const string DatabasePrimaryKeyName = "dataformmapid";

        /// <summary>
        /// Returns the seven columns loaded for the cached copy: the key plus the six mapped
        /// properties. A new array is built on each call, so a query that changes its field list
        /// cannot affect later calls.
        /// </summary>
        private string[] GetFields()
        {
            string[] fields = new string[] {
                DatabasePrimaryKeyName,
                "fromdataformid",
                "inactive",
                "ownerid",
                "owningbusinessunitid",
                "todataformid",
                "validforexport" };
            return fields;
        }

        /// <summary>
        /// Adds seven creation, modification, import and legacy columns to GetFields' seven,
        /// fourteen in all, in name order. Only the request-driven RetrieveMultipleQuery selects
        /// this list. SetValue has no case for the extra columns, so values read for them are
        /// dropped there.
        /// </summary>
        private string[] GetAllFields()
        {
            string[] fields = new string[] {
                "createdby",
                "createdon",
                DatabasePrimaryKeyName,
                "fromdataformid",
                "importcreatesequence",
                "importupdatesequence",
                "inactive",
                "legacyid",
                "modifiedby",
                "modifiedon",
                "ownerid",
                "owningbusinessunitid",
                "todataformid",
                "validforexport" };
            return fields;
        }

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Hands the table and key names to MetadataBase. The data-contract deserializer skips
        /// constructors, which is why OnDeserializing sets the same two names again.
        /// </summary>
        public DataFormMap() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region GENERATED PROPERTIES GET/SET

        #region METADATA/STANDARD FIELDS

        #region OWNER

        /// <summary>
        /// The record owner.
        /// </summary>
        [DataMember]
        public Guid? OwnerId { get; set; }

        #endregion

        #region OWNING BUSINESS UNIT

        /// <summary>
        /// The business unit the record belongs to.
        /// </summary>
        [DataMember]
        public Guid? OwningBusinessUnitId { get; set; }

        #endregion

        #region INACTIVE

        /// <summary>
        /// Is the metadata object visible to users?
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        #endregion

        #region VALIDFOREXPORT

        /// <summary>
        /// As with the other nullable properties, null means no value was set, and
        /// ShouldSerializeValidForExport then leaves the property out of XML output.
        /// </summary>
        [DataMember]
        public bool? ValidForExport { get; set; }

        #endregion

        #endregion

        #region DATA MAP SPECIFIC

        #region FROM DATA FORM

        /// <summary>
        /// DataForm this maps from
        /// </summary>
        [DataMember]
        public Guid? FromDataFormId { get; set; }

        #endregion

        #region DATA FORM

        /// <summary>
        /// DataForm this maps to
        /// </summary>
        [DataMember]
        public Guid? ToDataFormId { get; set; }

        #endregion

        #endregion

        #endregion

        #region XML SERIALIZATION METHODS

        /* GENERATED */

        #region METADATA/STANDARD FIELDS

        #region OWNER

        public bool ShouldSerializeOwnerId()
        {
            // XmlSerializer finds ShouldSerialize{Property} methods by name and writes the
            // property only when one returns true. Each method here therefore omits a null
            // property, so after an XML round trip a missing element and a null value look the
            // same.
            return OwnerId.HasValue;
        }

        #endregion

        #region OWNING BUSINESS UNIT

        public bool ShouldSerializeOwningBusinessUnitId()
        {
            return OwningBusinessUnitId.HasValue;
        }

        #endregion

        #region INACTIVE

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        #endregion

        #region VALIDFOREXPORT

        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        #endregion

        #endregion

        #region DATA MAP SPECIFIC

        #region FROM DATA FORM

        public bool ShouldSerializeFromDataFormId()
        {
            return FromDataFormId.HasValue;
        }

        #endregion

        #region DATA FORM

        public bool ShouldSerializeToDataFormId()
        {
            return ToDataFormId.HasValue;
        }

        #endregion

        #endregion

        #endregion

        #region GENERATED METHODS

        #region SET VALUE METHOD

        /* GENERATED */
        internal override void SetValue(string field, object value)
        {
            // A null value returns before the switch, so passing null never clears a property that
            // is already set; only the property setters can reset one to null.
            if (value == null)
            {
                return;
            }

            // Field names are lowercased before matching, so "OwnerId" and "ownerid" reach the
            // same case. A name with no case, such as "createdon" from GetAllFields, is ignored
            // without error.
            switch (field.ToLower())
            {
                #region METADATA/STANDARD FIELDS

                #region OWNER

                case "ownerid":
                    // ToGuid converts the incoming column value to a nullable Guid, and the same
                    // is done for each of the four reference columns.
                    OwnerId = ToGuid(value);
                    break;

                #endregion

                #region OWNING BUSINESS UNIT

                case "owningbusinessunitid":
                    OwningBusinessUnitId = ToGuid(value);
                    break;

                #endregion

                #region INACTIVE

                case "inactive":
                    // The cast unboxes to bool?, which works for a boxed bool or null. A boxed int
                    // or a string throws InvalidCastException, because unboxing never converts
                    // between types.
                    Inactive = (bool?)(value);
                    break;

                #endregion

                #region VALIDFOREXPORT

                case "validforexport":
                    ValidForExport = (bool?)(value);
                    break;

                #endregion

                #endregion

                #region DATA MAP SPECIFIC

                #region FROM DATA FORM

                case "fromdataformid":
                    FromDataFormId = ToGuid(value);
                    break;

                #endregion

                #region DATA FORM

                case "todataformid":
                    ToDataFormId = ToGuid(value);
                    break;

                #endregion

                #endregion

                // The key column sets DataId and Id to the same Guid. DataId is the value
                // ToBusinessData checks against Guid.Empty before copying the key.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        #endregion

        #region GET ID VALUE METHOD

        /* GENERATED */
        internal override Guid? GetIdValue(string fieldName)
        {
            // Looks up one of the four Guid reference columns by name, ignoring case. Any other
            // name gives null, including the primary key and the two boolean columns.
            switch (fieldName.ToLower())
            {
                case "ownerid":
                    return OwnerId;
                case "owningbusinessunitid":
                    return OwningBusinessUnitId;
                case "fromdataformid":
                    return FromDataFormId;
                case "todataformid":
                    return ToDataFormId;
            }
            return null;
        }

        #endregion

        #region TO BUSINESS DATA (ABSTRACT) IMPLEMENTATION

        /* GENERATED */
        public override T ToBusinessData<T>()
        {
            // Every mapped property is written into the new record through its indexer under its
            // column name, null values included.
            DataFormMapRecord r = new DataFormMapRecord();
            r["ownerid"] = OwnerId;
            r["owningbusinessunitid"] = OwningBusinessUnitId;
            r["inactive"] = Inactive;
            r["validforexport"] = ValidForExport;
            r["fromdataformid"] = FromDataFormId;
            r["todataformid"] = ToDataFormId;

            // The key is copied only when DataId is set. A map that was never loaded or given a
            // key has DataId equal to Guid.Empty, and it yields a record with no primary key
            // value.
            if (DataId != Guid.Empty)
            {
                r[DatabasePrimaryKeyName] = DataId;
            }
            // The as cast returns null instead of throwing when T cannot hold a DataFormMapRecord,
            // so callers must ask for DataFormMapRecord or one of its base types.
            return r as T;
        }

        #endregion

        #region RETRIEVE BY ID QUERY

        /* GENERATED */
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The query selects GetFields' seven columns, and its AND filter gets one equality
            // condition on dataformmapid.
            DataQuery q = new DataQuery(DatabaseTableName, GetFields());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(LogicalOperator.And);

            //add unique id condition
            q.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return q;
        }

        #endregion

        #region RETRIEVE MULTIPLE QUERY (DATAQUERY)

        /* GENERATED */
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery q = new DataQuery(DatabaseTableName, GetFields());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(LogicalOperator.And);
            // With includeInactive false, only rows whose inactive column equals false are kept.
            // RetrieveAll passes true, so the cache load adds no condition at all.
            if (!includeInactive) q.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);

            return q;
        }

        #endregion

        #region RETRIEVE MULTIPLE QUERY (METHOD)

        /* GENERATED */
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            // Unlike the cache queries, this one selects all fourteen columns from GetAllFields.
            DataQuery q = new DataQuery(DatabaseTableName, GetAllFields());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(LogicalOperator.And);

             // IncludeFormattedData is nullable, and GetValueOrDefault treats null as false, so
             // form names are joined only when the flag is explicitly true.
             if (request.IncludeFormattedData.GetValueOrDefault()) 
            {
                // dataform is joined twice, once per reference column, so each join needs its own
                // alias. The name column is read through each alias and returned as
                // fromdataformid_cwname and todataformid_cwname, the same names
                // DataFormMapProperties holds. Left joins keep a map row whose form id is null or
                // matches no dataform row.
                q.Fields.Add(new DataField("name", "dataformfromdataformid", "fromdataformid_cwname"));
                q.Fields.Add(new DataField("name", "dataformtodataformid", "todataformid_cwname"));
                q.AddThisTableRelationship("dataform", "dataformid", "fromdataformid", JoinOperator.LeftJoin, "dataformfromdataformid");
                q.AddThisTableRelationship("dataform", "dataformid", "todataformid", JoinOperator.LeftJoin, "dataformtodataformid");
            }

            // When UsePaging is true, PageNumber and RecordsPerPage must both have values, because
            // Nullable.Value throws InvalidOperationException on an empty one.
            if (request.UsePaging)
            {
                q.PageNumber = request.PageNumber.Value;
                q.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // A non-empty SortOptions list replaces any orders already on the query, while a null
            // or empty list leaves them alone. The primary-key ascending order is added after this
            // step in every case.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                q.Orders.Clear();
                q.Orders.AddRange(request.SortOptions);
            }

            //default order
            q.AddThisTableOrder(q.PrimaryKeyName, SortOrder.Ascending);
            
            return q;
        }

        #endregion

        #region RETRIEVE BY ID

        /* GENERATED */
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // Runs the by-id query through the platform manager's DbContext and returns the first
            // DataFormMap read for the cache as a MetadataBase.
            return platformManager.DbContext.RetrieveFirstForCache<DataFormMap>(RetrieveByIdQuery(id));
        }

        #endregion

        #region RETRIEVE ALL

        /* GENERATED */
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            // The typed DataFormMap results are collected into a list of the base type, which is
            // the type this override must return.
            List<MetadataBase> results = new List<MetadataBase>();
            // we're going to include inactive forms, so the consumer can be smart about it
            results.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataFormMap>(RetrieveMultipleQuery(true)));

            return results;
        }

        #endregion

        #region get dependencies
        /// <summary>
        /// Lists the two linked forms as DataForm components, the from side first. Both nullable
        /// ids are passed to AppendDependency exactly as they stand.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> dependencies = new List<Component>();

            AppendDependency(dependencies, FromDataFormId, ProductComponentType.DataForm);
          
            AppendDependency(dependencies, ToDataFormId, ProductComponentType.DataForm);
          
            return dependencies;
        }
        #endregion

        #endregion

        #region EVENTS

        /// <summary>
        /// Data-contract deserialization creates the object without running its constructor.
        /// Without this callback a deserialized map would lack the table and key names the
        /// constructor gives MetadataBase. The callback runs before member values are read in.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion
    }
    #endregion

    #region PROPERTIES

    /// <summary>
    /// Column-name constants for building queries on dataformmap or reading their results. Being
    /// static readonly rather than const, they cannot serve as switch labels. The two _cwname
    /// entries match the aliases the formatted-data queries give the joined form names.
    /// </summary>
    public static class DataFormMapProperties
    {
        public static readonly string DatabaseTableName = "dataformmap";
        public static readonly string DatabasePrimaryKeyName = "dataformmapid";

        public static readonly string OwnerId = "ownerid";
        public static readonly string OwningBusinessUnitId = "owningbusinessunitid";
        public static readonly string ValidForExport = "validforexport";
        public static readonly string FromDataFormId = "fromdataformid";
        public static readonly string ToDataFormId = "todataformid";

        public static readonly string FromDataFormIdName = "fromdataformid_cwname";
        public static readonly string ToDataFormIdName = "todataformid_cwname";

        public static readonly int LegacyId_MaxLength = 100;
        public static readonly int FromDataFormIdName_MaxLength = 100;
        public static readonly int ToDataFormIdName_MaxLength = 100;
    }

    #endregion

    #region BUSINESS DATA (Concrete)

    /// <summary>
    /// A record defining which DataForm upgrades to which DataForm.
    /// </summary>
    [Serializable, DataContract]
    public class DataFormMapRecord : BusinessData
    {
        #region SCHEMA

        /* GENERATED */
        public const string DatabaseTableName = "dataformmap";
        /// <summary>
        /// These are the same names as DataFormMap's consts. Here they are used by the base
        /// constructor, each query builder and OnDeserializing.
        /// </summary>
        public const string DatabasePrimaryKeyName = "dataformmapid";

        /* GENERATED */
        private string[] GetFields()
        {
            // Gives the same seven columns as DataFormMap.GetFields, built anew on each call.
            string[] fields = new string[] {
                DatabasePrimaryKeyName,
                "fromdataformid",
                "inactive",
                "ownerid",
                "owningbusinessunitid",
                "todataformid",
                "validforexport" };
            return fields;
        }

        /* GENERATED */
        private string[] GetAllFields()
        {
            // Gives the same fourteen columns as DataFormMap.GetAllFields. RetriveByIdQuery adds
            // these when formatted data is requested, and RetrieveMultipleQuery always starts from
            // them.
            string[] fields = new string[] {
                "createdby",
                "createdon",
                DatabasePrimaryKeyName,
                "fromdataformid",
                "importcreatesequence",
                "importupdatesequence",
                "inactive",
                "legacyid",
                "modifiedby",
                "modifiedon",
                "ownerid",
                "owningbusinessunitid",
                "todataformid",
                "validforexport" };
            return fields;
        }

        #endregion

        #region CONSTRUCTOR

        /* GENERATED */
        public DataFormMapRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region GENERATED PROPERTIES GET/SET

        /* GENERATED */

        #region METADATA/STANDARD FIELDS

        #region OWNER

        /// <summary>
        /// The record owner.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OwnerId
        {
            // Each property reads and writes the base record's value store by column name instead
            // of a field of its own. IgnoreDataMember keeps data-contract serialization from
            // writing the properties as members of their own.
            get { return GetGuidValue("ownerid"); }
            // The setter goes through the same indexer that DataFormMap.ToBusinessData writes to,
            // so both paths store the value under "ownerid".
            set { this["ownerid"] = value; }
        }

        #endregion

        #region OWNING BUSINESS UNIT

        /// <summary>
        /// The business unit the record belongs to.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OwningBusinessUnitId
        {
            get { return GetGuidValue("owningbusinessunitid"); }
            set { this["owningbusinessunitid"] = value; }
        }

        #endregion

        #region INACTIVE

        /// <summary>
        /// Is the metadata object visible to users?
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            // Boolean columns are read with GetFieldValue<bool?>, whereas the Guid columns use
            // GetGuidValue.
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        #endregion

        #region VALIDFOREXPORT

        [IgnoreDataMember]
        public bool? ValidForExport
        {
            get { return GetFieldValue<bool?>("validforexport"); }
            set { this["validforexport"] = value; }
        }

        #endregion

        #endregion

        #region DATA MAP SPECIFIC

        #region FROM DATA FORM

        /// <summary>
        /// DataForm this maps from
        /// </summary>
        [IgnoreDataMember]
        public Guid? FromDataFormId
        {
            get { return GetGuidValue("fromdataformid"); }
            set { this["fromdataformid"] = value; }
        }

        #endregion

        #region DATA FORM

        /// <summary>
        /// DataForm this maps to
        /// </summary>
        [IgnoreDataMember]
        public Guid? ToDataFormId
        {
            get { return GetGuidValue("todataformid"); }
            set { this["todataformid"] = value; }
        }

        #endregion

        #endregion

        #endregion

        #region GENERATED XML SERIALIZATION METHODS (CHANGED VALUES)

        #region METADATA/STANDARD FIELDS

        #region OWNER

        /// <summary>
        /// Reports whether ownerid has changed, using the base record's change tracking, and the
        /// OldValue property below returns the earlier value. XmlIgnore keeps both out of XML
        /// output, and each column below follows the same pattern.
        /// </summary>
        [XmlIgnore]
        public bool OwnerIdHasChanged { get { return this.HasChanged("ownerid"); } }

        [XmlIgnore]
        public Guid? OwnerIdOldValue { get { return GetPreviousGuidValue("ownerid"); } }

        #endregion

        #region OWNING BUSINESS UNIT

        [XmlIgnore]
        public bool OwningBusinessUnitIdHasChanged { get { return this.HasChanged("owningbusinessunitid"); } }

        [XmlIgnore]
        public Guid? OwningBusinessUnitIdOldValue { get { return GetPreviousGuidValue("owningbusinessunitid"); } }

        #endregion

        #region INACTIVE

        [XmlIgnore]
        public bool InactiveHasChanged { get { return this.HasChanged("inactive"); } }

        [XmlIgnore]
        public bool? InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }

        #endregion

        #region VALIDFOREXPORT

        [XmlIgnore]
        public bool ValidForExportHasChanged { get { return this.HasChanged("validforexport"); } }

        [XmlIgnore]
        public bool? ValidForExportOldValue { get { return GetPreviousFieldValue<bool?>("validforexport"); } }

        #endregion

        #endregion

        #region DATA MAP SPECIFIC

        #region FROM DATA FORM

        [XmlIgnore]
        public bool FromDataFormIdHasChanged { get { return this.HasChanged("fromdataformid"); } }

        [XmlIgnore]
        public Guid? FromDataFormIdOldValue { get { return GetPreviousGuidValue("fromdataformid"); } }

        #endregion

        #region DATA FORM

        [XmlIgnore]
        public bool ToDataFormIdHasChanged { get { return this.HasChanged("todataformid"); } }

        [XmlIgnore]
        public Guid? ToDataFormIdOldValue { get { return GetPreviousGuidValue("todataformid"); } }

        #endregion

        #endregion

        #endregion

        #region XML SERIALIZATION METHODS

        /* GENERATED */
        #region METADATA/STANDARD FIELDS

        #region OWNER

        public bool ShouldSerializeOwnerId()
        {
            // The check reads the property, which reads the value store, so an ownerid entry
            // holding null is also left out of XML.
            return OwnerId.HasValue;
        }

        #endregion

        #region OWNING BUSINESS UNIT

        public bool ShouldSerializeOwningBusinessUnitId()
        {
            return OwningBusinessUnitId.HasValue;
        }

        #endregion

        #region INACTIVE

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        #endregion

        #region VALIDFOREXPORT

        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        #endregion

        #endregion

        #region DATA MAP SPECIFIC

        #region FROM DATA FORM

        public bool ShouldSerializeFromDataFormId()
        {
            return FromDataFormId.HasValue;
        }

        #endregion

        #region DATA FORM

        public bool ShouldSerializeToDataFormId()
        {
            return ToDataFormId.HasValue;
        }

        #endregion

        #endregion

        #endregion

        #region GENERATED FIELD NAME PROPERTIES

        #region REFERENCE FIELDS

        #region FROM DATA FORM

        /// <summary>
        /// DataForm this maps from
        /// </summary>
        [XmlIgnore, IgnoreDataMember]
        public string FromDataFormIdName
        {
            // The display name is stored against the reference column key "fromdataformid", not
            // against the "fromdataformid_cwname" alias the queries use. It is excluded from both
            // XML and data-contract serialization, and its change state and old value are tracked
            // apart from the id's.
            get { return GetReferenceFieldValueName("fromdataformid"); }
            set { SetReferenceFieldValueName("fromdataformid", value); }
        }

        [XmlIgnore]
        public bool FromDataFormIdNameHasChanged { get { return this.HasReferenceFieldValueNameChanged("fromdataformid"); } }

        [XmlIgnore]
        public string FromDataFormIdNameOldValue { get { return GetPreviousReferenceFieldValueName("fromdataformid"); } }

        #endregion

        #region DATA FORM

        /// <summary>
        /// DataForm this maps to
        /// </summary>
        [XmlIgnore, IgnoreDataMember]
        public string ToDataFormIdName
        {
            // Works the same way as FromDataFormIdName, keyed by "todataformid".
            get { return GetReferenceFieldValueName("todataformid"); }
            set { SetReferenceFieldValueName("todataformid", value); }
        }

        [XmlIgnore]
        public bool ToDataFormIdNameHasChanged { get { return this.HasReferenceFieldValueNameChanged("todataformid"); } }

        [XmlIgnore]
        public string ToDataFormIdNameOldValue { get { return GetPreviousReferenceFieldValueName("todataformid"); } }

        #endregion

        #endregion

        #endregion

        #region GENERATED METHODS

        #region RETRIVE QUERY

        /* GENERATED */
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Without formatted data this loads the seven base columns. With it, the GetAllFields
            // list is added to the query and both form names are joined, exactly as in
            // RetrieveMultipleQuery. The key equality condition is added in both cases.
            DataQuery q = new DataQuery(DatabaseTableName, GetFields());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(LogicalOperator.And);

            if (includeFormattedData)
            {
                q.AddThisTableFields(GetAllFields());
                q.Fields.Add(new DataField("name", "dataformfromdataformid", "fromdataformid_cwname"));
                q.Fields.Add(new DataField("name", "dataformtodataformid", "todataformid_cwname"));
                q.AddThisTableRelationship("dataform", "dataformid", "fromdataformid", JoinOperator.LeftJoin, "dataformfromdataformid");
                q.AddThisTableRelationship("dataform", "dataformid", "todataformid", JoinOperator.LeftJoin, "dataformtodataformid");
            }

            //add unique id condition
            q.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return q;
        }

        #endregion

        #region RETRIEVE MULTIPLE QUERY

        /* GENERATED */
        public override DataQuery RetriveMultipleQuery()
        {
            // The AND filter gets no conditions, no inactive check and no order, so nothing
            // narrows or sorts the rows. DataFormMap's version, by contrast, can exclude inactive
            // rows.
            DataQuery q = new DataQuery(DatabaseTableName, GetFields());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(LogicalOperator.And);
            return q;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Built the same way as DataFormMap.RetrieveMultipleQuery. It selects fourteen columns
            // and adds the optional name joins. Paging needs both PageNumber and RecordsPerPage
            // set when UsePaging is true. Caller sorts replace existing orders, and a primary-key
            // ascending order always follows.
            DataQuery q = new DataQuery(DatabaseTableName, GetAllFields());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(LogicalOperator.And);

            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                q.Fields.Add(new DataField("name", "dataformfromdataformid", "fromdataformid_cwname"));
                q.Fields.Add(new DataField("name", "dataformtodataformid", "todataformid_cwname"));
                q.AddThisTableRelationship("dataform", "dataformid", "fromdataformid", JoinOperator.LeftJoin, "dataformfromdataformid");
                q.AddThisTableRelationship("dataform", "dataformid", "todataformid", JoinOperator.LeftJoin, "dataformtodataformid");
            }

            if (request.UsePaging)
            {
                q.PageNumber = request.PageNumber.Value;
                q.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                q.Orders.Clear();
                q.Orders.AddRange(request.SortOptions);
            }

            q.AddThisTableOrder(q.PrimaryKeyName, SortOrder.Ascending);

            return q;
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Restores the table and key names that the skipped constructor would have passed to
        /// BusinessData, as DataFormMap's callback does.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #endregion
    }

    #endregion

    #region PROPERTIES

    /// <summary>
    /// Column-name constants for the dataform table that both reference columns point at.
    /// PrimaryFieldName, "name", is the column the formatted-data queries read through their two
    /// dataform joins.
    /// </summary>
    public static class DataFormProperties
    {
        public static readonly string DatabaseTableName = "dataform";
        public static readonly string DatabasePrimaryKeyName = "dataformid";
        public static readonly string PrimaryFieldName = "name";

        public static readonly string Name = "name";
        public static readonly string BusinessObjectId = "businessobjectid";
        public static readonly string InstructionsId = "instructionsid";
        public static readonly string ShowInstructions = "showinstructions";
        public static readonly string SystemCreated = "systemcreated";
        public static readonly string FormType = "formtype";
        public static readonly string AvailableOffline = "availableoffline";
        public static readonly string BannerId = "bannerid";
        public static readonly string ShowSummaryDashboard = "showsummarydashboard";
        public static readonly string BannerFieldId = "bannerfieldid";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string LabelId = "labelid";
        public static readonly string SecurityProfileId = "securityprofileid";
        public static readonly string DefaultDisplayModeId = "defaultdisplaymodeid";
        public static readonly string Visible = "visible";
        public static readonly string IsRobotDefenceEnabled = "isrobotdefenceenabled";
        public static readonly string ShowLabel = "showlabel";
        public static readonly string NavigationGroupsJson = "navigationgroupsjson";
        public static readonly string NavigationSubGroupsJson = "navigationsubgroupsjson";
        public static readonly string NavigationItemsJson = "navigationitemsjson";
        public static readonly string NavigationItemPrivilegesJson = "navigationitemprivilegesjson";
        public static readonly string FormEventsJson = "formeventsjson";
        public static readonly string FormFieldsJson = "formfieldsjson";
        public static readonly string FormSectionsJson = "formsectionsjson";
        public static readonly string FormTabsJson = "formtabsjson";
        public static readonly string FormScriptsJson = "formscriptsjson";
        public static readonly string TabGroupsJson = "tabgroupsjson";
        public static readonly string TabSubGroupsJson = "tabsubgroupsjson";

        /// <summary>
        /// The _cwname names follow the same pattern as the aliases the map queries give joined
        /// names: the reference column name plus "_cwname".
        /// </summary>
        public static readonly string BannerIdName = "bannerid_cwname";
        public static readonly string LabelIdName = "labelid_cwname";
        public static readonly string BannerFieldIdName = "bannerfieldid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string InstructionsIdName = "instructionsid_cwname";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        public static readonly string SecurityProfileIdName = "securityprofileid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string DefaultDisplayModeIdName = "defaultdisplaymodeid_cwname";
        public static readonly string FormTypeName = "formtype_cwname";

        public static readonly int Name_MaxLength = 100;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int BusinessObjectIdName_MaxLength = 128;
        public static readonly int BannerFieldIdName_MaxLength = 128;
        public static readonly int BannerIdName_MaxLength = 300;
        public static readonly int LabelIdName_MaxLength = 4000;
        public static readonly int InstructionsIdName_MaxLength = 4000;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        public static readonly int SecurityProfileIdName_MaxLength = 200;
    }

    #endregion
}
