/*
 * Carries a data view to and from the condition builder: its id, name, description, two sort
 * fields with their orders, the query tree in DataQuery, the output columns, and the sharing and
 * aggregate flags. The two constructors copy these values from a DataView or a PublishedDataView
 * and store each nullable ascending flag as 1, 0 or null. The Get*SortAscending methods turn the
 * stored orders back into flags. Validate applies the aggregate rules to the columns.
 */
using TorroVo.Sdk.ServiceResponse;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ConditionBuilder
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class ConditionBuilderQueryWrapper : BaseServiceResponse
    {
        public ConditionBuilderQueryWrapper()
        {
        }

        /// <summary>
        /// Copies only the id, name and sort settings from a DataView. Description, sharing,
        /// aggregate, user-defined-value and dashboard fields keep their defaults, so IsAggregate
        /// is false, and a later Validate call with columns set clears their aggregate types. A
        /// null dataView throws on the first line.
        /// </summary>
        public ConditionBuilderQueryWrapper(DataView dataView)
        {
            UserDataViewId = dataView.DataId;

            QueryName = dataView.Name;

            FirstSortField = dataView.FirstSortFieldId;
            SecondSortField = dataView.SecondSortFieldId;
            // Convert.ToInt32 maps true to 1 and false to 0, so an ascending first sort is stored
            // as 1, a false flag as 0, and an unset flag stays null.
            FirstSortOrder = dataView.FirstSortAscending.HasValue ? Convert.ToInt32(dataView.FirstSortAscending.Value) : (int?)null;
            SecondSortOrder = dataView.SecondSortAscending.HasValue ? Convert.ToInt32(dataView.SecondSortAscending.Value) : (int?)null;
        }

        /// <summary>
        /// Copies every view setting from a published view. This includes the description and the
        /// sharing, aggregate, user-defined-value and target dashboard fields that the DataView
        /// constructor leaves at their defaults.
        /// </summary>
        public ConditionBuilderQueryWrapper(PublishedDataView publishedDataView)
        {
            UserDataViewId = publishedDataView.Id;

            QueryName = publishedDataView.DisplayName;
            QueryDescription = publishedDataView.Description;

            FirstSortField = publishedDataView.FirstSortFieldId;
            SecondSortField = publishedDataView.SecondSortFieldId;
            FirstSortOrder = publishedDataView.FirstSortAscending.HasValue ? Convert.ToInt32(publishedDataView.FirstSortAscending.Value) : (int?)null;
            SecondSortOrder = publishedDataView.SecondSortAscending.HasValue ? Convert.ToInt32(publishedDataView.SecondSortAscending.Value) : (int?)null;

            CanShare = publishedDataView.CanShare;
            IsAggregate = publishedDataView.IsAggregateQuery;
            UserDefinedValues = publishedDataView.UserDefinedValues;
            TargetDashboardId = publishedDataView.TargetDashboardId;
        }

        [JsonProperty("userDataViewId")]
        [DataMember]
        public Guid? UserDataViewId { get; set; }

        [JsonProperty("queryName")]
        [DataMember]
        public string QueryName { get; set; }

        [JsonProperty("queryDescription")]
        [DataMember]
        public string QueryDescription { get; set; }

        [JsonProperty("firstSortField")]
        [DataMember]
        public Guid? FirstSortField { get; set; }

        [JsonProperty("secondSortField")]
        [DataMember]
        public Guid? SecondSortField { get; set; }

        [JsonProperty("firstSortOrder")]
        [DataMember]
        public int? FirstSortOrder { get; set; }

        [JsonProperty("secondSortOrder")]
        [DataMember]
        public int? SecondSortOrder { get; set; }

        [JsonProperty("dataQuery")]
        [DataMember]
        public ConditionBuilderQuery DataQuery { get; set; }

        [JsonProperty("queryColumns")]
        [DataMember]
        public ConditionBuilderQueryColumn[] QueryColumns { get; set; }

        /// <summary>
        /// With no JsonProperty, Newtonsoft writes this member under its own name rather than a
        /// camel-case key.
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "canShare")]
        public bool CanShare { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "isAggregate")]
        public bool IsAggregate { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "userDefinedValues")]
        public bool UserDefinedValues { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "targetDashboardId")]
        public Guid? TargetDashboardId { get; set; }

        /// <summary>
        /// Newtonsoft, the data contract serializer and XmlSerializer all ignore this property.
        /// These filters live only in memory and are lost on any serialized round trip.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.List<UserDefinedFilter> UserDefinedFilters { get; set; }

        /// <summary>
        /// Convert.ToBoolean turns 0 into false and any other value into true. When no order is
        /// stored, the &amp;&amp; short-circuits to false, so the call returns false rather than
        /// null.
        /// </summary>
        public bool? GetFirstSortAscending()
        {
            return FirstSortOrder.HasValue && Convert.ToBoolean(FirstSortOrder.Value);
        }

        public bool? GetSecondSortAscending()
        {
            return SecondSortOrder.HasValue && Convert.ToBoolean(SecondSortOrder.Value);
        }

        public string Serialize()
        {
            return LorvoVia.Foundation.Helpers.Serializer.Serialize(this, true);
        }

        /// <summary>
        /// Checks aggregate views before saving. It may change columns, and it throws
        /// TorroVoException with a user-facing message on the first rule that fails.
        /// </summary>
        public void Validate()
        {
            // Without columns or a saved view id there is nothing to check, so the method returns
            // before any rule runs and leaves the columns untouched.
            if (QueryColumns == null || !UserDataViewId.HasValue)
            {
                return;
            }

            if (IsAggregate)
            {
                // GetValueOrDefault makes a null aggregate type count as 0, so a column with no
                // type set fails this first rule just as one set to 0 does.
                if (QueryColumns.Any(x => x.AggregateType.GetValueOrDefault() == 0))
                {
                    throw new LorvoVia.Foundation.Exceptions.TorroVoException("Please update columns with Aggregate Type.");
                }

                //Check if there is at least one GroupBy
                if (!QueryColumns.Any(x => x.AggregateType == 11))
                {
                    throw new LorvoVia.Foundation.Exceptions.TorroVoException("At least one selected column should use Group By as Aggregate Type.");
                }

                //Check first sort by to use Group By
                if (FirstSortField.HasValue && !QueryColumns.Any(x => x.AggregateType == 11 && x.Id == FirstSortField))
                {
                    // Example: column a has aggregate type 11, column b has type 1, and
                    // FirstSortField is b. The first two rules pass, but no Group By column has id
                    // b, so this throws.
                    throw new LorvoVia.Foundation.Exceptions.TorroVoException("Please update sort by field. Sort by field should use Aggregate Type of Group By.");
                }

                //Check second sort by to use Group By
                if (SecondSortField.HasValue && !QueryColumns.Any(x => x.AggregateType == 11 && x.Id == SecondSortField))
                {
                    throw new LorvoVia.Foundation.Exceptions.TorroVoException("Please update sort by field. Sort by field should use Aggregate Type of Group By.");
                }
            }
            else
            {
                // For a non-aggregate view, each column's aggregate type is set to null in place,
                // which changes the column objects the caller passed in.
                foreach (var col in QueryColumns)
                {
                    col.AggregateType = null;
                }
            }
        }
    }
}
