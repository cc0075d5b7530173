using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]

	/// <summary>
	/// Defines the <b>BusinessObjectIndirectRelationship</b> Entity.
	/// <para/>
	/// This class was auto-generated.
	/// </summary>
	public class BusinessObjectIndirectRelationshipRecord : BusinessData
	{
		/// <summary>
		///  Stores the name of the table.  
		/// </summary>
		public const string DatabaseTableName = "businessobjectindirectrelationship";

		/// <summary>
		///  Stores the name of the primary key column.  
		/// </summary>
		public const string DatabasePrimaryKeyName = "businessobjectindirectrelationshipid";



		///<summary>
		///  Contains all fields that can be returned by queries.  
		///</summary>
		private string[] GetFields()
		{
				// Base field set for plain queries. It leaves out the createdby, createdon,
				// modifiedby and modifiedon audit columns that GetAllFields includes.
				return new string[]{
					DatabasePrimaryKeyName,
					"businessobjectfieldname",
					"businessobjectid",
					"cascadedatarestriction",
					"inactive",
					"originatingproductid",
					"referencebusinessobjectfieldname",
					"referencebusinessobjectname",
					"relationshipname"
		        };
		}

		///<summary>
		///  Contains all fields can be select in a single query.  
		///</summary>
		private string[] GetAllFields()
		{
				// Full field set, audit columns included. It is used when formatted data is
				// requested and by the request-based multi-record query.
				return new string[]{
					"businessobjectfieldname",
					"businessobjectid",
					DatabasePrimaryKeyName,
					"cascadedatarestriction",
					"createdby",
					"createdon",
					"inactive",
					"modifiedby",
					"modifiedon",
					"originatingproductid",
					"referencebusinessobjectfieldname",
					"referencebusinessobjectname",
					"relationshipname"
		        };
		}

		/// <summary>
		///  Initializes a new instance of the BusinessObjectIndirectRelationship class with default 
		/// value.
		/// <para/>
		/// This method was auto-generated.
		/// </summary>
		public BusinessObjectIndirectRelationshipRecord()
			: base (DatabaseTableName,DatabasePrimaryKeyName)
		{
		}




		/// <summary>
		/// Get or Set  
		/// <para/>
		/// Max Length: <b>200</b> Character(s).<br/>
		/// Type: <b>ntext</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public string RelationshipName
		{
			get { return GetFieldValue<string> ("relationshipname"); }
			set { this["relationshipname"] = value; }
		}

		/// <summary>
		/// Get or set  
		/// <para/>
		/// Max Length: <b>128</b> Character(s).<br/>
		/// Type: <b>nvarchar</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public string BusinessObjectFieldName
		{
			get { return GetFieldValue<string> ("businessobjectfieldname"); }
			set { this["businessobjectfieldname"] = value; }
		}

		/// <summary>
		/// Get or Set  
		/// <para/>
		/// Max Length: <b>128</b> Character(s).<br/>
		/// Type: <b>nvarchar</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public string ReferenceBusinessObjectFieldName
		{
			get { return GetFieldValue<string> ("referencebusinessobjectfieldname"); }
			set { this["referencebusinessobjectfieldname"] = value; }
		}

		/// <summary>
		/// Get or Set  
		/// <para/>
		/// Max Length: <b>128</b> Character(s).<br/>
		/// Type: <b>nvarchar</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public string ReferenceBusinessObjectName
		{
			get { return GetFieldValue<string> ("referencebusinessobjectname"); }
			set { this["referencebusinessobjectname"] = value; }
		}

		/// <summary>
		/// Get or Set  
		/// <para/>
		/// Type: <b>uniqueidentifier</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public Guid? BusinessObjectId
		{
			get { return GetGuidValue ("businessobjectid"); }
			set { this ["businessobjectid"] = value; }
		}

		/// <summary>
		/// Get or set  
		/// <para/>
		/// Type: <b>smallint</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public bool? CascadeDataRestriction
		{
			get { return GetFieldValue<bool?> ("cascadedatarestriction"); }
			set { this["cascadedatarestriction"] = value; }
		}

		/// <summary>
		/// Get or Set  
		/// <para/>
		/// Type: <b>uniqueidentifier</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get { return GetGuidValue ("originatingproductid"); }
			set { this ["originatingproductid"] = value; }
		}

		/// <summary>
		/// Get or Set  
		/// <para/>
		/// Type: <b>bit</b>.
		/// <para/>
		/// This property was auto-generated.
		/// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?> ("inactive"); }
			set { this["inactive"] = value; }
		}




		/// <summary>
		/// Indicate whether attribute <see cref="RelationshipName">RelationshipName</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool RelationshipNameHasChanged { get { return HasChanged("relationshipname"); } }

		/// <summary>
		/// Indicate whether attribute <see cref="BusinessObjectFieldName">BusinessObjectFieldName</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectFieldNameHasChanged { get { return HasChanged("businessobjectfieldname"); } }

		/// <summary>
		/// Indicate whether attribute <see cref="ReferenceBusinessObjectFieldName">ReferenceBusinessObjectFieldName</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool ReferenceBusinessObjectFieldNameHasChanged { get { return HasChanged("referencebusinessobjectfieldname"); } }

		/// <summary>
		/// Indicate whether attribute <see cref="ReferenceBusinessObjectName">ReferenceBusinessObjectName</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool ReferenceBusinessObjectNameHasChanged { get { return HasChanged("referencebusinessobjectname"); } }

		/// <summary>
		/// Indicate whether attribute <see cref="BusinessObjectId">BusinessObjectId</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectIdHasChanged { get { return HasChanged("businessobjectid"); } }

		/// <summary>
		/// Indicate whether attribute <see cref="CascadeDataRestriction">CascadeDataRestriction</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool CascadeDataRestrictionHasChanged { get { return HasChanged("cascadedatarestriction"); } }

		/// <summary>
		/// Indicate whether attribute <see cref="OriginatingProductId">OriginatingProductId</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged { get { return HasChanged("originatingproductid"); } }

		/// <summary>
		/// Indicate whether attribute <see cref="Inactive">Inactive</see> has been changed. 
		/// <para/>
		/// This attribute was auto-generated.
		/// </summary>
		[XmlIgnore]
		public bool InactiveHasChanged { get { return HasChanged("inactive"); } }




		[XmlIgnore]
		public string RelationshipNameOldValue { get { return GetPreviousFieldValue<string> ("relationshipname"); } }

		[XmlIgnore]
		public string BusinessObjectFieldNameOldValue { get { return GetPreviousFieldValue<string> ("businessobjectfieldname"); } }

		[XmlIgnore]
		public string ReferenceBusinessObjectFieldNameOldValue { get { return GetPreviousFieldValue<string> ("referencebusinessobjectfieldname"); } }

		[XmlIgnore]
		public string ReferenceBusinessObjectNameOldValue { get { return GetPreviousFieldValue<string> ("referencebusinessobjectname"); } }

		[XmlIgnore]
		public Guid? BusinessObjectIdOldValue { get { return GetPreviousGuidValue ("businessobjectid"); } }

		[XmlIgnore]
		public bool? CascadeDataRestrictionOldValue { get { return GetPreviousFieldValue<bool?> ("cascadedatarestriction"); } }

		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue { get { return GetPreviousGuidValue ("originatingproductid"); } }

		[XmlIgnore]
		public bool? InactiveOldValue { get { return GetPreviousFieldValue<bool?> ("inactive"); } }



		/// <summary>
		/// Null lookups and flags are left out of serialization, so an unset value is not written
		/// out as an explicit empty.
		/// </summary>
		public bool ShouldSerializeBusinessObjectId()
		{
			return BusinessObjectId.HasValue;
		}
		public bool ShouldSerializeCascadeDataRestriction()
		{
			return CascadeDataRestriction.HasValue;
		}
		public bool ShouldSerializeOriginatingProductId()
		{
			return OriginatingProductId.HasValue;
		}
		public bool ShouldSerializeInactive()
		{
			return Inactive.HasValue;
		}
		/// <summary>
		/// Get or set (serializable) the Value of the Name Field of the Lookup field 
		/// BusinessObjectId. Setting the value of this property will also 
		/// set the value of associated lookup field. 
		/// <para/>
		/// This property was auto-generated and should not be modified.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessObjectIdName
		{
			// The display name is kept for the businessobjectid lookup. Setting it also updates
			// that lookup field, as the summary states.
			get { return GetReferenceFieldValueName("businessobjectid"); }
			set { SetReferenceFieldValueName("businessobjectid", value); }
		}


		/// <summary>
		/// Get or set (serializable) the Value of the Name Field of the Lookup field 
		/// OriginatingProductId. Setting the value of this property will also 
		/// set the value of associated lookup field. 
		/// <para/>
		/// This property was auto-generated and should not be modified.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get { return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
		}




		/// <summary>
		/// Indicate whether name value of BusinessObjectId field has been changed. 
		/// <para/>
		/// This property was auto-generated and used internally.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("businessobjectid"); }
		}

		/// <summary>
		/// Indicate whether name value of OriginatingProductId field has been changed. 
		/// <para/>
		/// This property was auto-generated and used internally.
		/// </summary>
		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}



		/// <summary>
		/// Get the original value of BusinessObjectId field. 
		/// <para/>
		/// This property was auto-generated and used internally.
		/// </summary>
		[XmlIgnore]
		public string BusinessObjectIdNameOldValue { get { return GetPreviousReferenceFieldValueName("businessobjectid"); } }

		/// <summary>
		/// Get the original value of OriginatingProductId field. 
		/// <para/>
		/// This property was auto-generated and used internally.
		/// </summary>
		[XmlIgnore]
		public string OriginatingProductIdNameOldValue { get { return GetPreviousReferenceFieldValueName("originatingproductid"); } }



		/// <summary>
		/// Retrieve the query to be used to retrieve one record from <see cref="DatabaseTableName">businessobjectindirectrelationship</see> table using <see cref="DataService"/>.
		/// <para/>
		/// This method was auto-generated and used internally.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// Without formatted data, the query selects only the link's own fields from GetFields.
			// The audit columns and the joined display names are added only in the branch below.
			DataQuery query = new DataQuery (DatabaseTableName, GetFields()){PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And)};
			if (includeFormattedData) {
				// Formatted data widens the selection to GetAllFields, which adds the created and
				// modified audit columns. The joins below need those columns to resolve user
				// names.
				query.AddThisTableFields(GetAllFields());
				// Each display-name field reads from a join alias defined further down, so an
				// alias must match exactly in both places. For example,
				// "businessobjectbusinessobjectid" is used here and in the join below.
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				// These are left joins so that a link whose lookup or audit user is null or
				// missing is still returned, with a null display name.
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
			}
			// The id filter is added after the optional joins and goes into the And filter, so
			// exactly one primary key value is matched.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}


		/// <summary>
		/// Retrieve the query to be used to retrieve multiple record from <see cref="DatabaseTableName">businessobjectindirectrelationship</see> table using <see cref="DataService"/>.
		/// <para/>
		/// This method was auto-generated and used internally.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery (DatabaseTableName, GetFields()){PrimaryKeyName=DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And)};
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// Unlike RetriveMultipleQuery, this query always selects the full field set, audit
			// columns included, whether or not formatted data is requested.
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			// Requests for many records return only active links; rows with inactive set to true
			// are always excluded here. The single-record query has no such condition.
			query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			//formatted field
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				// These display-name fields and joins are the same as in RetriveByIdQuery. Keep
				// the aliases in both methods in step.
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
			}

			//sorting
			query.AddThisTableOrder("relationshipname");
			// When UsePaging is set, PageNumber and RecordsPerPage must both have values, because
			// .Value throws on a null.
			if (request.UsePaging)
			{
				//paging
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Caller-supplied sort options replace the default order on relationshipname
				// instead of extending it. An empty SortOptions list leaves the default order in
				// place.
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// Added after any caller-supplied SortOptions, so the primary key always breaks ties.
			// This keeps the row order stable across pages even when the chosen sort column
			// repeats values.
			query.AddThisTableOrder(query.PrimaryKeyName);
			//filter
			if (request.SearchBy.IsNotEmpty())
			{
				// The search text goes into a nested Or group containing a single Contains
				// condition on RelationshipName. That group is combined with the other conditions
				// through the outer And filter.
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "RelationshipName", ConditionOperatorType.Contains, request.SearchBy);
			}
			// An explicit parent field name takes priority over the BusinessObjectId fallback
			// below. Both branches need ParentId; a field name without a ParentId adds no parent
			// filter at all.
			if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId != null)
			{
				//use foreign key filter
				ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
				// The parent field name comes from the caller and goes into the query as a column
				// name rather than as a value, so it is checked as a database object name first.
				query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
			}
			else if (request.ParentId != null)
			{
				// Without a named parent field, ParentId is matched against BusinessObjectId, the
				// owning business object of this link.
				query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
			}
			return query;
		}


		/// <summary>
		/// Check the max length of the fields match with what defined in SDK.
		/// <para/>
		/// This method was auto-generated and used internally.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(RelationshipName, "RelationshipName", "Validation", 200);
			ParameterHandler.ThrowIfMaxLengthExceed(BusinessObjectFieldName, "BusinessObjectFieldName", "Validation", 128);
			ParameterHandler.ThrowIfMaxLengthExceed(ReferenceBusinessObjectFieldName, "ReferenceBusinessObjectFieldName", "Validation", 128);
			ParameterHandler.ThrowIfMaxLengthExceed(ReferenceBusinessObjectName, "ReferenceBusinessObjectName", "Validation", 128);


		}


		/// <summary>
		/// A callback method which is invoked during deserialization of the object. 
		/// </summary>
		/// <param name="c">context</param>
		/// <remarks>
		/// Velocity Generated. Do NOT Modify.
		/// </remarks>
		[OnDeserializing]
		void OnDeserializing(StreamingContext c)
		{
			// These are reset during deserialization because the constructor, which normally sets
			// the table and key names, is not run in that case.
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary>
		/// Throw exception if any field is not valid for CREATE. 
		/// <para/>
		/// This method was auto-generated and used internally.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate ();

			// A new link must name its owning business object and all four name fields. Length
			// limits are not checked here; only ValidateForUpdate calls ValidateMaxLength.
			ParameterHandler.ThrowIfGuidEmpty(BusinessObjectId, "BusinessObject", "Validation");
			ParameterHandler.ThrowIfEmpty(RelationshipName, "RelationshipName", "Validation");
			ParameterHandler.ThrowIfEmpty(BusinessObjectFieldName, "BusinessObjectFieldName", "Validation");
			ParameterHandler.ThrowIfEmpty(ReferenceBusinessObjectFieldName, "ReferenceBusinessObjectFieldName", "Validation");
			ParameterHandler.ThrowIfEmpty(ReferenceBusinessObjectName, "ReferenceBusinessObjectName", "Validation");
		}

		/// <summary>
		/// Throw exception if any field is not valid for UPDATE. 
		/// <para/>
		/// This method was auto-generated and used internally.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate ();
			// Length limits match the property docs: 200 characters for RelationshipName and 128
			// for each of the other name fields.
			ValidateMaxLength ();
		}

		/// <summary>
		/// Check if a field is valid for UPDATE. 
		/// <para/>
		/// This method was auto-generated and used internally.
		/// </summary>
		internal override bool IsValidForUpdate(string field)
		{
			// check if this is consider no update field
			if (new string[]{"businessobjectid"}.Any (x => x.Equals (field, StringComparison.OrdinalIgnoreCase))) {
				// businessobjectid is fixed once the link is created. Updates to it are rejected,
				// whatever the letter case of the field name.
				return false;
			}
			return base.IsValidForUpdate (field);
		}


	}
}

#pragma warning restore 1591
