/*
 * Describes a published data view over one business object: its columns, sort settings, grouping
 * and type, plus XML for its query and condition builder. The DataQuery property turns
 * DataQueryXml into a query object on first read and keeps it. Columns are appended by the
 * AddColumn overloads, and AddStandardColumns adds a fixed set of audit columns through them. The
 * XML strings, query, filters, format rules and column links are excluded from the data contract.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.GridFormatRules;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedDataView
    {
        /// <summary>
        /// Only Columns is created here; UserDefinedFilters, FormatRules and ColumnLinks stay null
        /// until something assigns them.
        /// </summary>
        public PublishedDataView()
        {
            Columns = new List<PublishedDataViewColumn>();
        }

		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public bool DefaultView { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        public DataViewGroup Group { get; set; }

        [DataMember]
        public DataViewType ViewType { get; set; }

        [DataMember]
        public ViewForType ViewFor { get; set; }

        [DataMember]
        public List<PublishedDataViewColumn> Columns { get; set; }

        [DataMember]
        public DataViewLayout Layout { get; set; }

        /// <summary>
        /// There are two sort levels, each made of a nullable field id and its own nullable
        /// direction flag.
        /// </summary>
        [DataMember]
        public Guid? FirstSortFieldId { get; set; }

        [DataMember]
        public bool? FirstSortAscending { get; set; }

        [DataMember]
        public Guid? SecondSortFieldId { get; set; }

        [DataMember]
        public bool? SecondSortAscending { get; set; }

        [IgnoreDataMember]
        public string DataQueryXml { get; set; }

        [IgnoreDataMember]
        public string ConditionBuilderXml { get; set; }
        
        [IgnoreDataMember]
        public DataQuery DataQuery
        {
            // Deserializes lazily: the first read where _DataQuery is null and DataQueryXml is not
            // empty calls Serializer.Deserialize and caches the result. Later reads return the
            // cached object, so changing DataQueryXml afterwards does not change what this
            // returns. With empty XML it returns null and tries again on the next read.
            get
            {
                if (this._DataQuery == null && !DataQueryXml.IsEmpty())
                {
                    this._DataQuery = Serializer.Deserialize<DataQuery>(DataQueryXml);
                }

                return this._DataQuery;
            }
        }
        private DataQuery _DataQuery;

        [DataMember]
        public bool CanShare { get; set; }

        [DataMember]
        public bool IsAggregateQuery { get; set; }

        [DataMember]
        public bool UserDefinedValues { get; set; }

        [DataMember]
        public Guid? TargetDashboardId { get; set; }

        [IgnoreDataMember]
        public List<UserDefinedFilter> UserDefinedFilters { get; set; }

        [IgnoreDataMember]
        public List<GridFormatRule> FormatRules { get; set; }

        [IgnoreDataMember]
        public List<GridColumnLink> ColumnLinks { get; set; }

		/// <summary>
		/// The columnOrder argument is not stored, so columns appear in the order they were added. Every
		/// column added here is searchable.
		/// </summary>
		internal void AddColumn(string fieldName, string headerText, int width, int columnOrder = 1, bool isPrimary = false, DataType dataType = DataType.Unknown)
		{
			this.Columns.Add(new PublishedDataViewColumn { Width = width, HeaderText = headerText, BusinessObjectFieldName = fieldName, IsPrimaryField = isPrimary, DataType = dataType, IsSearchable = true });
		}

		/// <summary>
		/// Takes a ColumnType or BindingType in place of the order; like the order it is not stored.
		/// </summary>
		internal void AddColumn(string fieldName, string headerText, int width, Enum columnType, bool isPrimary = false, DataType dataType = DataType.Unknown)
		{
			AddColumn(fieldName, headerText, width, 1, isPrimary, dataType);
		}

        /// <summary>
        /// Appends Created By, Created On, Modified By and Modified On after any existing columns,
        /// with widths 200, 160, 200 and 160. The two date columns are typed DateTime, and none of
        /// the four is primary.
        /// </summary>
        internal void AddStandardColumns()
        {
            AddColumn("createdby_cwname", "Created By", 200, 101);
            AddColumn("CreatedOn", "Created On", 160, 102, false, DataType.DateTime);
            AddColumn("modifiedby_cwname", "Modified By", 200, 103);
            AddColumn("ModifiedOn", "Modified On", 160, 14, false, DataType.DateTime);
        }
    }
}
