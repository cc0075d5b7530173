using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// Entity with a single name column besides its key.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ConfigBusinessModule : BusinessData
	{
		#region Database Constants
		public const string DatabaseTableName = "configbusinessmodule";
		public const string DatabasePrimaryKeyName = "configbusinessmoduleid";
		#endregion
		#region Database Fields
		private string[] GetFields()
		{
			return new string[]{
			DatabasePrimaryKeyName
			,"name"
			};
		}
		/// <summary>
		/// This is the same list as GetFields, so includeFormattedData adds no extra columns here.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]{
			DatabasePrimaryKeyName
			,"name"
			};
		}
		#endregion
		#region Constructor
		/// <summary>
		/// A ConfigBusinessModule represents a row in the 'ConfigBusinessModule' datatable.
		/// </summary>
		public ConfigBusinessModule() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion
		#region Database properties
		#region name
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set
			{
				//length between 0 and 200
				this["name"] = value;
			}
		}
		#endregion
		#endregion
		#region Unmapped properties
		#region name
		[XmlIgnore] 
		public bool NameHasChanged
		{
			get { return HasChanged("name"); }
		}
		#endregion
		#region name
		[XmlIgnore] 
		public string NameOldValue
		{
			get { return GetPreviousFieldValue<string>("name"); }
		}
		#endregion
		#endregion
		#region Retrieve Methods
		/// <summary>
		/// 'Retrive' methods return a single entity that matches the criteria
		/// The DataQuery to retrive a ConfigBusinessModule by Id
		/// </summary>
		/// <param name="id">The database primary key of the ConfigBusinessModule record you want to retrieve</param>
		/// <returns>A DataQuery that will select the specified row from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);

			if (includeFormattedData)
			{
				// No extra columns are added, since the full list equals the narrow one.
				dataQuery.AddThisTableFields(GetAllFields());
			}
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);
			return dataQuery;
		}
		/// <summary>
		/// 'Multiple' methods will return all records. These can return a lot of data so they should be used with care
		/// The DataQuery to retrieve all ConfigBusinessModule
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			// Here the plain listing has no joins and no ordering, so row order is not fixed.
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			return dataQuery;
		}
		/// <summary>
		/// The DataQuery to retrieve all ConfigBusinessModule
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			
			// This value is read but not used, because the entity has no formatted joins.
			bool includeFormattedData = request.IncludeFormattedData.GetValueOrDefault();
            if (request.UsePaging)
			{
				// PageNumber and RecordsPerPage must both have values when UsePaging is true, or
				// .Value throws.
				dataQuery.PageNumber = request.PageNumber.Value;
				dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// With no sort options, the primary key added below becomes the only order.
			if (request.SortOptions != null && request.SortOptions.Count>0)
			{
				dataQuery.Orders.Clear();
				dataQuery.Orders.AddRange(request.SortOptions);
			}
            //We always add a final order by ConfigBusinessModuleId, otherwise paging doesn't work well
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);
			return dataQuery;
		}
		#endregion
		#region Special Properties
		/// <summary>
		/// Validates the maximum length of the data before update or insert.
		/// </summary>
		private void ValidateMaxLength()
		{
			// This 200 limit matches ConfigBusinessModuleGroupProperties.Name_MaxLength and the
			// setter note.
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 200);
		}
		/// <summary>
		/// The constructor is bypassed on deserialization, so the table and key names are restored
		/// here.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion
	}
}
