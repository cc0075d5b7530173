/*
 * Maps one productbusinessmodule row onto a BusinessData record. The typed properties read and
 * write values by column name through the base field store, and the base class supplies change
 * flags, previous values and display names for referenced rows. Three query builders produce
 * DataQuery objects that the base class's callers run. These are a fetch by primary key, an
 * unfiltered list, and a list driven by a RetrieveMultipleRequest with paging, sorting and search.
 * The builders left-join configbusinessmodule, configbusinessmodulegroup and an option-set table
 * so that names come back under *_cwname aliases. OnDeserializing restores the table and key names
 * that the constructor would otherwise set.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// The typed properties below carry [IgnoreDataMember], so none of them is a data-contract
    /// member of this class. They only wrap the field store inherited from BusinessData.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProductBusinessModule : BusinessData
    {
        /// <summary>
        /// These constants are used by the constructor, OnDeserializing and every query builder. A
        /// change here has to match the table and key that the joins and conditions refer to.
        /// </summary>
        public const string DatabaseTableName = "productbusinessmodule";
        public const string DatabasePrimaryKeyName = "productbusinessmoduleid";

        /// <summary>
        /// Short column list with the key first. RetriveByIdQuery and RetriveMultipleQuery start
        /// from it, so createdon and modifiedon are left out unless formatted data is requested by
        /// id.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                ProductBusinessModule.DatabasePrimaryKeyName, 
                "autoenablefornewtenants", 
                "businessmodulegroupid", 
                "businessmoduleid", 
                "canbemanagedbycustomer", 
                "isrequired", 
                "producttypeid"
            };
        }

        /// <summary>
        /// Full column list, which adds createdon and modifiedon to the short list. The
        /// request-based list query always selects it, and the by-id query adds it when formatted
        /// data is wanted.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "autoenablefornewtenants", 
                "businessmodulegroupid", 
                "businessmoduleid", 
                "canbemanagedbycustomer", 
                "createdon", 
                "isrequired", 
                "modifiedon", 
                ProductBusinessModule.DatabasePrimaryKeyName, 
                "producttypeid"
            };
        }

        /// <summary>
        /// Passing the table and key names to the base is what tells BusinessData which record type
        /// and primary key this instance stands for.
        /// </summary>
        public ProductBusinessModule() : 
                base(ProductBusinessModule.DatabaseTableName, ProductBusinessModule.DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Holds a numeric code rather than a Guid. The queries join producttypeid to
        /// optionsetvalue.numericcode to find its display text.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<int> ProductTypeId
        {
            get
            {
                return this.GetFieldValue<Nullable<int>>("producttypeid");
            }
            set
            {
                this["producttypeid"] = value;
            }
        }
        
        /// <summary>
        /// Guid columns are read through GetGuidValue, while the int and bool columns use the
        /// generic GetFieldValue.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> BusinessModuleId
        {
            get
            {
                return this.GetGuidValue("businessmoduleid");
            }
            set
            {
                this["businessmoduleid"] = value;
            }
        }
        
        [IgnoreDataMember]
        public Nullable<bool> AutoEnableForNewTenants
        {
            get
            {
                return this.GetFieldValue<Nullable<bool>>("autoenablefornewtenants");
            }
            set
            {
                this["autoenablefornewtenants"] = value;
            }
        }
        
        [IgnoreDataMember]
        public Nullable<bool> CanBeManagedByCustomer
        {
            get
            {
                return this.GetFieldValue<Nullable<bool>>("canbemanagedbycustomer");
            }
            set
            {
                this["canbemanagedbycustomer"] = value;
            }
        }
        
        [IgnoreDataMember]
        public Nullable<bool> IsRequired
        {
            get
            {
                return this.GetFieldValue<Nullable<bool>>("isrequired");
            }
            set
            {
                this["isrequired"] = value;
            }
        }
        
        [IgnoreDataMember]
        public Nullable<Guid> BusinessModuleGroupId
        {
            get
            {
                return this.GetGuidValue("businessmodulegroupid");
            }
            set
            {
                this["businessmodulegroupid"] = value;
            }
        }

        /// <summary>
        /// Each flag passes its column to the base HasChanged. [XmlIgnore] keeps these derived
        /// values out of XML output.
        /// </summary>
        [XmlIgnore]
        public Boolean ProductTypeIdHasChanged
        {
            get { return HasChanged("producttypeid"); }
        }
        
        [XmlIgnore]
        public Boolean BusinessModuleIdHasChanged
        {
            get { return HasChanged("businessmoduleid"); }
        }
        
        [XmlIgnore]
        public Boolean AutoEnableForNewTenantsHasChanged
        {
            get { return HasChanged("autoenablefornewtenants"); }
        }
        
        [XmlIgnore]
        public Boolean CanBeManagedByCustomerHasChanged
        {
            get { return HasChanged("canbemanagedbycustomer"); }
        }
        
        [XmlIgnore]
        public Boolean IsRequiredHasChanged
        {
            get { return HasChanged("isrequired"); }
        }
        
        [XmlIgnore]
        public Boolean BusinessModuleGroupIdHasChanged
        {
            get { return HasChanged("businessmodulegroupid"); }
        }

        /// <summary>
        /// Previous values come from the base store. The two Guid columns use GetPreviousGuidValue,
        /// and the others use the generic GetPreviousFieldValue with the property's own nullable
        /// type.
        /// </summary>
        [XmlIgnore]
        public Nullable<int> ProductTypeIdOldValue
        {
            get { return this.GetPreviousFieldValue<Nullable<int>>("producttypeid"); }
        }
        
        [XmlIgnore]
        public Nullable<Guid> BusinessModuleIdOldValue
        {
            get { return GetPreviousGuidValue("businessmoduleid"); }
        }
        
        [XmlIgnore]
        public Nullable<bool> AutoEnableForNewTenantsOldValue
        {
            get { return this.GetPreviousFieldValue<Nullable<bool>>("autoenablefornewtenants"); }
        }
        
        [XmlIgnore]
        public Nullable<bool> CanBeManagedByCustomerOldValue
        {
            get { return this.GetPreviousFieldValue<Nullable<bool>>("canbemanagedbycustomer"); }
        }
        
        [XmlIgnore]
        public Nullable<bool> IsRequiredOldValue
        {
            get { return this.GetPreviousFieldValue<Nullable<bool>>("isrequired"); }
        }
        
        [XmlIgnore]
        public Nullable<Guid> BusinessModuleGroupIdOldValue
        {
            get { return GetPreviousGuidValue("businessmodulegroupid"); }
        }

        /// <summary>
        /// Serializers that follow the ShouldSerialize{Property} convention, such as XmlSerializer,
        /// skip a property when its method returns false. A null value is therefore left out rather
        /// than written as empty.
        /// </summary>
        public Boolean ShouldSerializeProductTypeId()
        {
            return this.ProductTypeId != null;
        }
        
        public Boolean ShouldSerializeBusinessModuleId()
        {
            return this.BusinessModuleId != null;
        }
        
        public Boolean ShouldSerializeAutoEnableForNewTenants()
        {
            return this.AutoEnableForNewTenants != null;
        }
        
        public Boolean ShouldSerializeCanBeManagedByCustomer()
        {
            return this.CanBeManagedByCustomer != null;
        }
        
        public Boolean ShouldSerializeIsRequired()
        {
            return this.IsRequired != null;
        }
        
        public Boolean ShouldSerializeBusinessModuleGroupId()
        {
            return this.BusinessModuleGroupId != null;
        }

        
        /// <summary>
        /// The queries select the joined module name under the alias businessmoduleid_cwname. This
        /// property reads and writes the name kept for businessmoduleid through the base
        /// reference-name helpers.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get
            {
                return GetReferenceFieldValueName("businessmoduleid"); 
            }
            set
            {
                SetReferenceFieldValueName("businessmoduleid", value); 
            }
        }
        
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessModuleGroupIdName
        {
            get
            {
                return GetReferenceFieldValueName("businessmodulegroupid"); 
            }
            set
            {
                SetReferenceFieldValueName("businessmodulegroupid", value); 
            }
        }
        
        /// <summary>
        /// These report whether the stored display name of each reference has changed, as opposed
        /// to the id itself, which the *IdHasChanged flags cover.
        /// </summary>
        [XmlIgnore]
        public bool BusinessModuleIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessmoduleid"); 
            }
        }
        
        [XmlIgnore]
        public bool BusinessModuleGroupIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessmodulegroupid"); 
            }
        }
        
        [XmlIgnore]
        public string BusinessModuleIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessmoduleid"); 
            }
        }
        
        [XmlIgnore]
        public string BusinessModuleGroupIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessmodulegroupid"); 
            }
        }
        
        /// <summary>
        /// The product type name comes from optionsetvalue.text. Unlike the two Guid references,
        /// this class gives it no HasChanged or OldValue companion.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ProductTypeIdName
        {
            get
            {
                return GetReferenceFieldValueName("producttypeid"); 
            }
            set
            {
                SetReferenceFieldValueName("producttypeid", value); 
            }
        }

        /// <summary>
        /// Starts from the short column list. When includeFormattedData is true, it widens to all
        /// columns and adds the three joins with their name fields. In every case it ends with one
        /// equality condition on the primary key.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var dq = new DataQuery(ProductBusinessModule.DatabaseTableName, GetFields());
            dq.PrimaryKeyName = ProductBusinessModule.DatabasePrimaryKeyName;
            // The And filter lets the key condition added at the end combine with any condition
            // that callers add later.
            dq.Filter = new DataFilter(LogicalOperator.And);
            if (includeFormattedData == true)
            {
                dq.AddThisTableFields(GetAllFields());
                // Each name field reads the name column from a joined table alias and exposes it
                // under a *_cwname alias. Those aliases must match the ones given to the
                // relationships below.
                dq.Fields.Add(new DataField("name", "configbusinessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                dq.Fields.Add(new DataField("name", "configbusinessmodulegroupbusinessmodulegroupid", "businessmodulegroupid_cwname"));
                // Left joins keep the productbusinessmodule row when businessmoduleid or
                // businessmodulegroupid is null or matches nothing, and the name then comes back
                // null.
                dq.AddThisTableRelationship("configbusinessmodule", "configbusinessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "configbusinessmodulebusinessmoduleid", false);
                dq.AddThisTableRelationship("configbusinessmodulegroup", "configbusinessmodulegroupid", "businessmodulegroupid", JoinOperator.LeftJoin, "configbusinessmodulegroupbusinessmodulegroupid", false);
                dq.Fields.Add(new DataField("text", "optionsetvalueproducttypeid", "producttypeid_cwname"));
                // The option-set join is narrowed to one option set by its Guid and matched on
                // numericcode = producttypeid. Its text is returned as producttypeid_cwname.
                dq.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("85ff8cde-a8c5-4d92-bcd6-be7caef2cf70"), false).AddFieldJoin("numericcode", ProductBusinessModule.DatabaseTableName, "producttypeid");
            }
            dq.AddThisTableCondition(ProductBusinessModule.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dq;
        }

        /// <summary>
        /// Unfiltered, unpaged and unordered list. It always adds the module and group names, but
        /// unlike the other builders it never joins the option set, so no product type text is
        /// returned.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var dq = new DataQuery(ProductBusinessModule.DatabaseTableName, GetFields());
            dq.PrimaryKeyName = ProductBusinessModule.DatabasePrimaryKeyName;
            dq.Filter = new DataFilter(LogicalOperator.And);
            dq.Fields.Add(new DataField("name", "configbusinessmodulebusinessmoduleid", "businessmoduleid_cwname"));
            dq.Fields.Add(new DataField("name", "configbusinessmodulegroupbusinessmodulegroupid", "businessmodulegroupid_cwname"));
            dq.AddThisTableRelationship("configbusinessmodule", "configbusinessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "configbusinessmodulebusinessmoduleid", false);
            dq.AddThisTableRelationship("configbusinessmodulegroup", "configbusinessmodulegroupid", "businessmodulegroupid", JoinOperator.LeftJoin, "configbusinessmodulegroupbusinessmodulegroupid", false);
            return dq;
        }

        /// <summary>
        /// Paged, sortable and searchable list. The joins are always added, because the default
        /// orders and the search conditions below refer to those join aliases.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Selects the full column list regardless of IncludeFormattedData. The flag only
            // controls which joined name fields are added.
            var dq = new DataQuery(ProductBusinessModule.DatabaseTableName, GetAllFields());
            dq.PrimaryKeyName = ProductBusinessModule.DatabasePrimaryKeyName;
            dq.Filter = new DataFilter(LogicalOperator.And);
            if (request.IncludeFormattedData == true)
            {
                dq.Fields.Add(new DataField("name", "configbusinessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                dq.Fields.Add(new DataField("name", "configbusinessmodulegroupbusinessmodulegroupid", "businessmodulegroupid_cwname"));
                dq.AddThisTableRelationship("configbusinessmodule", "configbusinessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "configbusinessmodulebusinessmoduleid", false);
                dq.AddThisTableRelationship("configbusinessmodulegroup", "configbusinessmodulegroupid", "businessmodulegroupid", JoinOperator.LeftJoin, "configbusinessmodulegroupbusinessmodulegroupid", false);
                dq.Fields.Add(new DataField("text", "optionsetvalueproducttypeid", "producttypeid_cwname"));
                dq.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("85ff8cde-a8c5-4d92-bcd6-be7caef2cf70"), false).AddFieldJoin("numericcode", ProductBusinessModule.DatabaseTableName, "producttypeid");
            }
            else
            {
                // The join is added without selecting its name field. The group join is left out
                // here because nothing later in this method refers to its alias.
                dq.AddThisTableRelationship("configbusinessmodule", "configbusinessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "configbusinessmodulebusinessmoduleid", false);
                dq.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("85ff8cde-a8c5-4d92-bcd6-be7caef2cf70"), false).AddFieldJoin("numericcode", ProductBusinessModule.DatabaseTableName, "producttypeid");
            }
            // Example: with no SortOptions, rows sort by product type text, then by module name,
            // then by the primary key appended further down.
            dq.AddRelatedTableOrder("text", SortOrder.Ascending, "optionsetvalueproducttypeid");  // Order by the names instead of the ids
            dq.AddRelatedTableOrder("name", SortOrder.Ascending, "configbusinessmodulebusinessmoduleid");  // Order by the names instead of the ids
            // PageNumber and RecordsPerPage are read through .Value, so both must be set whenever
            // UsePaging is true.
            if (request.UsePaging == true)
                {
                    dq.PageNumber = request.PageNumber.Value;
                    dq.RecordsPerPage = request.RecordsPerPage.Value;
                }

                // Caller sort options replace both default orders entirely rather than being added
                // to them.
                if (request.SortOptions != null && request.SortOptions.Count > 0)
                {
                    dq.Orders.Clear();
                    dq.Orders.AddRange(request.SortOptions);
                }

                // The key is appended after whatever orders are in place, so rows that tie on
                // every sort column still come back in a fixed order across pages.
                dq.AddThisTableOrder(dq.PrimaryKeyName, SortOrder.Ascending);

                // The Or sub-filter sits inside the And filter. A row matches when its module name
                // or its product type text starts with SearchBy. For example, "Fin" matches a
                // module named "Finance". Both aliases exist in either branch above.
                if (request.SearchBy.IsNotEmpty())
                {
                    var subFilter = dq.Filter.AddFilter(LogicalOperator.Or);

                    subFilter.AddCondition("configbusinessmodulebusinessmoduleid", "name", ConditionOperatorType.StartWith, request.SearchBy);
                    subFilter.AddCondition("optionsetvalueproducttypeid", "text", ConditionOperatorType.StartWith, request.SearchBy);
                }

            return dq;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook sets the table and key
        /// names before members are populated.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = ProductBusinessModule.DatabaseTableName;
            this.PrimaryKeyName = ProductBusinessModule.DatabasePrimaryKeyName;
        }
    }
}
