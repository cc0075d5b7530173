/*
 * Holds one dataformscriptfile row as metadata in plain auto-properties rather than a keyed field
 * store. SetValue assigns those properties from a column name and value, ToBusinessData copies
 * them into a DataFormScriptFileRecord, and GetIdValue and GetDependencies expose the reference
 * columns. RetrieveById and RetrieveAll run the simple queries through the DbContext cache
 * retrieval methods, while the request-based query serves list views with optional display-name
 * joins. DataFormScriptFileProperties holds the column names and display-column aliases that the
 * data view uses.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities {
	[DataContract, Serializable]
	public class DataFormScriptFile : MetadataBase {
		public const string DatabaseTableName = "dataformscriptfile";
		public const string DatabasePrimaryKeyName = "dataformscriptfileid";
		#region Private Methods
		/// <summary>
		/// Columns for the by-id and cache queries: the key first, then the six data columns, with
		/// no audit columns.
		/// </summary>
		private string[] GetFields() {
			return new string[] { DatabasePrimaryKeyName
					, "businessmoduleid"
					, "dataformid"
					, "filename"
					, "inactive"
					, "loadorder"
					, "originatingproductid" };
		}
		
		/// <summary>
		/// Adds createdby, createdon, modifiedby and modifiedon to the GetFields columns; only the
		/// request-based list query uses this list.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] { "businessmoduleid"
					, "createdby"
					, "createdon"
					, "dataformid"
					, DatabasePrimaryKeyName
					, "filename"
					, "inactive"
					, "loadorder"
					, "modifiedby"
					, "modifiedon"
					, "originatingproductid" };
		}
		#endregion
		
		#region Constructors
		public DataFormScriptFile() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Each value is a DataMember auto-property serialized directly; OriginatingProductId is
		/// inherited and filled by SetValue like these.
		/// </summary>
		[DataMember]
		public Guid? DataFormId { get; set; }
		[DataMember]
		public string FileName { get; set; }
		[DataMember]
		public int? LoadOrder { get; set; }
		[DataMember]
		public Guid? BusinessModuleId { get; set; }
		[DataMember]
		public bool? Inactive { get; set; }
		#endregion
		
		#region XML Serializer Methods
		public bool ShouldSerializeDataFormId() { return DataFormId.HasValue; }
		public bool ShouldSerializeLoadOrder() { return LoadOrder.HasValue; }
		public bool ShouldSerializeBusinessModuleId() { return BusinessModuleId.HasValue; }
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		#endregion
		
		#region Internal Set Method
		/// <summary>
		/// Null values are skipped, so a null column leaves the property as it was instead of
		/// clearing it, and unknown field names fall through the switch with no effect. The name is
		/// lowercased first, so "FileName" and "filename" both match.
		/// </summary>
		internal override void SetValue(string field, object value) {
			if (value == null) { return; }
			switch (field.ToLower()) {
				case "dataformid": DataFormId = ToGuid(value); return;
				case "filename": FileName = (string)value; return;
				// Unboxing needs a boxed int here; a boxed long or short throws
				// InvalidCastException.
				case "loadorder": LoadOrder = (Int32?)value; return;
				case "originatingproductid": OriginatingProductId = ToGuid(value); return;
				case "businessmoduleid": BusinessModuleId = ToGuid(value); return;
				case "inactive": Inactive = (Boolean?)value; return;
				// Sets DataId and Id to the same Guid; .Value throws if ToGuid yields null for the
				// value.
				case DatabasePrimaryKeyName: {
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
						}
			}
		}
		
		/// <summary>
		/// Answers only for the three reference columns; any other name, the primary key included,
		/// gives null.
		/// </summary>
		internal override Guid? GetIdValue(string fieldName) {
			switch (fieldName.ToLower()) {
				case "dataformid": return DataFormId;
				case "originatingproductid": return OriginatingProductId;
				case "businessmoduleid": return BusinessModuleId;
				default: return null;
			}
		}

		/// <summary>
		/// Copies every property into a new record by column key, nulls included; the key is copied
		/// only when DataId is set, so a never-saved instance gives a record without a primary key
		/// value. The as cast yields null when T cannot hold the record.
		/// </summary>
		public override T ToBusinessData<T>() {
			var record = new DataFormScriptFileRecord();
			record["dataformid"] = DataFormId;
			record["filename"] = FileName;
			record["loadorder"] = LoadOrder;
			record["originatingproductid"] = OriginatingProductId;
			record["businessmoduleid"] = BusinessModuleId;
			record["inactive"] = Inactive;
			
			if (DataId != Guid.Empty) {
				record[DatabasePrimaryKeyName] = DataId;
			}
			return record as T;
		}
		#endregion
		
		#region Internal Methods
		/// <summary>
		/// Key lookup over the short column list with no joins; RetrieveById sends it through the
		/// cache retrieval.
		/// </summary>
		internal override DataQuery RetrieveByIdQuery(Guid id) {
			DataQuery dq = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			dq.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return dq;
		}

		/// <summary>
		/// With includeInactive false only active rows match; RetrieveAll passes true, so the full
		/// list includes inactive files.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive) {
			DataQuery dq = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (!includeInactive) { dq.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false); }
			return dq;
		}
		
		/// <summary>
		/// No inactive condition is added here. importMode drops both systemuser joins and their
		/// createdby and modifiedby display columns but keeps the data form, product and business
		/// module names.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode) {
			var dq = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			
			if (request.IncludeFormattedData == true) {
				if(!importMode) {
					dq.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				}
				dq.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
				if (!importMode) {
					dq.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				}
				dq.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				dq.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				if (!importMode) {
					dq.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				}
				dq.AddThisTableRelationship("dataform", "dataformid", "dataformid", JoinOperator.LeftJoin, "dataformdataformid", false);
				if (!importMode) {
					dq.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				}
				dq.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				dq.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
			}
			// Sorting
			dq.AddThisTableOrder("loadorder", SortOrder.Ascending);
			
			if (request.UsePaging) {
				dq.PageNumber = (int)request.PageNumber;
				dq.RecordsPerPage = (int)request.RecordsPerPage;
			}
			
			// The default order is loadorder then the key; caller sort options replace loadorder,
			// and the key is still appended last as a tie-breaker.
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				dq.Orders.Clear();
				dq.Orders.AddRange(request.SortOptions);
			}
			dq.AddThisTableOrder(dq.PrimaryKeyName, SortOrder.Ascending);
			
			if (request.SearchBy.IsNotEmpty()) {
				// Search matches FileName with Contains inside an OR sub-filter under the AND
				// root.
				dq.Filter.AddFilter(LogicalOperator.Or).AddCondition(dq.TableAlias, "FileName", ConditionOperatorType.Contains, request.SearchBy);
			}

			// A field name is used only with a ParentId; an id alone filters on DataFormId.
			if (request.ParentIdFieldName.IsNotEmpty()) {
				if (request.ParentId.HasValue) {
					// This is a guard against SQL injection; the other values are wrapped as SQL parameters so this wasn't needed
					ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
					dq.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}
			else if (request.ParentId.HasValue) {
				dq.AddThisTableCondition("DataFormId", ConditionOperatorType.Equal, request.ParentId.Value);
			}
			
			return dq;
		}
		
		internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager) {
			return platformManager.DbContext.RetrieveFirstForCache<DataFormScriptFile>(RetrieveByIdQuery(id));
		}

		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager) {
			var list = new List<MetadataBase>();
			list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataFormScriptFile>(RetrieveMultipleQuery(true)));
			return list;
		}

		/// <summary>
		/// Reports the data form as the only dependency, through AppendDependency with DataFormId;
		/// the product and business module references are not reported.
		/// </summary>
		internal override List<Component> GetDependencies() {
			List<Component> list = new List<Component>();
			AppendDependency(list, DataFormId, ProductComponentType.DataForm);
			return list;
		}
		#endregion
		
		#region Metadata Methods
		/// <summary>
		/// Restores the table and key names the constructor would set, since deserialization
		/// bypasses the constructor.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion
		
		#region Data View Extension
		/// <summary>
		/// Builds a new default view on every get, with the file name and load order columns
		/// followed by the standard columns, so a change to one returned view does not reach the
		/// next.
		/// </summary>
		public static PublishedDataView DataView {
			get {
				var dataView = new PublishedDataView { DefaultView = true };
				dataView.AddColumn(DataFormScriptFileProperties.FileName, "File Name", 200, 1, true);
				dataView.AddColumn(DataFormScriptFileProperties.LoadOrder, "Load Order", 120, 2);
				dataView.AddStandardColumns();
				return dataView;
			}
		}
		#endregion
	}
	 
	/// <summary>
	/// Column-name constants for this entity; the *_cwname names equal the aliases the formatted
	/// list query gives its joined display columns, and PrimaryFieldName is the filename column
	/// that SearchBy matches.
	/// </summary>
	public static class DataFormScriptFileProperties {
		public static readonly string DatabaseTableName = DataFormScriptFile.DatabaseTableName;
		public static readonly string DatabasePrimaryKeyName = DataFormScriptFile.DatabasePrimaryKeyName;
		public static readonly string PrimaryFieldName = "filename";
		public static readonly string DataFormId = "dataformid";
		public static readonly string FileName = "filename";
		public static readonly string LoadOrder = "loadorder";
		public static readonly string OriginatingProductId = "originatingproductid";
		public static readonly string BusinessModuleId = "businessmoduleid";
		public static readonly string DataFormIdName = "dataformid_cwname";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
		public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
		
		/// <summary>
		/// Length limits kept next to the names, one for the file name and one for each display
		/// column.
		/// </summary>
		public static readonly int FileName_MaxLength = 500;
		public static readonly int BusinessModuleIdName_MaxLength = 200;
		public static readonly int DataFormIdName_MaxLength = 100;
		public static readonly int OriginatingProductIdName_MaxLength = 200;
	}
	 
}
