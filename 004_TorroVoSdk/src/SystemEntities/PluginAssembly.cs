/*
 * Describes a plugin assembly as a metadata object held in plain auto-properties rather than the
 * indexed field storage that business records use. SetValue fills those properties one column at a
 * time, and ToBusinessData copies them into a PluginAssemblyRecord. The query builders choose
 * between a narrow column set without assemblycontent and a full set that includes it.
 * RetrieveById and RetrieveAll run the narrow queries through the database context's cache
 * retrieval methods, and RetrieveAll includes inactive assemblies.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class PluginAssembly : MetadataBase
	{
		public const string DatabaseTableName = "pluginassembly";
		public const string DatabasePrimaryKeyName = "pluginassemblyid";

		#region Private Methods

		/// <summary>
		/// This narrow set has no assemblycontent or audit columns and is used by both queries
		/// behind RetrieveById and RetrieveAll.
		/// </summary>
		private string[] GetFields()
		{
			string[] fields = {
				"pluginassemblyid",
				"assemblyname",
				"displayname",
				"inactive",
				"originatingproductid",
				"version"
			};
			return fields;
		}

		/// <summary>
		/// This full set adds assemblycontent and the four audit columns; only the request-driven
		/// list query uses it.
		/// </summary>
		private string[] GetAllFields()
		{
			string[] fields = {
				"assemblycontent",
				"assemblyname",
				"createdby",
				"createdon",
				"displayname",
				"inactive",
				"modifiedby",
				"modifiedon",
				"originatingproductid",
				"pluginassemblyid",
				"version"
			};
			return fields;
		}

		#endregion

		public PluginAssembly() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public string AssemblyName { get; set; }

		[DataMember]
		public string Version { get; set; }

		[DataMember]
		public bool? Inactive { get; set; }

		public bool ShouldSerializeInactive()
		{
			return Inactive.HasValue;
		}

		/// <summary>
		/// Null values return early and leave the property as it was. Field names are lower-cased
		/// before matching, so "DisplayName" and "displayname" reach the same case, and unknown
		/// names are ignored. The key case sets DataId and Id to the same Guid.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null)
			{
				return;
			}

			switch (field.ToLower())
			{
				case "displayname":
					this.DisplayName = (string)value;
					break;
				case "assemblyname":
					this.AssemblyName = (string)value;
					break;
				case "version":
					this.Version = (string)value;
					break;
				case "originatingproductid":
					this.OriginatingProductId = ToGuid(value);
					break;
				case "inactive":
					this.Inactive = (bool?)value;
					break;
				case DatabasePrimaryKeyName:
					this.DataId = ToGuid(value).Value;
					this.Id = this.DataId;
					break;
			}
		}

		/// <summary>
		/// Only originatingproductid resolves to an id; every other name returns null.
		/// </summary>
		internal override Guid? GetIdValue(string fieldName)
		{
			switch (fieldName.ToLower())
			{
				case "originatingproductid":
					return this.OriginatingProductId;
			}
			return null;
		}

		/// <summary>
		/// The key is copied only when DataId is not Guid.Empty, so an assembly without an id
		/// yields a record with no key. The as cast gives null when the PluginAssemblyRecord is not
		/// a T.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			PluginAssemblyRecord o = new PluginAssemblyRecord();

			o["displayname"] = this.DisplayName;
			o["assemblyname"] = this.AssemblyName;
			o["version"] = this.Version;
			o["originatingproductid"] = this.OriginatingProductId;
			o["inactive"] = this.Inactive;

			if (this.DataId != Guid.Empty)
			{
				o[DatabasePrimaryKeyName] = this.DataId;
			}

			return o as T;
		}

		#region Internal Methods

		internal override DataQuery RetrieveByIdQuery(System.Guid id)
		{
			#region Fields

			DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			#endregion

			#region Condition for Id

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			#endregion

			return query;
		}

		/// <summary>
		/// Inactive assemblies are left out unless includeInactive is true.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			#region Fields

			DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			#endregion

			// RetrieveAll passes true, so its list includes inactive assemblies.
			if (!includeInactive)
				query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			return query;
		}

		/// <summary>
		/// Unlike the option value list query, this one has no fixed inactive filter. importMode
		/// drops both systemuser joins and their createdby and modifiedby names, leaving only the
		/// product name join.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
		{
			#region Fields

			DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			#endregion

			#region Formatted values

			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				if (!importMode) query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				if (!importMode) query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
			}

			#endregion

			#region Sorting and paging

			// Sorting follows the same pattern as the option value query: any caller sort options
			// replace this default displayname order, and the key is appended last as a
			// tie-breaker. UsePaging requires PageNumber and RecordsPerPage to have values.
			query.AddThisTableOrder("displayname", SortOrder.Ascending);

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

			#endregion

			#region Search options

			// Either column may match, because both Contains conditions share one Or sub-filter,
			// which the main And filter then combines with everything else.
			if (request.SearchBy.IsNotEmpty())
			{
				DataFilter f1 = query.Filter.AddFilter(LogicalOperator.Or);
				f1.AddCondition(query.TableAlias, "DisplayName", ConditionOperatorType.Contains, request.SearchBy);
				f1.AddCondition(query.TableAlias, "AssemblyName", ConditionOperatorType.Contains, request.SearchBy);
			}

			#endregion

			return query;
		}

		internal override MetadataBase RetrieveById(System.Guid id, IPlatformManager platformManager)
		{
			return platformManager.DbContext.RetrieveFirstForCache<PluginAssembly>(this.RetrieveByIdQuery(id));
		}

		/// <summary>
		/// Loads every assembly, inactive ones included, through the narrow query and returns the
		/// items as MetadataBase.
		/// </summary>
		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
		{
			List<MetadataBase> data = new List<MetadataBase>();

			data.AddRange(platformManager.DbContext.RetrieveMultipleForCache<PluginAssembly>(this.RetrieveMultipleQuery(true)));
			return data;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Restores the table and key names that the constructor sets, because deserialization does
		/// not run it.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		#endregion

		/// <summary>
		/// Each read builds a new default view with assembly name, name and version columns,
		/// followed by whatever AddStandardColumns adds.
		/// </summary>
		public static PublishedDataView DataView
		{
			get
			{
				PublishedDataView p = new PublishedDataView();
				p.DefaultView = true;
				p.AddColumn(PluginAssemblyProperties.AssemblyName, "Assembly Name", 300, 1, true);
				p.AddColumn(PluginAssemblyProperties.DisplayName, "Name", 200, 2);
				p.AddColumn(PluginAssemblyProperties.Version, "Version", 200, 2);
				p.AddStandardColumns();
				return p;
			}
		}
	}

}
