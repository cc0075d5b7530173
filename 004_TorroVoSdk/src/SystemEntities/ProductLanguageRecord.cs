/*
 * Holds one productlanguage row as an editable business record whose typed properties read and
 * write the base record's keyed field store. Each column has a property, a HasChanged flag and an
 * OldValue getter, all calling inherited helpers with the lowercase column name. The query
 * builders produce single-row and list queries for this table, joining systemuser and product for
 * display names when formatted data is requested. Before a create or update, the base checks run
 * first, then the required-field and length rules in ValidateFields.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using LorvoVia.Foundation.Exceptions;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;
    using TorroVo.Sdk.Interface;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Extensions;
    using TorroVo.Sdk.ServiceRequest;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using TorroVo.Portal.Shared.Enums;

    /// <summary>
    /// The properties carry IgnoreDataMember, so data contract serialization does not write them as
    /// members of their own. Their values are kept under the same column keys that
    /// ProductLanguage.ToBusinessData writes through the indexer.
    /// </summary>
    [Serializable, DataContract]
    public class ProductLanguageRecord : BusinessData
    {
        //Constants
        public const string DatabaseTableName = "productlanguage";
        public const string DatabasePrimaryKeyName = "productlanguageid";

        /// <summary>
        /// Same narrow column set as ProductLanguage.GetFields: the key plus the data columns, with
        /// no audit columns.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                    DatabasePrimaryKeyName,
					"canbecustomized",
					"culturename",
					"currencysymbol",
					"inactive",
					"lcid",
					"mysqltimezonename",
					"name",
					"originatingproductid",
					"twelvehourformat"
            };
        }

        /// <summary>
        /// Adds createdby, createdon, modifiedby and modifiedon to the narrow set. RetriveByIdQuery
        /// adds these only when formatted data is requested, while the request-driven list query
        /// always uses them.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
					"canbecustomized",
					"createdby",
					"createdon",
					"culturename",
					"currencysymbol",
					"inactive",
					"lcid",
					"modifiedby",
					"modifiedon",
					"mysqltimezonename",
					"name",
					"originatingproductid",
                    DatabasePrimaryKeyName,
					"twelvehourformat"
            };
        }

        // Constructor
        public ProductLanguageRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Constant Methods

        /// <summary>
        /// Each typed property is a thin wrapper: the getter converts the stored value with
        /// GetFieldValue&lt;T&gt;, and the setter writes through the indexer under the same key.
        /// The key strings must match those in GetFields and the query builders.
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        [IgnoreDataMember]
        public string CultureName
        {
            get { return GetFieldValue<string>("culturename"); }
            set { this["culturename"] = value; }
        }

        [IgnoreDataMember]
        public Int32? LCID
        {
            get { return GetFieldValue<Int32?>("lcid"); }
            set { this["lcid"] = value; }
        }

        [IgnoreDataMember]
        public string CurrencySymbol
        {
            get { return GetFieldValue<string>("currencysymbol"); }
            set { this["currencysymbol"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? TwelveHourFormat
        {
            get { return GetFieldValue<Boolean?>("twelvehourformat"); }
            set { this["twelvehourformat"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? CanBeCustomized
        {
            get { return GetFieldValue<Boolean?>("canbecustomized"); }
            set { this["canbecustomized"] = value; }
        }

        /// <summary>
        /// This Guid reference is read with GetGuidValue instead of GetFieldValue&lt;Guid?&gt;. The
        /// display name of the referenced product is kept separately through the reference-name
        /// helpers further down.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        [IgnoreDataMember]
        public string MySqlTimeZoneName
        {
            get { return GetFieldValue<string>("mysqltimezonename"); }
            set { this["mysqltimezonename"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }

        /// <summary>
        /// HasChanged and GetPreviousFieldValue are called with the same key as the matching
        /// property, so renaming a column means updating the property, its change flag and its
        /// old-value getter together.
        /// </summary>
        [XmlIgnore]
        public bool NameHasChanged
        {
            get { return HasChanged("name"); }
        }

        [XmlIgnore]
        public bool CultureNameHasChanged
        {
            get { return HasChanged("culturename"); }
        }

        [XmlIgnore]
        public bool LCIDHasChanged
        {
            get { return HasChanged("lcid"); }
        }

        [XmlIgnore]
        public bool CurrencySymbolHasChanged
        {
            get { return HasChanged("currencysymbol"); }
        }

        [XmlIgnore]
        public bool TwelveHourFormatHasChanged
        {
            get { return HasChanged("twelvehourformat"); }
        }

        [XmlIgnore]
        public bool CanBeCustomizedHasChanged
        {
            get { return HasChanged("canbecustomized"); }
        }

        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }

        [XmlIgnore]
        public bool MySqlTimeZoneNameHasChanged
        {
            get { return HasChanged("mysqltimezonename"); }
        }

        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        [XmlIgnore]
        public string NameOldValue
        {
            get { return GetPreviousFieldValue<string>("name"); }
        }

        [XmlIgnore]
        public string CultureNameOldValue
        {
            get { return GetPreviousFieldValue<string>("culturename"); }
        }

        [XmlIgnore]
        public Int32? LCIDOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("lcid"); }
        }

        [XmlIgnore]
        public string CurrencySymbolOldValue
        {
            get { return GetPreviousFieldValue<string>("currencysymbol"); }
        }

        [XmlIgnore]
        public Boolean? TwelveHourFormatOldValue
        {
            get { return GetPreviousFieldValue<Boolean?>("twelvehourformat"); }
        }

        [XmlIgnore]
        public Boolean? CanBeCustomizedOldValue
        {
            get { return GetPreviousFieldValue<Boolean?>("canbecustomized"); }
        }

        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }

        [XmlIgnore]
        public string MySqlTimeZoneNameOldValue
        {
            get { return GetPreviousFieldValue<string>("mysqltimezonename"); }
        }

        [XmlIgnore]
        public Boolean? InactiveOldValue
        {
            get { return GetPreviousFieldValue<Boolean?>("inactive"); }
        }

        /// <summary>
        /// Same ShouldSerialize pattern as in ProductLanguage; this type also covers
        /// OriginatingProductId.
        /// </summary>
        public bool ShouldSerializeLCID()
        {
            return this.LCID != null;
        }

        public bool ShouldSerializeTwelveHourFormat()
        {
            return this.TwelveHourFormat != null;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized != null;
        }

        public bool ShouldSerializeOriginatingProductId()
        {
            return this.OriginatingProductId != null;
        }

        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }

        #region Reference Field Name

        /// <summary>
        /// The referenced product's display name is read and written under the originatingproductid
        /// key through the reference-name helpers, not the plain field store. It is left out of
        /// both XML and data contract serialization as a member, and it has its own change flag and
        /// old value below.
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
            get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Single-row query. Without formatted data it reads only the narrow columns. With
        /// formatted data it adds the audit columns and all three display-name joins, because this
        /// overload has no import mode to drop the systemuser ones. The key-equals condition is
        /// added last.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery queryDefinition = new DataQuery(DatabaseTableName, this.GetFields())
                                        {
                                            PrimaryKeyName = DatabasePrimaryKeyName,
                                            Filter = new DataFilter(LogicalOperator.And)
                                        };
            if (includeFormattedData)
            {
                queryDefinition.AddThisTableFields(this.GetAllFields());
                queryDefinition.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                queryDefinition.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                queryDefinition.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                queryDefinition.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            queryDefinition.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return queryDefinition;
        }

        /// <summary>
        /// Unfiltered list query over the narrow columns. It adds no condition, order or paging, so
        /// every row, inactive ones included, is selected.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery queryDefinition = new DataQuery(DatabaseTableName, this.GetFields())
                                        {
                                            PrimaryKeyName = DatabasePrimaryKeyName,
                                            Filter = new DataFilter(LogicalOperator.And)
                                        };

            return queryDefinition;
        }
        /// <summary>
        /// Built the same way as ProductLanguage.RetrieveMultipleQuery(request, importMode), but
        /// without the import switch. It always reads the audit columns and adds the three
        /// display-name joins when formatted data is requested. It orders by name or by the
        /// caller's SortOptions, then by the key, and adds optional paging and a Contains search on
        /// Name.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery queryDefinition =
                new DataQuery(DatabaseTableName, this.GetAllFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)

                };

            if (request.IncludeFormattedData == true)
            {
                queryDefinition.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                queryDefinition.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                queryDefinition.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                queryDefinition.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid");
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            queryDefinition.AddThisTableOrder("name", SortOrder.Ascending);
            // UsePaging requires PageNumber and RecordsPerPage to have values; otherwise Value
            // throws InvalidOperationException.
            if (request.UsePaging)
            {
                queryDefinition.PageNumber = request.PageNumber.Value;
                queryDefinition.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                queryDefinition.Orders.Clear();
                queryDefinition.Orders.AddRange(request.SortOptions);
            }
            // The key is appended after any caller sort, so the order is always fully determined.
            // For example, SortOptions [name descending] gives name descending, then
            // productlanguageid ascending.
            queryDefinition.AddThisTableOrder(queryDefinition.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                queryDefinition.Filter.AddFilter(LogicalOperator.Or).AddCondition(queryDefinition.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy, null);
            }
            return queryDefinition;
        }
        #endregion

        #region Validation

        /// <summary>
        /// These limits are written as literals that match ProductLanguageProperties' *_MaxLength
        /// values. Example: a six-character CurrencySymbol exceeds 5 and throws with the Validation
        /// source, while the CultureName en-US has five characters and is within 10.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", ErrorMessageSource.Validation, 200);
            ParameterHandler.ThrowIfMaxLengthExceed(this.CultureName, "CultureName", ErrorMessageSource.Validation, 10);
            ParameterHandler.ThrowIfMaxLengthExceed(this.CurrencySymbol, "CurrencySymbol", ErrorMessageSource.Validation, 5);
            ParameterHandler.ThrowIfMaxLengthExceed(this.MySqlTimeZoneName, "MySqlTimeZoneName", ErrorMessageSource.Validation, 200);
        }

        #endregion

        /// <summary>
        /// DataContractSerializer skips the constructor, so the table and key names are restored
        /// here before the members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion
        #region Override Methods
        /// <summary>
        /// The base create checks run before this type's field rules, so a base failure is raised
        /// first; ValidateForUpdate follows the same order.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            this.ValidateFields();
        }

        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            this.ValidateFields();
        }

        /// <summary>
        /// Name, CultureName and CurrencySymbol must be non-empty, while MySqlTimeZoneName is only
        /// length-checked and may be left empty. The empty checks run before the length checks, so
        /// an empty Name is reported as empty and the length rules are never reached.
        /// </summary>
        private void ValidateFields()
        {
            ParameterHandler.ThrowIfEmpty(this.Name, "Name", ErrorMessageSource.Validation);
            ParameterHandler.ThrowIfEmpty(this.CultureName, "CultureName", ErrorMessageSource.Validation);
            ParameterHandler.ThrowIfEmpty(this.CurrencySymbol, "CurrencySymbol", ErrorMessageSource.Validation);
            this.ValidateMaxLength();
        }

        #endregion
    }
}
