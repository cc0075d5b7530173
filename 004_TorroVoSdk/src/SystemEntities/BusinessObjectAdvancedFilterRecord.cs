/*
 * Represents one row of the businessobjectadvancedfilter table as a record whose typed properties
 * read and write a field store kept by the BusinessData base, keyed by lowercase column names. The
 * base also tracks per-column change state and previous values, and the HasChanged and OldValue
 * properties read these. Validation before create or update draws on that change state. The query
 * builders then turn the record's column lists into DataQuery objects for retrieve-by-id and
 * retrieve-multiple, optionally joining related tables for display names. Table and key names come
 * from the constructor, or from OnDeserializing when a serializer skips the constructor.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using LorvoVia.Foundation.Exceptions;
    using LorvoVia.Foundation.Extensions;
    using TorroVo.Sdk.Query;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.ServiceRequest;
    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Each column is exposed three ways: as a typed value, as a HasChanged flag and as an
    /// OldValue. Reference columns also carry a display name. All of them share the one base field
    /// store, so the column-name strings in every accessor must match the names in GetFields and
    /// GetAllFields exactly.
    /// </summary>
    [Serializable]
    [DataContract]
    /// <summary>
    /// BusinessObjectAdvancedFilter Type
    /// </summary>
    public class BusinessObjectAdvancedFilterRecord: BusinessData
    {
        /// <summary>
        /// Used as the main table in every query built below and restored by OnDeserializing. It
        /// must stay equal to the table name passed to the base constructor.
        /// </summary>
        public const string DatabaseTableName = "businessobjectadvancedfilter";
        /// <summary>
        /// Used as PrimaryKeyName on every query, as the by-id condition column and as the final
        /// tiebreak sort column in the request-based retrieve.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectadvancedfilterid";

        #region Validation

        /// <summary>
        /// Runs the base checks first, then requires Name, BusinessObjectId and
        /// BusinessObjectFieldId to pass their ParameterHandler checks before the length check. All
        /// other columns, including BusinessObjectRelationshipId and FilterDisplayTypeId, are
        /// accepted unchecked on create.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectId, "BusinessObjectId", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectFieldId, "BusinessObjectFieldId", "Validation");
            this.ValidateMaxLength();
        }


        /// <summary>
        /// Unlike create, each required column is re-checked only when its HasChanged flag is set.
        /// A partial update that never touches Name therefore skips the Name check, while
        /// ValidateMaxLength still runs whatever changed.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            if (this.NameHasChanged)
            {
                ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
            }
            if (this.BusinessObjectIdHasChanged)
            {
                ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectId, "BusinessObjectId", "Validation");
            }
            if (this.BusinessObjectFieldIdHasChanged)
            {
                ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectFieldId, "BusinessObjectFieldId", "Validation");
            }
            this.ValidateMaxLength();
        }
        #endregion

        #region Data Query


        /// <summary>
        /// Narrow column list without the four audit columns. RetriveByIdQuery starts from it when
        /// formatted data is off, and RetriveMultipleQuery uses it as is.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
                    {
                        "businessobjectadvancedfilterid",
                        "businessobjectfieldid",
                        "businessobjectid",
                        "businessobjectrelationshipid",
                        "canbecustomized",
                        "displayorder",
                        "filterdisplaytypeid",
                        "inactive",
                        "isparentfield",
                        "labelid",
                        "name",
                        "originatingproductid"
                    };
        }

        /// <summary>
        /// Same list as GetFields plus createdby, createdon, modifiedby and modifiedon. A new
        /// column must be added here and, unless it is an audit column, to GetFields as well.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
                    {
                        "businessobjectadvancedfilterid",
                        "businessobjectfieldid",
                        "businessobjectid",
                        "businessobjectrelationshipid",
                        "canbecustomized",
                        "createdby",
                        "createdon",
                        "displayorder",
                        "filterdisplaytypeid",
                        "inactive",
                        "isparentfield",
                        "labelid",
                        "modifiedby",
                        "modifiedon",
                        "name",
                        "originatingproductid"
                    };
        }

        /// <summary>
        /// Create instance of BusinessObjectAdvancedFilter 
        /// </summary>
        public BusinessObjectAdvancedFilterRecord()
            :base("businessobjectadvancedfilter", "businessobjectadvancedfilterid")
        {
        }
        #endregion


        #region Field Properties

        [IgnoreDataMember]
        public string Name
        {
            // Reads and writes go through the base store under the key "name". The getter and
            // setter must use the same key or a value set here would not be read back.
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        [IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            // Guid columns use GetGuidValue instead of the generic reader, and every Guid property
            // in this class follows that pattern.
            get { return this.GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }

        [IgnoreDataMember]
        public bool? IsParentField
        {
            // Nullable, so a missing value reads as null instead of false.
            get { return this.GetFieldValue<bool?>("isparentfield"); }
            set { this["isparentfield"] = value; }
        }

        [IgnoreDataMember]
        public Guid? BusinessObjectRelationshipId
        {
            get { return this.GetGuidValue("businessobjectrelationshipid"); }
            set { this["businessobjectrelationshipid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? BusinessObjectFieldId
        {
            get { return this.GetGuidValue("businessobjectfieldid"); }
            set { this["businessobjectfieldid"] = value; }
        }

        /// <summary>
        /// Filter type
        /// </summary>
        [IgnoreDataMember]
        public int? FilterDisplayTypeId
        {
            // The stored integer is a numeric code. The formatted queries join it to
            // optionsetvalue.numericcode to fetch the matching text as filterdisplaytypeid_cwname.
            get { return this.GetFieldValue<int?>("filterdisplaytypeid"); }
            set { this["filterdisplaytypeid"] = value; }
        }

        /// <summary>
        /// Position in the filter list
        /// </summary>
        [IgnoreDataMember]
        public int? DisplayOrder
        {
            // This column is the first default sort key in the request-based retrieve, ahead of
            // name.
            get { return this.GetFieldValue<int?>("displayorder"); }
            set { this["displayorder"] = value; }
        }

        [IgnoreDataMember]
        public Guid? LabelId
        {
            get { return this.GetGuidValue("labelid"); }
            set { this["labelid"] = value; }
        }

        /// <summary>
        /// Can the advanced filter be customized?
        /// </summary>
        [IgnoreDataMember]
        public bool? CanBeCustomized
        {
            get { return this.GetFieldValue<bool?>("canbecustomized"); }
            set { this["canbecustomized"] = value; }
        }

        /// <summary>
        /// Product the relationship was created in.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return this.GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            // The request-based retrieve only returns rows where this column equals false, and it
            // has no request option to include inactive ones.
            get { return this.GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }


        #endregion

        #region Has Changed Properties

        [System.Xml.Serialization.XmlIgnore]
        public bool NameHasChanged
        {
            // ValidateForUpdate reads this flag to decide whether Name must be re-checked.
            get { return this.HasChanged("name"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectIdHasChanged
        {
            get { return this.HasChanged("businessobjectid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsParentFieldHasChanged
        {
            get { return this.HasChanged("isparentfield"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectRelationshipIdHasChanged
        {
            get { return this.HasChanged("businessobjectrelationshipid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectFieldIdHasChanged
        {
            get { return this.HasChanged("businessobjectfieldid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool FilterDisplayTypeIdHasChanged
        {
            get { return this.HasChanged("filterdisplaytypeid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DisplayOrderHasChanged
        {
            get { return this.HasChanged("displayorder"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool LabelIdHasChanged
        {
            get { return this.HasChanged("labelid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CanBeCustomizedHasChanged
        {
            get { return this.HasChanged("canbecustomized"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return this.HasChanged("originatingproductid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }

        #endregion

        #region Old Value Properties

        [System.Xml.Serialization.XmlIgnore]
        public string NameOldValue
        {
            // Returns the value the base recorded before the current change, read from the same
            // "name" key as the Name property.
            get { return this.GetPreviousFieldValue<string>("name"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Guid? BusinessObjectIdOldValue
        {
            get { return this.GetPreviousGuidValue("businessobjectid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool? IsParentFieldOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("isparentfield"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Guid? BusinessObjectRelationshipIdOldValue
        {
            get { return this.GetPreviousGuidValue("businessobjectrelationshipid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Guid? BusinessObjectFieldIdOldValue
        {
            get { return this.GetPreviousGuidValue("businessobjectfieldid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int? FilterDisplayTypeIdOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("filterdisplaytypeid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int? DisplayOrderOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("displayorder"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Guid? LabelIdOldValue
        {
            get { return this.GetPreviousGuidValue("labelid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool? CanBeCustomizedOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("canbecustomized"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return this.GetPreviousGuidValue("originatingproductid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("inactive"); }
        }

        #endregion

        #region Serialization Methods

        
        /// <summary>
        /// XmlSerializer looks for a ShouldSerialize method named after each property, so a null
        /// BusinessObjectId is left out of XML output. Renaming the property without renaming this
        /// method breaks that link.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return this.BusinessObjectId.HasValue;
        }


        public bool ShouldSerializeIsParentField()
        {
            // Returns false for null, so an unset flag is omitted from XML instead of being
            // written.
            return this.IsParentField.HasValue;
        }


        public bool ShouldSerializeBusinessObjectRelationshipId()
        {
            // The relationship reference is optional and is not checked in either validation
            // method, so null values are common and are omitted here.
            return this.BusinessObjectRelationshipId.HasValue;
        }


        public bool ShouldSerializeBusinessObjectFieldId()
        {
            // Matches BusinessObjectFieldId by name; see ShouldSerializeBusinessObjectId for how
            // the serializer pairs them.
            return this.BusinessObjectFieldId.HasValue;
        }


        public bool ShouldSerializeFilterDisplayTypeId()
        {
            // Omits the option code from XML when unset.
            return this.FilterDisplayTypeId.HasValue;
        }


        public bool ShouldSerializeDisplayOrder()
        {
            // A null DisplayOrder is left out of XML output.
            return this.DisplayOrder.HasValue;
        }


        public bool ShouldSerializeLabelId()
        {
            // Omits the label reference from XML when it is unset.
            return this.LabelId.HasValue;
        }


        public bool ShouldSerializeCanBeCustomized()
        {
            // Omits the customization flag from XML when it is null.
            return this.CanBeCustomized.HasValue;
        }


        public bool ShouldSerializeOriginatingProductId()
        {
            // Omits the product reference from XML when it is unset.
            return this.OriginatingProductId.HasValue;
        }


        public bool ShouldSerializeInactive()
        {
            // Name has no matching method, so only the nullable columns are conditionally omitted.
            return this.Inactive.HasValue;
        }

        #endregion

        #region Reference Field Value & Changed  Properties

        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectIdName
        {
            // Holds a display name stored against the "businessobjectid" key, kept apart from the
            // Guid value that BusinessObjectId reads.
            get { return this.GetReferenceFieldValueName("businessobjectid"); }
            set { this.SetReferenceFieldValueName("businessobjectid", value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectFieldIdName
        {
            get { return this.GetReferenceFieldValueName("businessobjectfieldid"); }
            // Same pattern for the field reference: the name is read and written under the column
            // key of the Guid.
            set { this.SetReferenceFieldValueName("businessobjectfieldid", value); }
        }


        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get { return this.GetReferenceFieldValueName("originatingproductid"); }
            // Display name paired with OriginatingProductId under the same column key.
            set { this.SetReferenceFieldValueName("originatingproductid", value); }
        }


        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string LabelIdName
        {
            get { return this.GetReferenceFieldValueName("labelid"); }
            // Display name paired with LabelId. The formatted queries fetch the matching text from
            // localizedstring as labelid_cwname.
            set { this.SetReferenceFieldValueName("labelid", value); }
        }


        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectRelationshipIdName
        {
            get { return this.GetReferenceFieldValueName("businessobjectrelationshipid"); }
            // Display name paired with BusinessObjectRelationshipId under the same column key.
            set { this.SetReferenceFieldValueName("businessobjectrelationshipid", value); }
        }



        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectIdNameHasChanged
        {
            // Tracks changes to the display name separately from BusinessObjectIdHasChanged, which
            // tracks the Guid itself.
            get { return this.HasReferenceFieldValueNameChanged("businessobjectid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectFieldIdNameHasChanged
        {
            // Change flag for the field reference's display name, separate from the Guid's flag.
            get { return this.HasReferenceFieldValueNameChanged("businessobjectfieldid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            // Change flag for the product reference's display name.
            get { return this.HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool LabelIdNameHasChanged
        {
            // Change flag for the label's display name.
            get { return this.HasReferenceFieldValueNameChanged("labelid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectRelationshipIdNameHasChanged
        {
            // Change flag for the relationship reference's display name.
            get { return this.HasReferenceFieldValueNameChanged("businessobjectrelationshipid"); }
        }



        [System.Xml.Serialization.XmlIgnore]
        public string BusinessObjectIdNameOldValue
        {
            // Previous display name under the "businessobjectid" key, the counterpart of the name
            // change flags above.
            get { return this.GetPreviousReferenceFieldValueName("businessobjectid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string BusinessObjectFieldIdNameOldValue
        {
            // Previous display name for the field reference.
            get { return this.GetPreviousReferenceFieldValueName("businessobjectfieldid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            // Previous display name for the product reference.
            get { return this.GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LabelIdNameOldValue
        {
            // Previous display name for the label.
            get { return this.GetPreviousReferenceFieldValueName("labelid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string BusinessObjectRelationshipIdNameOldValue
        {
            // Previous display name for the relationship reference.
            get { return this.GetPreviousReferenceFieldValueName("businessobjectrelationshipid"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public string FilterDisplayTypeIdName
        {
            // The integer option-set column also carries a display name, matching the text that
            // the formatted queries fetch as filterdisplaytypeid_cwname.
            get { return this.GetReferenceFieldValueName("filterdisplaytypeid"); }
            set { this.SetReferenceFieldValueName("filterdisplaytypeid", value); }
        }




        #endregion

        #region Data Query Methods
        /// <summary>
        /// Builds a query for one row. Without formatted data it selects only GetFields. With
        /// formatted data it adds every column, the display-name fields and the joins they need. In
        /// both cases the primary key condition is added last, so the result is at most the row
        /// with that id.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // IF Need all fields and formatted fields
            if (includeFormattedData)
            {


                //Get all fields of this table
                query.AddThisTableFields(this.GetAllFields());
                // Add additional formatted value fields
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                // In each DataField the second argument must equal the alias given as the last
                // argument of an AddThisTableRelationship call below, for example
                // businessobjectfieldbusinessobjectfieldid. Otherwise the field refers to no
                // joined table.
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
                // Takes the product's name column, not propercasename, for the originating
                // product's display value.
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // systemuser is joined twice under different aliases, systemusercreatedby and
                // systemusermodifiedby, so the creator and the modifier each get their own
                // fullname.
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                // Reads simpletext from the localizedstring join to give the label's display text.
                query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                // Reads displayname from the businessobjectrelationship join for the
                // relationship's display value.
                query.Fields.Add(new DataField("displayname", "businessobjectrelationshipbusinessobjectrelationshipid", "businessobjectrelationshipid_cwname"));

                // Add all related tables for formatted values
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                // Left joins keep the filter row when a reference column is null or points
                // nowhere. The display field then comes back empty instead of dropping the row.
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
                // Joins on product.productid equal to this table's originatingproductid, so the
                // joined column name differs from the local one.
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                // The final false argument is passed the same way on every join in this method.
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
                query.AddThisTableRelationship("businessobjectrelationship", "businessobjectrelationshipid", "businessobjectrelationshipid", JoinOperator.LeftJoin, "businessobjectrelationshipbusinessobjectrelationshipid", false);

                // Add DisplayField to show the formatted value of option set field "FilterDisplayTypeId"
                query.Fields.Add(new DataField("text", "optionsetvaluefilterdisplaytypeid", "filterdisplaytypeid_cwname"));

                // Joins optionsetvalue restricted to the single option set identified by this
                // constant Guid. Without that restriction, numeric codes shared by other option
                // sets could match and repeat the row.
                var filteredOptionSetValues = query.AddFilteredRelationship("optionsetvalue", "optionsetvaluefilterdisplaytypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("a49970b8-c4bd-ed11-a358-0050569231cf"), false);
                // Completes the option join by matching optionsetvalue.numericcode to this table's
                // filterdisplaytypeid. For example, a stored code of 2 picks the text of code 2
                // within that one option set.
                filteredOptionSetValues.AddFieldJoin("numericcode", DatabaseTableName, "filterdisplaytypeid");
            }

            // Added outside the formatted branch, so both the narrow and the full query are
            // limited to the given id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            // Returns the built query; running it is left to the caller.
            return query;
        }


        /// <summary>
        /// Returns a bare query with GetFields and an empty AND filter. Unlike the request-based
        /// overload, it has no inactive filter, sort, paging, search or parent condition.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
        }


        /// <summary>
        /// Builds the list query from a request. It starts from every column and inactive equal to
        /// false, then optionally adds formatted joins. After that come sorting, paging, a Name
        /// prefix search and a parent condition, all combined under the outer AND filter.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Uses GetAllFields even without formatted data, so the audit columns are always in
            // list results.
            DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Added before any request option, so search and parent conditions further narrow only
            // the active rows.
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            // GetValueOrDefault treats a null IncludeFormattedData as false, so the joins are
            // added only when it is explicitly true.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Same display fields, aliases and joins as in RetriveByIdQuery. A change to one
                // copy needs the same change in the other.
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new DataField("displayname", "businessobjectrelationshipbusinessobjectrelationshipid", "businessobjectrelationshipid_cwname"));

                // Add all related tables for formatted values
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
                query.AddThisTableRelationship("businessobjectrelationship", "businessobjectrelationshipid", "businessobjectrelationshipid", JoinOperator.LeftJoin, "businessobjectrelationshipbusinessobjectrelationshipid", false);

                // Add DisplayField to show the formatted value of option set field "FilterDisplayTypeId"
                query.Fields.Add(new DataField("text", "optionsetvaluefilterdisplaytypeid", "filterdisplaytypeid_cwname"));

                // Same option-set restriction and numericcode join as the by-id query.
                var filteredOptionSetValues = query.AddFilteredRelationship("optionsetvalue", "optionsetvaluefilterdisplaytypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("a49970b8-c4bd-ed11-a358-0050569231cf"), false);
                filteredOptionSetValues.AddFieldJoin("numericcode", DatabaseTableName, "filterdisplaytypeid");
            }

            #region Add Order condition
            // Default order is displayorder, then name, both ascending.
            query.AddThisTableOrder("displayorder", SortOrder.Ascending);
            query.AddThisTableOrder("name", SortOrder.Ascending);
            // With UsePaging set, PageNumber and RecordsPerPage must both have values. Reading
            // Value on a null Nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                // The page number is passed through unchanged; no range check is made here.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller sort options replace the default ordering completely rather than being added
            // in front of it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Clears the displayorder and name defaults before adding the caller's options.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is appended after either ordering as a final tiebreak. Two filters
            // with equal displayorder and name then still come back in a fixed order, which keeps
            // paging stable.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            #endregion

            #region Add Search condition
            // An empty or missing SearchBy adds no condition.
            if (request.SearchBy.IsNotEmpty())
            {
                // Adds a nested OR group under the outer AND filter. It holds a single condition,
                // so it acts as one more AND term.
                DataFilter filter = query.Filter.AddFilter(LogicalOperator.Or);
                // BeginWith on Name, so SearchBy "Sta" matches "Status" but not "Restart".
                filter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.BeginWith, request.SearchBy);

            }
            #endregion

            #region Add parent id condition
            // A parent field name is honoured only together with ParentId. A name given without an
            // id adds no parent condition, and the else branch below is skipped as well.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    // Throw error is the parentIdFieldName is not valid database field
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    // Compares the named column with ParentId.
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId);
                }
            }
            else if (request.ParentId.HasValue)       // Or add business object condition if no parent field name given
            {
                // With no field name, ParentId is taken as the business object id, listing the
                // filters of that one business object.
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId);
            }
            #endregion

            // Returns the configured query for the caller to run.
            return query;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Check maximum length of each fields
        /// </summary>
        private void ValidateMaxLength()
        {
            // Name is the only column with a length limit, and 128 is passed as the maximum. Both
            // create and update call this regardless of change flags.
            ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 128);
        }
        #endregion

        #region System Use

        /// <summary>
        /// DataContractSerializer creates the object without running its constructor, so the base
        /// table and key names would stay unset. This handler sets them from the constants before
        /// members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Must match the constructor's first argument, DatabaseTableName.
            this.BusinessObjectName = DatabaseTableName;
            // Must match the constructor's second argument, DatabasePrimaryKeyName.
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion
    }
}
