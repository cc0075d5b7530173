/*
 * Represents one productpublisher row, holding only a name and an inactive flag, as a business
 * record backed by the base's keyed field store. The typed properties, change flags and old values
 * all reach that store by lowercase column name. The query builders produce a single-row query, an
 * unfiltered list query and a request-driven list query. When formatted data is requested, each
 * joins systemuser twice for the creator and modifier names. ProductPublisherProperties holds the
 * table, key and column names and the Name length limit.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.ServiceRequest;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Extensions;
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using TorroVo.Sdk.Query;

    [Serializable]
    [DataContract]
    public class ProductPublisher : BusinessData
    {
        //Constants
        public const string DatabaseTableName = "productpublisher";
        public const string DatabasePrimaryKeyName = "productpublisherid";

        /// <summary>
        /// The key plus the two data columns; GetAllFields adds the four audit columns to these.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                    DatabasePrimaryKeyName,
					"inactive",
					"name"
            };
        }

        private string[] GetAllFields()
        {
            return new string[] {
					"createdby",
					"createdon",
					"inactive",
					"modifiedby",
					"modifiedon",
					"name",
                    DatabasePrimaryKeyName
            };
        }

        //Constructor
        public ProductPublisher() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Constant Methods

        /// <summary>
        /// The keys passed to GetFieldValue, HasChanged and GetPreviousFieldValue must match the
        /// column names used in GetFields and GetAllFields.
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [XmlIgnore]
        public bool NameHasChanged
        {
            get { return HasChanged("name"); }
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
        public Boolean? InactiveOldValue
        {
            get { return GetPreviousFieldValue<Boolean?>("inactive"); }
        }

        /// <summary>
        /// Follows the ShouldSerialize pattern that XmlSerializer and Json.NET check, so a null
        /// Inactive is left out rather than written empty.
        /// </summary>
        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }
        #region Override Methods
        /// <summary>
        /// Single-row query over the narrow columns. When includeFormattedData is true, it also
        /// adds the audit columns and the creator and modifier fullname joins. The key-equals
        /// condition is added last.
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
                queryDefinition.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            queryDefinition.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return queryDefinition;
        }

        /// <summary>
        /// Returns every row, inactive ones included, with only the narrow columns and no order or
        /// paging.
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
        /// Request-driven list query that always reads the audit columns. It orders by name
        /// ascending unless SortOptions replaces that, then appends the key as a tie-breaker so
        /// paged results keep a fixed order. Paging needs PageNumber and RecordsPerPage to have
        /// values, and a search term adds an Or sub-filter with a Contains condition on Name.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery queryDefinition =
                new DataQuery(DatabaseTableName, this.GetAllFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)

                };

            // The second DataField argument names a join alias and must match the alias given to
            // AddThisTableRelationship, or the fullname column has no table to come from.
            if (request.IncludeFormattedData == true)
            {
                queryDefinition.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                queryDefinition.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            queryDefinition.AddThisTableOrder("name", SortOrder.Ascending);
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
            queryDefinition.AddThisTableOrder(queryDefinition.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                queryDefinition.Filter.AddFilter(LogicalOperator.Or).AddCondition(queryDefinition.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy, null);
            }
            return queryDefinition;
        }
        #endregion



        /// <summary>
        /// DataContractSerializer creates the object without its constructor, so the table and key
        /// names are set here before the members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion
    }

    /// <summary>
    /// String keys for the productpublisher table; Name_MaxLength gives the limit of 200 for the
    /// name column.
    /// </summary>
    public static class ProductPublisherProperties
    {
        //Constants
        public static readonly string DatabaseTableName = "productpublisher";
        public static readonly string DatabasePrimaryKeyName = "productpublisherid";

        //Properties
        public static readonly string PrimaryFieldName = "name";
        public static readonly string Name = "name";

        //Field Max Length

        public static readonly int Name_MaxLength = 200;
    }



}
