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
	/// Entity for a background process queue row. Values live in the base field store under their
	/// lowercase column names, so the property getters, the HasChanged checks and the field lists
	/// must all use the same strings.
	/// </summary>
	[Serializable]
	[DataContract]
	public class BackgroundProcessQueue : BusinessData
	{
		#region Database Constants
		public const string DatabaseTableName = "backgroundprocessqueue";
		public const string DatabasePrimaryKeyName = "backgroundprocessqueueid";
		#endregion
		#region Database Fields
		/// <summary>
		/// Columns for a plain by-id read. This leaves out the created/modified audit columns,
		/// which only GetAllFields adds.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]{
			DatabasePrimaryKeyName
			,"finished"
			,"handlerid"
			,"inactive"
			,"logtext"
			,"message"
			,"processname"
			,"tenantid"
			};
		}
		/// <summary>
		/// This is the full column set, including createdby, createdon, modifiedby and modifiedon.
		/// Paged listing needs createdon because it sorts by it.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]{
			DatabasePrimaryKeyName
			,"createdby"
			,"createdon"
			,"finished"
			,"handlerid"
			,"inactive"
			,"logtext"
			,"message"
			,"modifiedby"
			,"modifiedon"
			,"processname"
			,"tenantid"
			};
		}
		#endregion
		#region Constructor
		/// <summary>
		/// A BackgroundProcessQueue represents a row in the 'BackgroundProcessQueue' datatable used to manage processes that must run in the background.
		/// </summary>
		public BackgroundProcessQueue() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion
		#region Database properties
		#region processname
		/// <summary>
		/// The value is kept in the base field store rather than as a data member, so data contract
		/// serialization skips this property.
		/// </summary>
		[IgnoreDataMember]
		public string ProcessName
		{
			get { return GetFieldValue<string>("processname"); }
			set
			{
				//length between 0 and 450
				this["processname"] = value;
			}
		}
		#endregion
		#region handlerid
		[IgnoreDataMember]
		public int? HandlerId
		{
			get { return GetFieldValue<int?>("handlerid"); }
			set
			{
				this["handlerid"] = value;
			}
		}
		#endregion
		#region inactive
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set
			{
				this["inactive"] = value;
			}
		}
		#endregion
		#region message
		[IgnoreDataMember]
		public string Message
		{
			get { return GetFieldValue<string>("message"); }
			set
			{
				//length between 0 and 4000
				this["message"] = value;
			}
		}
		#endregion
		#region finished
		[IgnoreDataMember]
		public bool? Finished
		{
			get { return GetFieldValue<bool?>("finished"); }
			set
			{
				this["finished"] = value;
			}
		}
		#endregion
		#region logtext
		[IgnoreDataMember]
		public string LogText
		{
			get { return GetFieldValue<string>("logtext"); }
			set
			{
				this["logtext"] = value;
			}
		}
		#endregion
		#region tenantid
		/// <summary>
		/// Guids are read through GetGuidValue rather than GetFieldValue, so stored guid values
		/// come back as Guid?.
		/// </summary>
		[IgnoreDataMember]
		public Guid? TenantId
		{
			get { return GetGuidValue("tenantid"); }
			set
			{
				this["tenantid"] = value;
			}
		}
		#endregion
		#endregion
		#region Unmapped properties
		#region processname
		/// <summary>
		/// This is a computed view over the base change tracking, so it stays out of XML
		/// serialization.
		/// </summary>
		[XmlIgnore] 
		public bool ProcessNameHasChanged
		{
			get { return HasChanged("processname"); }
		}
		#endregion
		#region handlerid
		[XmlIgnore] 
		public bool HandlerIdHasChanged
		{
			get { return HasChanged("handlerid"); }
		}
		#endregion
		#region inactive
		[XmlIgnore] 
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}
		#endregion
		#region message
		[XmlIgnore] 
		public bool MessageHasChanged
		{
			get { return HasChanged("message"); }
		}
		#endregion
		#region finished
		[XmlIgnore] 
		public bool FinishedHasChanged
		{
			get { return HasChanged("finished"); }
		}
		#endregion
		#region logtext
		[XmlIgnore] 
		public bool LogTextHasChanged
		{
			get { return HasChanged("logtext"); }
		}
		#endregion
		#region tenantid
		[XmlIgnore] 
		public bool TenantIdHasChanged
		{
			get { return HasChanged("tenantid"); }
		}
		#endregion
		#region processname
		/// <summary>
		/// Returns the value the field held before the current change, read from the base tracking.
		/// </summary>
		[XmlIgnore] 
		public string ProcessNameOldValue
		{
			get { return GetPreviousFieldValue<string>("processname"); }
		}
		#endregion
		#region handlerid
		[XmlIgnore] 
		public int? HandlerIdOldValue
		{
			get { return GetPreviousFieldValue<int?>("handlerid"); }
		}
		#endregion
		#region inactive
		[XmlIgnore] 
		public bool? InactiveOldValue
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		#endregion
		#region message
		[XmlIgnore] 
		public string MessageOldValue
		{
			get { return GetPreviousFieldValue<string>("message"); }
		}
		#endregion
		#region finished
		[XmlIgnore] 
		public bool? FinishedOldValue
		{
			get { return GetPreviousFieldValue<bool?>("finished"); }
		}
		#endregion
		#region logtext
		[XmlIgnore] 
		public string LogTextOldValue
		{
			get { return GetPreviousFieldValue<string>("logtext"); }
		}
		#endregion
		#region tenantid
		[XmlIgnore] 
		public Guid? TenantIdOldValue
		{
			get { return GetPreviousGuidValue("tenantid"); }
		}
		#endregion
		#endregion
		#region Nullable serialization
		/// <summary>
		/// Under XmlSerializer's ShouldSerialize convention, a null HandlerId is left out of the
		/// XML instead of being written as an empty element.
		/// </summary>
		public bool ShouldSerializeHandlerId()
		{
			return HandlerId.HasValue;
		}
		public bool ShouldSerializeInactive()
		{
			return Inactive.HasValue;
		}
		public bool ShouldSerializeFinished()
		{
			return Finished.HasValue;
		}
		public bool ShouldSerializeTenantId()
		{
			return TenantId.HasValue;
		}
		#endregion
		#region Retrieve Methods
		/// <summary>
		/// 'Retrive' methods return a single entity that matches the criteria
		/// The DataQuery to retrive a BackgroundProcessQueue by Id
		/// </summary>
		/// <param name="id">The database primary key of the BackgroundProcessQueue record you want to retrieve</param>
		/// <returns>A DataQuery that will select the specified row from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// The query starts from the narrow field list and widens only when formatted data is
			// requested.
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);

			if (includeFormattedData)
			{
				// This adds the audit columns, which is needed before the creator and modifier
				// names can be joined in.
				dataQuery.AddThisTableFields(GetAllFields());
				//Added relationship from createdby table to configuser
				var relCreatedbyToConfigUserCreatedby = new DataField("fullname", "configusercreatedby", "createdby_cwname");
				dataQuery.Fields.Add(relCreatedbyToConfigUserCreatedby);
				//Added relationship from modifiedby table to configuser
				var relModifiedbyToConfigUserModifiedby = new DataField("fullname", "configusermodifiedby", "modifiedby_cwname");
				dataQuery.Fields.Add(relModifiedbyToConfigUserModifiedby);
				// Left joins keep the row when createdby or modifiedby is null or has no matching
				// configuser.
				dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
			}
			// The primary-key condition is always added, so the query matches at most one row.
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);
			return dataQuery;
		}
		/// <summary>
		/// 'Multiple' methods will return all records. These can return a lot of data so they should be used with care
		/// The DataQuery to retrieve all BackgroundProcessQueues
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// Unlike the other entities, this plain listing always joins in the creator and
			// modifier full names.
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            //We need to retrieve basic related data from the users who created and last modified the record
            dataQuery.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
            dataQuery.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
			dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
			dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
			return dataQuery;
		}
		/// <summary>
		/// The DataQuery to retrieve all BackgroundProcessQueues
		/// </summary>
		/// <returns>A DataQuery that will select all rows from the database if populated with values via SelectDataWithFilter(query)</returns>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// The full column set is selected here so that createdon is available for the default
			// sort.
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			
			bool includeFormattedData = request.IncludeFormattedData.GetValueOrDefault();
			if (includeFormattedData)
			{
				//Added relationship from createdby table to configuser
				var relCreatedbyToConfigUserCreatedby = new DataField("fullname", "configusercreatedby", "createdby_cwname");
				dataQuery.Fields.Add(relCreatedbyToConfigUserCreatedby);
				//Added relationship from modifiedby table to configuser
				var relModifiedbyToConfigUserModifiedby = new DataField("fullname", "configusermodifiedby", "modifiedby_cwname");
				dataQuery.Fields.Add(relModifiedbyToConfigUserModifiedby);
				
				dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
			}
			// Without caller sort options, the newest rows come first.
			dataQuery.AddThisTableOrder("createdon", SortOrder.Descending);
			if (request.UsePaging)
			{
				// PageNumber and RecordsPerPage must both be set when UsePaging is true. Otherwise
				// .Value throws InvalidOperationException.
				dataQuery.PageNumber = request.PageNumber.Value;
				dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
			}
			if (request.SortOptions != null && request.SortOptions.Count>0)
			{
				// Any caller sort options replace the default createdon order entirely.
				dataQuery.Orders.Clear();
				dataQuery.Orders.AddRange(request.SortOptions);
			}
            //We always add a final order by BackgroundProcessQueueId, otherwise paging doesn't work well
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);
            // Search adds an OR group holding one Like condition on ProcessName. The caller
            // supplies any wildcards in SearchBy.
            if (request.SearchBy.IsNotEmpty())
            {
                dataQuery.Filter.AddFilter(LogicalOperator.Or).AddCondition(dataQuery.TableAlias, "ProcessName", ConditionOperatorType.Like, request.SearchBy);
            }
			return dataQuery;
		}
		#endregion
		#region Special Properties
		/// <summary>
		/// Validates the maximum length of the data before update or insert.
		/// </summary>
		private void ValidateMaxLength()
		{
			// These limits match the setter notes and the Properties MaxLength constants, so all
			// three must be changed together.
			ParameterHandler.ThrowIfMaxLengthExceed(ProcessName, "ProcessName", "Validation", 450);
			ParameterHandler.ThrowIfMaxLengthExceed(Message, "Message", "Validation", 4000);
		}
		/// <summary>
		/// Deserialization skips the constructor, so the table and key names must be restored here
		/// before the object is used.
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
