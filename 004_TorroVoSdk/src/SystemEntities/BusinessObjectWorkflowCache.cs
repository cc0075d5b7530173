/*
 * Holds a cached set of workflow definitions that is stored as one JSON text column in the
 * businessobjectworkflowcache table, in two forms. BusinessObjectWorkflowCache is a CachedInstance
 * filled one column at a time through SetValue, and it exposes the JSON as a parsed list.
 * BusinessObjectWorkflowCacheRecord is the BusinessData row that stamps audit times on create and
 * update. ToBusinessData copies the JSON text and the key from the cache form into a new record.
 * Both classes build DataQuery objects over the same table and key names, and both restore those
 * names after data contract deserialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.SystemEntities.Json;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable, DataContract]
	public class BusinessObjectWorkflowCache : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
	{
		/// <summary>
		/// These ICacheData members declare no name or group keys for the entry: each returns
		/// false, an empty string or Guid.Empty.
		/// </summary>
		public bool StoreByName { get { return false; } }
		public string Name { get { return ""; } }
		public bool StoreByGroupId1 { get { return false; } }
		public Guid CacheGroupId1 { get { return Guid.Empty; } }
		public string GroupId1Field { get { return ""; } }
		public bool StoreByGroupId2 { get { return false; } }
		public Guid CacheGroupId2 { get { return Guid.Empty; } }
		public string GroupId2Field { get { return ""; } }
		public string CacheNameField { get { return ""; } }
		
		public const string DatabaseTableName = "businessobjectworkflowcache";
		public const string DatabasePrimaryKeyName = "businessobjectworkflowcacheid";

		/// <summary>
		/// Holds the parsed copy of WorkflowsJson, filled lazily by the Workflows getter. Once it
		/// is filled, later changes to WorkflowsJson are not reflected in it.
		/// </summary>
		private List<WorkflowJson> _Workflows;

		public List<WorkflowJson> Workflows
		{
			get
			{
				// The JSON is parsed only when no list is held yet, so it is parsed once after
				// construction or after the list was set to null. A null or empty string skips
				// parsing.
				if (_Workflows == null && WorkflowsJson.IsNotEmpty())
					_Workflows = JsonSerializer.Deserialize<List<WorkflowJson>>(WorkflowsJson);

				// If there was no JSON, or the JSON parsed to null, an empty list is created and
				// kept, so the getter never returns null.
				if (_Workflows == null)
					_Workflows = new List<WorkflowJson>();

				return _Workflows;
			}
			set
			{
				// Only the in-memory list is replaced. WorkflowsJson is not rewritten, so
				// ToBusinessData still sends the existing JSON text.
				_Workflows = value;
			}
		}

		/// <summary>
		/// Lists the columns read by the cache queries. GetAllFields adds the createdon and
		/// modifiedon audit columns.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] 
			{
				DatabasePrimaryKeyName,
				"workflowsjson"
			};
		}

		private string[] GetAllFields()
		{
			return new string[] 
			{
				DatabasePrimaryKeyName,
				"createdon",
				"modifiedon",
				"workflowsjson"
			};
		}

		public BusinessObjectWorkflowCache() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{      
		}
		
		#region Cache Field Name
		[DataMember]
		public string WorkflowsJson { get; set; }

		#endregion
		/// <summary>
		/// Receives one query column at a time, comparing names in lower case. A null value leaves
		/// the property as it was. Columns other than the JSON and the key, such as createdon, are
		/// ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null)
				return;

			var fieldLower = field.ToLower();
			if (fieldLower == "workflowsjson")
			{
				this.WorkflowsJson = (string)value;
				return;
			}

			if (fieldLower == DatabasePrimaryKeyName)
			{
				// The key sets both DataId and Id to the same Guid.
				DataId = ToGuid(value).Value;
				Id = DataId;
				return;
			}
		}

		/// <summary>
		/// This entity has no reference columns, so the method returns null for every field name.
		/// </summary>
		internal override Guid? GetIdValue(string fieldName)
		{
			var fieldLower = fieldName.ToLower();
						
			return null;
		}

		/// <summary>
		/// Builds a record that holds the JSON string. The key is copied only when DataId is set,
		/// so a new entry goes out without one. As with any use of the as operator, the result is
		/// null if T is not compatible with BusinessObjectWorkflowCacheRecord.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			var data = new BusinessObjectWorkflowCacheRecord();

			data["workflowsjson"] = WorkflowsJson;
			if (DataId != Guid.Empty)
			{
				data[DatabasePrimaryKeyName] = DataId;
			}				
			return data as T;
		}

		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}

		/// <summary>
		/// No condition is added, so the query selects the key and JSON of every row in the table.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};
			
			return query;
		}
		/// <summary>
		/// DataContract deserialization does not run the constructor, so the table and key names
		/// that the base constructor would set are assigned here.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

	}

	[Serializable, DataContract]
	public class BusinessObjectWorkflowCacheRecord : BusinessData
	{
		
		public const string DatabaseTableName = "businessobjectworkflowcache";
		public const string DatabasePrimaryKeyName = "businessobjectworkflowcacheid";
		
		/// <summary>
		/// On Create, stamps createdon with the current UTC time; on Update, stamps modifiedon. The
		/// stamped column is flagged as changed so that it is written. Any other operation sets
		/// only IsValidRecordForUpdate.
		/// </summary>
		internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
		{
			this.IsValidRecordForUpdate = true;
			if (operation == AuditOperation.Create)
			{
				this["createdon"] = DateTime.UtcNow;
				SetChanged("createdon", true);
			}
			if (operation == AuditOperation.Update)
			{
				this["modifiedon"] = DateTime.UtcNow;
				SetChanged("modifiedon", true);
			}
		}
		private string[] GetFields()
		{
			return new string[] 
			{
				DatabasePrimaryKeyName,
				"workflowsjson"
				
			};
		}

		private string[] GetAllFields()
		{
			return new string[] 
			{
				DatabasePrimaryKeyName,
				"createdon",
				"modifiedon",
				"workflowsjson"
				
			};
		}

		public BusinessObjectWorkflowCacheRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{      
		}
		#region Public properties
                   
		/// <summary>
		/// Reads and writes the workflowsjson entry in the base field store. IgnoreDataMember keeps
		/// it out of the data contract as a separate member.
		/// </summary>
		[IgnoreDataMember]
		public string WorkflowsJson
		{
			get
			{
				return GetFieldValue<string>("workflowsjson");
			}
			set
			{
				this["workflowsjson"] = value;
			}
		}
		
		#region Changes flag properties
		[XmlIgnore]
		public bool WorkflowsJsonHasChanged
		{
		    get { return HasChanged("workflowsjson"); }
		}
		#endregion
		
		#region Old values properties
		[XmlIgnore]
		public string WorkflowsJsonOldValue
		{
		    get { return GetPreviousFieldValue<string>("workflowsjson"); }
		}
		#endregion
		
		#endregion


		#region Data query for Retrive By Id
		/// <summary>
		/// includeFormattedData only adds the audit columns, because this table has no reference
		/// columns to join.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};

			if (includeFormattedData)
			{
				query.AddThisTableFields(GetAllFields());
				
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}
		#endregion

		#region Data query for Retrive Multiple
		public override DataQuery RetriveMultipleQuery()
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};
			
			return query;
		}

		/// <summary>
		/// When UsePaging is true, PageNumber and RecordsPerPage are read with .Value, so both must
		/// be set. Caller sort options replace the existing order. The key is then appended as an
		/// ascending tiebreaker, so rows with equal sort values keep a fixed order from page to
		/// page.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			var query = new DataQuery(DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),

			};

			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
		
			return query;
		}
		#endregion
		/// <summary>
		/// Restores the table and key names, because the constructor is skipped during data
		/// contract deserialization.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

	}
}
