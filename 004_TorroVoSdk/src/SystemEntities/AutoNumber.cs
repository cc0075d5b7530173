#pragma warning disable CS1591

namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.Serialization;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Exceptions;
    using LorvoVia.Foundation.Extensions;
    using Enums;
    using Extensions;
    using Helpers;
    using Interface;
    using Query;
    using ServiceRequest;

    /// <summary>
    /// Auto Number - Represents the service meta data
    /// </summary>
    /// <Metadata SourceName="autonumber"  ConfigurationEntityType="AutoNumber" IsCustomEntity="false" 
    /// ConfigurationUrlSubFolder="" ConfigurationSubFolder="autonumberid" CRMColorCode="#DDD8C7"  ConfigVersion="1.1.0.0" LogFormsErrors="true" >
    /// <MetadataOption Description="Represents the Record Permissions of which auto number service is using" Name="CanDeleteAll" Value="true"/>
    /// </Metadata>
    [Serializable]
    [DataContract]
    public class AutoNumber : MetadataBase
    {
        #region Public Fields

        /// <summary>
        /// The database table name
        /// </summary>
        public const string DatabaseTableName = "autonumber";

        /// <summary>
        /// The database primary key name
        /// </summary>
        public const string DatabasePrimaryKeyName = "autonumberid";

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <returns>array of field names.</returns>
        private string[] GetFields()
        {
            // These are the columns for single-record and cache loads; they leave out the audit
            // columns. Every name here must have a matching case in SetValue, or its value is
            // dropped on load.
            return new[]
            {
              DatabasePrimaryKeyName,
              "autonumberfirstdigitlength",
              "autonumberfirstdigitstartingnumber",
              "autonumberprefix",
              "autonumberseconddigitlength",
              "autonumberseconddigitstartingnumber",
              "businessobjectfieldid",
              "businessobjectid",
              "canusesystemprefix",
              "inactive",
              "originatingproductid",
              "padnumber"
            };
        }

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns>array of all field names.</returns>
        private string[] GetAllFields()
        {
            // This adds the created and modified audit columns to GetFields, for listing queries
            // that sort on createdon and join to system users.
            return new[]
            {
              "autonumberfirstdigitlength",
              "autonumberfirstdigitstartingnumber",
              DatabasePrimaryKeyName,
              "autonumberprefix",
              "autonumberseconddigitlength",
              "autonumberseconddigitstartingnumber",
              "businessobjectfieldid",
              "businessobjectid",
              "canusesystemprefix",
              "createdby",
              "createdon",
              "inactive",
              "modifiedby",
              "modifiedon",
              "originatingproductid",
              "padnumber"
            };

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoNumber"/> class.
        /// </summary>
        public AutoNumber()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }
        #endregion

        #region Public Properties

        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }

        [DataMember]
        public string AutoNumberPrefix { get; set; }

        [DataMember]
        public int? AutoNumberFirstDigitLength { get; set; }

        [DataMember]
        public int? AutoNumberFirstDigitStartingNumber { get; set; }

        [DataMember]
        public int? AutoNumberSecondDigitLength { get; set; }

        [DataMember]
        public int? AutoNumberSecondDigitStartingNumber { get; set; }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public bool? CanUseSystemPrefix { get; set; }

        [DataMember]
        public bool? PadNumber { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }
        #endregion

        #region Serializing and Deserializing

        /// <summary>
        /// Determine if "BusinessObjectFieldId" should be serialized
        /// </summary>
        /// <returns>true, if BusinessObjectFieldId has a value</returns>
        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return BusinessObjectFieldId.HasValue;
        }

        /// <summary>
        /// Determine if "AutoNumberFirstDigitLength" should be serialized
        /// </summary>
        /// <returns>true, if AutoNumberFirstDigitLength has a value</returns>
        public bool ShouldSerializeAutoNumberFirstDigitLength()
        {
            return AutoNumberFirstDigitLength.HasValue;
        }

        /// <summary>
        /// Determine if "AutoNumberFirstDigitStartingNumber" should be serialized
        /// </summary>
        /// <returns>true, if AutoNumberFirstDigitStartingNumber has a value</returns>
        public bool ShouldSerializeAutoNumberFirstDigitStartingNumber()
        {
            return AutoNumberFirstDigitStartingNumber.HasValue;
        }

        /// <summary>
        /// Determine if "AutoNumberSecondDigitLength" should be serialized
        /// </summary>
        /// <returns>true, if AutoNumberSecondDigitLength has a value</returns>
        public bool ShouldSerializeAutoNumberSecondDigitLength()
        {
            return AutoNumberSecondDigitLength.HasValue;
        }

        /// <summary>
        /// Determine if "AutoNumberSecondDigitStartingNumber" should be serialized
        /// </summary>
        /// <returns>true, if AutoNumberSecondDigitStartingNumber has a value</returns>
        public bool ShouldSerializeAutoNumberSecondDigitStartingNumber()
        {
            return AutoNumberSecondDigitStartingNumber.HasValue;
        }

        /// <summary>
        /// Determine if "BusinessObjectId" should be serialized
        /// </summary>
        /// <returns>true, if BusinessObjectId has a value</returns>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        /// <summary>
        /// Determine if "CanUseSystemPrefix" should be serialized
        /// </summary>
        /// <returns>true, if CanUseSystemPrefix has a value</returns>
        public bool ShouldSerializeCanUseSystemPrefix()
        {
            return CanUseSystemPrefix.HasValue;
        }

        /// <summary>
        /// Determine if "PadNumber" should be serialized
        /// </summary>
        /// <returns>true, if PadNumber has a value</returns>
        public bool ShouldSerializePadNumber()
        {
            return PadNumber.HasValue;
        }

        /// <summary>
        /// Determine if "Inactive" should be serialized
        /// </summary>
        /// <returns>true, if Inactive has a value</returns>
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        #endregion

        #region Method Overrides

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="value">The value.</param>
        internal override void SetValue(string field, object value)
        {
            // Null values return early, so a null column never clears a property that already
            // holds a value. Repeated loads onto one instance keep earlier data wherever the new
            // value is null.
            if (value == null)
                return;

            // Field names match without regard to case, and a field name not listed here is
            // silently ignored. The primary key case works only because the DatabasePrimaryKeyName
            // constant is already lower case.
            switch (field.ToLower())
            {
                case "businessobjectfieldid":
                    this.BusinessObjectFieldId = ToGuid(value);
                    break;
                case "autonumberprefix":
                    this.AutoNumberPrefix = (string)value;
                    break;
                case "autonumberfirstdigitlength":
                    // This is an unboxing cast, so the boxed value must be exactly an int; a boxed
                    // long, short or decimal throws InvalidCastException. The same rule applies to
                    // the other int? and bool? casts below.
                    this.AutoNumberFirstDigitLength = (int?)value;
                    break;
                case "autonumberfirstdigitstartingnumber":
                    this.AutoNumberFirstDigitStartingNumber = (int?)value;
                    break;
                case "autonumberseconddigitlength":
                    this.AutoNumberSecondDigitLength = (int?)value;
                    break;
                case "autonumberseconddigitstartingnumber":
                    this.AutoNumberSecondDigitStartingNumber = (int?)value;
                    break;
                case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    break;
                case "canusesystemprefix":
                    this.CanUseSystemPrefix = (bool?)value;
                    break;
                case "padnumber":
                    this.PadNumber = (bool?)value;
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                case DatabasePrimaryKeyName:
                    // DataId and Id are kept equal, so code that reads either one sees the same
                    // key.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Gets the internal value.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>internal value.</returns>
        internal override Guid? GetIdValue(string fieldName)
        {
            // Only the Guid reference columns are answered here, and any other field name returns
            // null.
            switch (fieldName.ToLower())
            {
                case "businessobjectfieldid":
                    return this.BusinessObjectFieldId;
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Create Business Data
        /// </summary>
        /// <typeparam name="T">The business data type.</typeparam>
        /// <returns>The business data record.</returns>
        public override T ToBusinessData<T>()
        {
            AutoNumberRecord autonumber = new AutoNumberRecord();

            // Keys are the lower-case column names that SetValue reads, so a record built here can
            // be loaded back through SetValue.
            autonumber["businessobjectfieldid"] = this.BusinessObjectFieldId;
            autonumber["autonumberprefix"] = this.AutoNumberPrefix;
            autonumber["autonumberfirstdigitlength"] = this.AutoNumberFirstDigitLength;
            autonumber["autonumberfirstdigitstartingnumber"] = this.AutoNumberFirstDigitStartingNumber;
            autonumber["autonumberseconddigitlength"] = this.AutoNumberSecondDigitLength;
            autonumber["autonumberseconddigitstartingnumber"] = this.AutoNumberSecondDigitStartingNumber;
            autonumber["businessobjectid"] = this.BusinessObjectId;
            autonumber["canusesystemprefix"] = this.CanUseSystemPrefix;
            autonumber["padnumber"] = this.PadNumber;
            autonumber["originatingproductid"] = this.OriginatingProductId;
            autonumber["inactive"] = this.Inactive;
            // The primary key is written only when DataId is not the empty Guid, so a record that
            // has not been saved carries no key entry.
            if (this.DataId != default(Guid))
            { autonumber[DatabasePrimaryKeyName] = this.DataId; }

            // The result is null whenever T is not AutoNumberRecord or a type it converts to by
            // reference.
            return autonumber as T;
        }

        /// <summary>
        /// Retrieves the by ID query.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns><see cref="DataQuery" /> instance.</returns>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The filter uses And with one condition, so the query returns at most the row whose
            // key equals id.
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Retrieves the multiple query.
        /// </summary>
        /// <returns><see cref="DataQuery" /> instance.</returns>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // No condition is added, so every auto number row comes back whatever includeInactive
            // is set to.
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            return query;
        }

        /// <summary>
        /// Retrieves the multiple query.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="importMode">if set to <c>true</c> [import mode].</param>
        /// <returns><see cref="DataQuery" /> instance.</returns>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            // Listing queries use GetAllFields rather than GetFields because the createdby and
            // modifiedby columns are the join keys for the system user relationships added below.
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (request.IncludeFormattedData.GetValueOrDefault())
            {

                // Each formatted field reads from an alias that only exists once the matching
                // relationship is added below. Fields and relationships must be added or skipped
                // together under the same importMode condition, or the query refers to an alias
                // that was never joined.
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
                // The two digit-length columns store numeric codes. Each option set join matches
                // numericcode against the column and takes the display text; the fixed Guid
                // restricts the join to the option set for that column.
                query.Fields.Add(new DataField("text", "optionsetvalueautonumberfirstdigitlength", "autonumberfirstdigitlength_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueautonumberfirstdigitlength", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("ba2cf93d-e77d-4f32-92c1-428ac5573e70"), false).AddFieldJoin("numericcode", DatabaseTableName, "autonumberfirstdigitlength");
                query.Fields.Add(new DataField("text", "optionsetvalueautonumberseconddigitlength", "autonumberseconddigitlength_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueautonumberseconddigitlength", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("847bfd79-6e5c-45ce-9c2f-bfa38221b8a9"), false).AddFieldJoin("numericcode", DatabaseTableName, "autonumberseconddigitlength");
            }

            // This created-on order is only a default, and it is cleared when the request supplies
            // its own sort options.
            query.AddThisTableOrder("createdon", SortOrder.Ascending);

            // Apply Paging
            if (request.UsePaging)
            {
                // When UsePaging is true, both PageNumber and RecordsPerPage must have values,
                // because .Value throws InvalidOperationException on null.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Apply Ordering
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is appended after any sort order, so rows that tie on every earlier
            // key still come back in a fixed order. This keeps paging stable across pages.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // Apply filter
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The parent field name becomes a column name in the query, so it is validated as
                // a database object name before use.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // If a ParentId is given without a field name, the parent is taken to be the
                // business object that owns the rule.
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return query;
        }

        /// <summary>
        /// Retrieves an Auto Number by primary key.
        /// </summary>
        /// <param name="id">The unique identifier of the data to retrieve.</param>
        /// <param name="platformManager">A <see cref="PlatformManager"/> instance.</param>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            var query = this.RetrieveByIdQuery(id);
            // Only the first row is used; a key equality filter yields at most one.
            var autonumber = platformManager.DbContext.RetrieveFirstForCache<AutoNumber>(query);
            return autonumber;
        }

        /// <summary>
        /// Returns all instances of <see cref="AutoNumber"/>.
        /// </summary>
        /// <param name="platformManager">A <see cref="PlatformManager"/> instance.</param>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            // true is passed for includeInactive, although the query it builds adds no filter
            // either way.
            var query = this.RetrieveMultipleQuery(true);
            var autonumbers = platformManager.DbContext.RetrieveMultipleForCache<AutoNumber>(query);
            // The typed list is copied into a list of the base type so it matches the override's
            // return type.
            List<MetadataBase> enums = new List<MetadataBase>();
            enums.AddRange(autonumbers);
            return enums;
        }

        /// <summary>
        /// Gets list of direct components
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            // Only the owning business object and the numbered field are listed as components, and
            // originatingproductid is not included.
            List<Component> dependencies = new List<Component>();
            AppendDependency(dependencies, this.BusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(dependencies, this.BusinessObjectFieldId, ProductComponentType.BusinessObjectField);
            return dependencies;
        }

        /// <summary>
        /// This method is called when the object is deserializing.
        /// </summary>
        /// <param name="c">The streaming context.</param>
        /// <remarks>
        /// Method is required by the DataContractAttribute and DataMemberAttribute classes.  When the
        /// object is being serialized/deserialized, this method will prepopulate
        /// the values for the BusinessObjectName and PrimaryKey class properties.
        /// </remarks>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Deserialization does not run the constructor, so the table and key names that the
            // constructor passes to the base class must be set here instead.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #region Views

        /// <summary>
        /// Gets the default data view.
        /// </summary>
        /// <returns>PublishedDataView.</returns>
        public static PublishedDataView DataView
        {
            get
            {
                var dataView = new PublishedDataView() { DefaultView = true };

                // This column binds to the formatted name alias, which is only filled when
                // IncludeFormattedData is set. Without it the column stays empty.
                dataView.AddColumn(AutoNumberProperties.BusinessObjectFieldIdName, "Field", 200, 1, true, DataType.Unknown);
                dataView.AddColumn(AutoNumberProperties.AutoNumberPrefix, "Prefix", 100, 2, false, DataType.Unknown);
                dataView.AddColumn(AutoNumberProperties.AutoNumberFirstDigitLength, "First Digit Length", 100, 3, false, DataType.Unknown);
                dataView.AddColumn(AutoNumberProperties.AutoNumberFirstDigitStartingNumber, "First Digit Starting Number", 100, 4, false, DataType.Unknown);

                // Standard columns are added after the four specific ones, whose display orders
                // run from 1 to 4.
                dataView.AddStandardColumns();

                return dataView;
            }
        }
        #endregion
    }
}
#pragma warning restore CS1591
