/*
 * Maps one row of the portalsetup table onto the BusinessData base. Each column property writes
 * through the base indexer and reads back through GetFieldValue or GetGuidValue, using the
 * column's database name as the key. The HasChanged and OldValue properties ask the base about
 * those same keys. The retrieve methods build DataQuery objects over the table, and the
 * ShouldSerialize methods and OnDeserializing hook into XML and data-contract serialization.
 */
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
	/// The class is a DataContract, but every column property is marked IgnoreDataMember, so none
	/// of these properties is written as a data member.
	/// </summary>
	[Serializable]
	[DataContract]
	public class PortalSetup : BusinessData
	{
		#region Database Constants
		/// <summary>
		/// The table and key names go to the base constructor and are reused by every query builder
		/// and by OnDeserializing, so they must stay in step with the database.
		/// </summary>
		public const string DatabaseTableName = "portalsetup";
		public const string DatabasePrimaryKeyName = "portalsetupid";
		#endregion
		#region Database Fields
		/// <summary>
		/// Builds a new array on each call, with the key first, so a caller that changes the
		/// returned array affects nothing else.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]{
			DatabasePrimaryKeyName
			,"applicationid"
			,"businessmoduleids"
			,"name"
			,"personaid"
			,"portalid"
			,"portaltypeid"
			,"portaluserfirstname"
			,"portaluserlastname"
			,"validproducttypes"
			};
		}
		/// <summary>
		/// Holds the same ten columns as GetFields, with the key placed alphabetically. It has no
		/// createdby or modifiedby columns, so unlike BackgroundProcessQueue no user-name joins are
		/// built.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]{
			"applicationid"
			,"businessmoduleids"
			,"name"
			,"personaid"
			,"portalid"
			,DatabasePrimaryKeyName
			,"portaltypeid"
			,"portaluserfirstname"
			,"portaluserlastname"
			,"validproducttypes"
			};
		}
		#endregion
		#region Constructor
		/// <summary>
		/// A PortalSetup represents a row in the 'PortalSetup' datatable.
		/// </summary>
		public PortalSetup() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion
		#region Database properties
		#region name
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			// The 50-character limit is not enforced here; only ValidateMaxLength checks it, so an
			// overlong value is stored until that check runs.
			set
			{
				//length between 0 and 50
				this["name"] = value;
			}
		}
		#endregion
		#region portaltypeid
		[IgnoreDataMember]
		public int? PortalTypeId
		{
			// Returns null when the column holds no value, which ShouldSerializePortalTypeId
			// relies on.
			get { return GetFieldValue<int?>("portaltypeid"); }
			set
			{
				this["portaltypeid"] = value;
			}
		}
		#endregion
		#region portalid
		[IgnoreDataMember]
		public Guid? PortalId
		{
			// The Guid columns use GetGuidValue and GetPreviousGuidValue rather than the generic
			// readers used for the other types.
			get { return GetGuidValue("portalid"); }
			set
			{
				this["portalid"] = value;
			}
		}
		#endregion
		#region applicationid
		[IgnoreDataMember]
		public Guid? ApplicationId
		{
			get { return GetGuidValue("applicationid"); }
			set
			{
				this["applicationid"] = value;
			}
		}
		#endregion
		#region personaid
		[IgnoreDataMember]
		public Guid? PersonaId
		{
			get { return GetGuidValue("personaid"); }
			set
			{
				this["personaid"] = value;
			}
		}
		#endregion
		#region portaluserfirstname
		[IgnoreDataMember]
		public string PortalUserFirstName
		{
			get { return GetFieldValue<string>("portaluserfirstname"); }
			set
			{
				//length between 0 and 50
				this["portaluserfirstname"] = value;
			}
		}
		#endregion
		#region portaluserlastname
		[IgnoreDataMember]
		public string PortalUserLastName
		{
			get { return GetFieldValue<string>("portaluserlastname"); }
			set
			{
				//length between 0 and 50
				this["portaluserlastname"] = value;
			}
		}
		#endregion
		#region businessmoduleids
		[IgnoreDataMember]
		public string BusinessModuleIds
		{
			get { return GetFieldValue<string>("businessmoduleids"); }
			set
			{
				//length between 0 and 4000
				this["businessmoduleids"] = value;
			}
		}
		#endregion
		#region validproducttypes
		[IgnoreDataMember]
		public string ValidProductTypes
		{
			get { return GetFieldValue<string>("validproducttypes"); }
			set
			{
				//length between 0 and 50
				this["validproducttypes"] = value;
			}
		}
		#endregion
		#endregion
		#region Unmapped properties
		#region name
		[XmlIgnore] 
		public bool NameHasChanged
		{
			// Each HasChanged property passes the column's database name, which must match the key
			// its setter writes, or the answer refers to a different field.
			get { return HasChanged("name"); }
		}
		#endregion
		#region portaltypeid
		[XmlIgnore] 
		public bool PortalTypeIdHasChanged
		{
			get { return HasChanged("portaltypeid"); }
		}
		#endregion
		#region portalid
		[XmlIgnore] 
		public bool PortalIdHasChanged
		{
			get { return HasChanged("portalid"); }
		}
		#endregion
		#region applicationid
		[XmlIgnore] 
		public bool ApplicationIdHasChanged
		{
			get { return HasChanged("applicationid"); }
		}
		#endregion
		#region personaid
		[XmlIgnore] 
		public bool PersonaIdHasChanged
		{
			get { return HasChanged("personaid"); }
		}
		#endregion
		#region portaluserfirstname
		[XmlIgnore] 
		public bool PortalUserFirstNameHasChanged
		{
			get { return HasChanged("portaluserfirstname"); }
		}
		#endregion
		#region portaluserlastname
		[XmlIgnore] 
		public bool PortalUserLastNameHasChanged
		{
			get { return HasChanged("portaluserlastname"); }
		}
		#endregion
		#region businessmoduleids
		[XmlIgnore] 
		public bool BusinessModuleIdsHasChanged
		{
			get { return HasChanged("businessmoduleids"); }
		}
		#endregion
		#region validproducttypes
		[XmlIgnore] 
		public bool ValidProductTypesHasChanged
		{
			get { return HasChanged("validproducttypes"); }
		}
		#endregion
		#region name
		[XmlIgnore] 
		public string NameOldValue
		{
			// The OldValue properties read the previous value of the same keys through the base,
			// paired with the HasChanged properties above.
			get { return GetPreviousFieldValue<string>("name"); }
		}
		#endregion
		#region portaltypeid
		[XmlIgnore] 
		public int? PortalTypeIdOldValue
		{
			get { return GetPreviousFieldValue<int?>("portaltypeid"); }
		}
		#endregion
		#region portalid
		[XmlIgnore] 
		public Guid? PortalIdOldValue
		{
			get { return GetPreviousGuidValue("portalid"); }
		}
		#endregion
		#region applicationid
		[XmlIgnore] 
		public Guid? ApplicationIdOldValue
		{
			get { return GetPreviousGuidValue("applicationid"); }
		}
		#endregion
		#region personaid
		[XmlIgnore] 
		public Guid? PersonaIdOldValue
		{
			get { return GetPreviousGuidValue("personaid"); }
		}
		#endregion
		#region portaluserfirstname
		[XmlIgnore] 
		public string PortalUserFirstNameOldValue
		{
			get { return GetPreviousFieldValue<string>("portaluserfirstname"); }
		}
		#endregion
		#region portaluserlastname
		[XmlIgnore] 
		public string PortalUserLastNameOldValue
		{
			get { return GetPreviousFieldValue<string>("portaluserlastname"); }
		}
		#endregion
		#region businessmoduleids
		[XmlIgnore] 
		public string BusinessModuleIdsOldValue
		{
			get { return GetPreviousFieldValue<string>("businessmoduleids"); }
		}
		#endregion
		#region validproducttypes
		[XmlIgnore] 
		public string ValidProductTypesOldValue
		{
			get { return GetPreviousFieldValue<string>("validproducttypes"); }
		}
		#endregion
		#endregion
		#region Nullable serialization
		/// <summary>
		/// Follows the XmlSerializer ShouldSerializeX convention: when this returns false the
		/// property is omitted, so a null PortalTypeId is left out rather than written. Only the
		/// four nullable value-type properties have one.
		/// </summary>
		public bool ShouldSerializePortalTypeId()
		{
			return PortalTypeId.HasValue;
		}
		public bool ShouldSerializePortalId()
		{
			return PortalId.HasValue;
		}
		public bool ShouldSerializeApplicationId()
		{
			return ApplicationId.HasValue;
		}
		public bool ShouldSerializePersonaId()
		{
			return PersonaId.HasValue;
		}
		#endregion
		#region Retrieve Methods
		/// <summary>
		/// 'Retrive' methods return a single entity that matches the criteria
		/// The DataQuery to retrive a PortalSetup by Id
		/// </summary>
		/// <param name="id">The database primary key of the PortalSetup record you want to retrieve</param>
		/// <returns>A DataQuery that will select the specified row from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// Starts from the default columns and an And filter, so each condition added later
			// narrows the result.
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);

			// When formatted data is requested, GetAllFields is added as well; for this table it
			// names the same columns again.
			if (includeFormattedData)
			{
				dataQuery.AddThisTableFields(GetAllFields());
			}
			// The single equality condition on the key selects at most one row.
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);
			return dataQuery;
		}
		/// <summary>
		/// 'Multiple' methods will return all records. These can return a lot of data so they should be used with care
		/// The DataQuery to retrieve all PortalSetup
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// No condition, order or paging is added, so running this query returns every row in
			// the table.
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			return dataQuery;
		}
		/// <summary>
		/// The DataQuery to retrieve all PortalSetup
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// Always selects GetAllFields, whatever the request's formatted-data flag says.
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			
			bool includeFormattedData = request.IncludeFormattedData.GetValueOrDefault();
            // With UsePaging true, PageNumber and RecordsPerPage must both be set, since reading
            // .Value on a null nullable throws InvalidOperationException.
            if (request.UsePaging)
			{
				dataQuery.PageNumber = request.PageNumber.Value;
				dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// Caller sort options replace the query's orders; a null or empty list leaves only the
			// key order added below.
			if (request.SortOptions != null && request.SortOptions.Count>0)
			{
				dataQuery.Orders.Clear();
				dataQuery.Orders.AddRange(request.SortOptions);
			}
            //We always add a final order by PortalSetupId, otherwise paging doesn't work well
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);
			// For a request sorted by name, the orders end as name then portalsetupid ascending,
			// so two rows both named the same keep a fixed relative place and cannot swap across a
			// page boundary between requests.
			return dataQuery;
		}
		#endregion
		#region Special Properties
		/// <summary>
		/// Validates the maximum length of the data before update or insert.
		/// </summary>
		private void ValidateMaxLength()
		{
			// The checks run in this order, so if ThrowIfMaxLengthExceed throws as its name says,
			// a record with both Name and BusinessModuleIds too long reports Name first. The
			// limits match the setter comments: 50, 50, 50, 4000, 50.
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(PortalUserFirstName, "PortalUserFirstName", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(PortalUserLastName, "PortalUserLastName", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(BusinessModuleIds, "BusinessModuleIds", "Validation", 4000);
			ParameterHandler.ThrowIfMaxLengthExceed(ValidProductTypes, "ValidProductTypes", "Validation", 50);
		}
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			// DataContractSerializer does not run constructors, so the names the base constructor
			// would set are restored here before the members are read.
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion
	}
}
