/*
 * Maps rows of the company table to a customer entity with three typed columns (name, inactive
 * flag, advanced SSO unique customer name). Each column is read and written by name through
 * BusinessData and has matching HasChanged and OldValue readers. The query builders choose between
 * a short column list and a full one that adds creator and modifier audit columns, and they join
 * the configuser table twice to return both users' full names. The request-driven query also
 * applies paging, sorting and a name prefix search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;


namespace TorroVo.Sdk.TenantConfig.Entities
{
	[Serializable]
	[DataContract]
	public class Customer : BusinessData
	{
		public const string DatabaseTableName = "company";
		public const string DatabasePrimaryKeyName = "companyid";

		/// <summary>
		/// Columns for the basic queries: the key, the SSO name, the inactive flag and the name.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] {
			DatabasePrimaryKeyName,
			"advancedssouniquecustomername",
			"inactive",
			"name"
			};
		}

		/// <summary>
		/// Adds createdby, createdon, modifiedby and modifiedon to the basic set; the two user
		/// joins link from createdby and modifiedby.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[] {
			"advancedssouniquecustomername",
			DatabasePrimaryKeyName,
			"createdby",
			"createdon",
			"inactive",
			"modifiedby",
			"modifiedon",
			"name"
			};
		}


		public Customer()
		: base(DatabaseTableName, DatabasePrimaryKeyName)
		{

		}




		
		[IgnoreDataMember]
		public string Name
		{
			get { return this.GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}


		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return this.GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}


		[IgnoreDataMember]
		public string AdvancedSSOUniqueCustomerName
		{
			get { return this.GetFieldValue<string>("advancedssouniquecustomername"); }
			set { this["advancedssouniquecustomername"] = value; }
		}



		
		[XmlIgnore]
		public bool NameHasChanged
		{
			get { return this.HasChanged("name"); }
		}


		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return this.HasChanged("inactive"); }
		}


		[XmlIgnore]
		public bool AdvancedSSOUniqueCustomerNameHasChanged
		{
			get { return this.HasChanged("advancedssouniquecustomername"); }
		}




		
		[XmlIgnore]
		public string NameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("name"); }
		}


		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("inactive"); }
		}


		[XmlIgnore]
		public string AdvancedSSOUniqueCustomerNameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("advancedssouniquecustomername"); }
		}




		/// <summary>
		/// Inactive is the only nullable value-type property here, so it alone gets a
		/// ShouldSerialize method; a null Inactive is left out of XML.
		/// </summary>
		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}


		
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			// The two configuser joins need separate aliases because the same table is joined on
			// createdby and on modifiedby. Each fullname field names its alias, so
			// createdby_cwname comes from configusercreatedby and modifiedby_cwname from
			// configusermodifiedby. Left joins keep a company whose user reference has no match.
			if (includeFormattedData)
			{
				query.AddThisTableFields(GetAllFields());

				// Get related name
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

				// Get related foreign key
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}


		
		/// <summary>
		/// Adds both user joins with no flag check, but selects only GetFields columns, so the
		/// createdby and modifiedby values themselves are not in its column list.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			// Get related name
			query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
			query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

			// Get related foreign key
			query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
			query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");

			return query;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// Starts from GetAllFields, so the created and modified columns come back even when
			// formatted data is off; only the user-name joins depend on the flag.
			var query = new DataQuery(DatabaseTableName, GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			#region Formatted data
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				// Get related name
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

				// Get related foreign key
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
			}
			#endregion

			#region Paging
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			#endregion

			#region Sorting
			if (request.SortOptions != null &&
				request.SortOptions.Count > 0)
			{
				// clear default order
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// support EntityControl query paging
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
			#endregion

			#region SearchBy
			// Adds a nested OR group holding one prefix condition on name, ANDed under the root
			// filter; for example, SearchBy "Ac" matches "Acme" but not "Bac".
			if (request.SearchBy.IsNotEmpty())
			{
				query.Filter
					.AddFilter(LogicalOperator.Or)
						.AddCondition(query.TableAlias, "name", ConditionOperatorType.BeginsWith, request.SearchBy)
					;
			}
			#endregion

			return query;
		}


		
		/// <summary>
		/// Limits are 500 characters for Name and 50 for AdvancedSSOUniqueCustomerName; Inactive
		/// has no length check.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 500);
			ParameterHandler.ThrowIfMaxLengthExceed(this.AdvancedSSOUniqueCustomerName, "AdvancedSSOUniqueCustomerName", "Validation", 50);
		}


		/// <summary>
		/// Constructors are skipped during data-contract deserialization, so the table and key
		/// names are restored here.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
	}

}
