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
	/// Entity for module groups. Its table and key names must match
	/// ConfigBusinessModuleGroupProperties.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ConfigBusinessModuleGroup : BusinessData
	{
		#region Database Constants
		public const string DatabaseTableName = "configbusinessmodulegroup";
		public const string DatabasePrimaryKeyName = "configbusinessmodulegroupid";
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
		/// This is the same list as GetFields, so formatted reads return the same columns.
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
		/// A ConfigBusinessModuleGroup represents a row in the 'ConfigBusinessModuleGroup' datatable.
		/// </summary>
		public ConfigBusinessModuleGroup() : base(DatabaseTableName, DatabasePrimaryKeyName)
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
		/// The DataQuery to retrive a ConfigBusinessModuleGroup by Id
		/// </summary>
		/// <param name="id">The database primary key of the ConfigBusinessModuleGroup record you want to retrieve</param>
		/// <returns>A DataQuery that will select the specified row from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);

			if (includeFormattedData)
			{
				// No extra columns are added, since both field lists are identical.
				dataQuery.AddThisTableFields(GetAllFields());
			}
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);
			return dataQuery;
		}
		/// <summary>
		/// 'Multiple' methods will return all records. These can return a lot of data so they should be used with care
		/// The DataQuery to retrieve all ConfigBusinessModuleGroup
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			// No ordering is applied, so callers must not rely on the row order.
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			return dataQuery;
		}
		/// <summary>
		/// The DataQuery to retrieve all ConfigBusinessModuleGroup
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			
			// This value is read but not used, because there are no formatted joins.
			bool includeFormattedData = request.IncludeFormattedData.GetValueOrDefault();
            if (request.UsePaging)
			{
				// PageNumber and RecordsPerPage must both be set when UsePaging is true, or .Value
				// throws.
				dataQuery.PageNumber = request.PageNumber.Value;
				dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// With no sort options, the primary key becomes the only order.
			if (request.SortOptions != null && request.SortOptions.Count>0)
			{
				dataQuery.Orders.Clear();
				dataQuery.Orders.AddRange(request.SortOptions);
			}
            //We always add a final order by ConfigBusinessModuleGroupId, otherwise paging doesn't work well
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
			// This limit must match Name_MaxLength in ConfigBusinessModuleGroupProperties.
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 200);
		}
		/// <summary>
		/// The table and key names are restored because the constructor does not run on
		/// deserialization.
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
