/*
 * Wraps one security profile row as a typed record over the BusinessData field store. Each
 * property reads or writes one named column through the base getters and indexer, and the matching
 * HasChanged and OldValue properties expose the base's change tracking for that column. The query
 * methods build DataQuery objects to fetch one record by id or a list of records. They choose a
 * short or a full column list and can left-join related tables to pull display names into _cwname
 * aliases. The constructor and the deserializing callback both set the table and key names, which
 * the base needs to address the row.
 */
using System;
using System.Collections.Generic;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// No member here carries DataMember, so under the opt-in DataContract model this class adds
	/// nothing of its own to the serialized form; the typed properties are also marked
	/// IgnoreDataMember.
	/// </summary>
	[Serializable]
	[DataContract]
	public class SecurityProfileRecord : BusinessData
	{

		public const string DatabaseTableName = "securityprofile";
		public const string DatabasePrimaryKeyName = "securityprofileid";
		/// <summary>
		/// Short column list, used when formatted data is not requested; it leaves out the audit
		/// and import columns such as createdby and legacyid.
		/// </summary>
		private string[] GetFields()
		{
			string[] values = { DatabasePrimaryKeyName, "businessmoduleid", "businessobjectprivilegeversion", "description", "inactive", "issysadminprofile", "name", "originatingproductid" };												return values;
		}

		/// <summary>
		/// Full column list, with the audit, import-sequence and legacy columns and the primary key
		/// last; neither list includes the three privilege JSON columns.
		/// </summary>
		private string[] GetAllFields()
		{
			string[] values = { "businessmoduleid", "businessobjectprivilegeversion", "createdby", "createdon", "description", "importcreatesequence", "importupdatesequence", "inactive", "issysadminprofile", "legacyid", "modifiedby", "modifiedon", "name", "originatingproductid", DatabasePrimaryKeyName };												return values;
		}

		/// <summary>
		/// Passes the same literals as the constants above to the base, so renaming the table or
		/// key means changing both places and the OnDeserializing callback's source.
		/// </summary>
		public SecurityProfileRecord() : base("securityprofile", "securityprofileid")
		{
		}

	    [IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

	    [IgnoreDataMember]
		public string Description
		{
			get { return GetFieldValue<string>("description"); }
			set { this["description"] = value; }
		}

	    [IgnoreDataMember]
		public bool? IsSysAdminProfile
		{
			get { return GetFieldValue<bool?>("issysadminprofile"); }
			set { this["issysadminprofile"] = value; }
		}

	    /// <summary>
	    /// Guid columns are read through GetGuidValue rather than GetFieldValue, and their old
	    /// values through GetPreviousGuidValue.
	    /// </summary>
	    [IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get { return this.GetGuidValue("originatingproductid"); }
			set { this["originatingproductid"] = value; }
		}

	    [IgnoreDataMember]
		public int? BusinessObjectPrivilegeVersion
		{
			get { return GetFieldValue<int?>("businessobjectprivilegeversion"); }
			set { this["businessobjectprivilegeversion"] = value; }
		}

	    [IgnoreDataMember]
		public Guid? BusinessModuleId
		{
			get { return this.GetGuidValue("businessmoduleid"); }
			set { this["businessmoduleid"] = value; }
		}

	    [IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

	    /// <summary>
	    /// The privilege JSON properties are also XmlIgnore, so XmlSerializer skips them, unlike
	    /// the scalar properties above, which carry only IgnoreDataMember.
	    /// </summary>
	    [XmlIgnore]
	    [IgnoreDataMember]
		public string BusinessObjectPrivilegesJson
		{
			get { return GetFieldValue<string>("businessobjectprivilegesjson"); }
			set { this["businessobjectprivilegesjson"] = value; }
		}

	    [XmlIgnore]
	    [IgnoreDataMember]
		public string TaskPrivilegesJson
		{
			get { return GetFieldValue<string>("taskprivilegesjson"); }
			set { this["taskprivilegesjson"] = value; }
		}

	    [XmlIgnore]
	    [IgnoreDataMember]
		public string FieldPrivilegesJson
		{
			get { return GetFieldValue<string>("fieldprivilegesjson"); }
			set { this["fieldprivilegesjson"] = value; }
		}

		/// <summary>
		/// Each HasChanged property asks the base whether that one column changed; read it together
		/// with the matching OldValue property to get the prior value.
		/// </summary>
		[XmlIgnore]
		public bool NameHasChanged
		{
			get { return this.HasChanged("name"); }
		}

		[XmlIgnore]
		public bool DescriptionHasChanged
		{
			get { return this.HasChanged("description"); }
		}

		[XmlIgnore]
		public bool IsSysAdminProfileHasChanged
		{
			get { return this.HasChanged("issysadminprofile"); }
		}

		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return this.HasChanged("originatingproductid"); }
		}

		[XmlIgnore]
		public bool BusinessObjectPrivilegeVersionHasChanged
		{
			get { return this.HasChanged("businessobjectprivilegeversion"); }
		}

		[XmlIgnore]
		public bool BusinessModuleIdHasChanged
		{
			get { return this.HasChanged("businessmoduleid"); }
		}

		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return this.HasChanged("inactive"); }
		}

		[XmlIgnore]
		public bool BusinessObjectPrivilegesJsonHasChanged
		{
			get { return this.HasChanged("businessobjectprivilegesjson"); }
		}

		[XmlIgnore]
		public bool TaskPrivilegesJsonHasChanged
		{
			get { return this.HasChanged("taskprivilegesjson"); }
		}

		[XmlIgnore]
		public bool FieldPrivilegesJsonHasChanged
		{
			get { return this.HasChanged("fieldprivilegesjson"); }
		}

		[XmlIgnore]
		public string NameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("name"); }
		}

		[XmlIgnore]
		public string DescriptionOldValue
		{
			get { return this.GetPreviousFieldValue<string>("description"); }
		}

		[XmlIgnore]
		public bool? IsSysAdminProfileOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("issysadminprofile"); }
		}

		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue
		{
			get { return this.GetPreviousGuidValue("originatingproductid"); }
		}

		[XmlIgnore]
		public int? BusinessObjectPrivilegeVersionOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("businessobjectprivilegeversion"); }
		}

		[XmlIgnore]
		public Guid? BusinessModuleIdOldValue
		{
			get { return this.GetPreviousGuidValue("businessmoduleid"); }
		}

		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("inactive"); }
		}

		[XmlIgnore]
		public string BusinessObjectPrivilegesJsonOldValue
		{
			get { return this.GetPreviousFieldValue<string>("businessobjectprivilegesjson"); }
		}

		[XmlIgnore]
		public string TaskPrivilegesJsonOldValue
		{
			get { return this.GetPreviousFieldValue<string>("taskprivilegesjson"); }
		}

		[XmlIgnore]
		public string FieldPrivilegesJsonOldValue
		{
			get { return this.GetPreviousFieldValue<string>("fieldprivilegesjson"); }
		}

	    /// <summary>
	    /// XmlSerializer calls a ShouldSerializeX method to decide whether to write property X, so
	    /// returning HasValue keeps null values out of the XML: an unset IsSysAdminProfile produces
	    /// no element. String properties have no such method.
	    /// </summary>
	    public bool ShouldSerializeIsSysAdminProfile()
		{
		    return IsSysAdminProfile.HasValue;
		}

	    public bool ShouldSerializeOriginatingProductId()
		{
		    return OriginatingProductId.HasValue;
		}

	    public bool ShouldSerializeBusinessObjectPrivilegeVersion()
		{
		    return BusinessObjectPrivilegeVersion.HasValue;
		}

	    public bool ShouldSerializeBusinessModuleId()
		{
		    return BusinessModuleId.HasValue;
		}

	    public bool ShouldSerializeInactive()
		{
		    return Inactive.HasValue;
		}

		/// <summary>
		/// The display name is read and written through the base's reference-name helpers, keyed by
		/// the id column rather than by a column of its own; the queries fill it under the
		/// businessmoduleid_cwname alias.
		/// </summary>
		[XmlIgnore]
	    [IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
		}

		[XmlIgnore]
	    [IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
		}

		[XmlIgnore]
		public bool BusinessModuleIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("businessmoduleid");
			}
		}

		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("originatingproductid");
			}
		}

		[XmlIgnore]
		public string BusinessModuleIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("businessmoduleid");
			}
		}

		[XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("originatingproductid");
			}
		}


								/// <summary>
								/// Starts from the short column list and an empty And filter. When
								/// includeFormattedData is true, it adds the full list and four
								/// left-joined display names: module, product, creator and
								/// modifier. A left join keeps the row when a reference is null and
								/// only leaves that name empty.
								/// </summary>
								public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
			if (includeFormattedData)
			{
				query.AddThisTableFields(GetAllFields());
												// The middle argument is the alias given as the last
												// argument of the matching AddThisTableRelationship,
												// which ties each name column to its join; the two
												// systemuser joins need separate aliases because
												// both hit the same table.
												query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
			}
												// The id equality is the only condition, and since
												// it is on the primary key the query matches at most
												// one row.
												query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);			return query;
        }

		/// <summary>
		/// Unfiltered list query: short columns, an empty And filter, and no order or paging;
		/// unlike the request overload below, it does not exclude inactive rows.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			return query;
		}

		/// <summary>
		/// Request-driven list query on the full column list, keeping only rows whose inactive
		/// column is false.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
		    DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
	        query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			// These are the same joins and name aliases as in the by-id query, so the two must be
			// kept in step.
			if (request.IncludeFormattedData == true) {
								query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }

			// The default order is by name; any sort options in the request replace it entirely
			// through the Clear below.
			query.AddThisTableOrder("name", SortOrder.Ascending);
			// PageNumber and RecordsPerPage are read with .Value, so when UsePaging is true both
			// must be set.
			if (request.UsePaging) {
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key is appended after whatever order is in place, as a tiebreaker for
			// rows with equal sort keys. For example, with no sort options the order is name and
			// then securityprofileid.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            // Adds a nested Or group holding one ILike condition on the search text; with a single
            // condition, the outer And joins it with the inactive check.
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.ILike, request.SearchBy);
            }
            return query;
        }

				/// <summary>
				/// DataContractSerializer creates the object without running its constructor, so
				/// this callback sets the table and key names that the base constructor call would
				/// have set, before any members are read.
				/// </summary>
				[OnDeserializing]
		void OnDeserializing(StreamingContext c) {
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
	}
}
