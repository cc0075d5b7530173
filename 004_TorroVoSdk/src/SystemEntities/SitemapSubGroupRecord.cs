/*
 * Maps one row of the sitemapsubgroup table onto a BusinessData record whose values the base class
 * holds by column name, with typed properties reading and writing those entries. For each editable
 * column it also exposes a change flag and the previous value, and for the three reference ids a
 * separately tracked display name. The query builders pick a column set, can left-join product,
 * privilege and sitemapgroup to fetch names as *_cwname columns, and then filter, order and page.
 * ValidateForCreate and ValidateForUpdate share the same required-field and length checks.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Collections.Generic;
	using Query;
	using LorvoVia.Foundation.Enums;
	using LorvoVia.Foundation.Exceptions;
	using LorvoVia.Foundation.Extensions;
	using ServiceRequest;
	using Enums;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	[Serializable, DataContract]
	public class SitemapSubGroupRecord : BusinessData
	{
		public const string DatabaseTableName = "sitemapsubgroup";
		public const string DatabasePrimaryKeyName = "sitemapsubgroupid";
		
		/// <summary>
		/// Compact column list used by both plain query builders: the key plus the editable
		/// columns, without audit columns such as createdby or the import sequence columns.
		/// </summary>
		private string[] GetFields()
		{
			return new[]{DatabasePrimaryKeyName,"canbecustomized","displayposition","imagename","inactive","name","originatingproductid","privilegeid","sitemapgroupid","titlelocalizedstringid","validforexport","visible"};
		}
		
		/// <summary>
		/// Adds createdby, createdon, modifiedby, modifiedon, legacyid and the two import sequence
		/// columns to the GetFields set; used for formatted by-id queries and request-based lists.
		/// </summary>
		private string[] GetAllFields()
		{
			return new[]{"canbecustomized","createdby","createdon","displayposition","imagename","importcreatesequence","importupdatesequence","inactive","legacyid","modifiedby","modifiedon","name","originatingproductid","privilegeid","sitemapgroupid",DatabasePrimaryKeyName,"titlelocalizedstringid","validforexport","visible"};
		}
		
		/// <summary>
		/// Passes the table and key names to the base class; OnDeserializing sets the same two
		/// values for objects the data contract serializer builds without running this constructor.
		/// </summary>
		public SitemapSubGroupRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Each typed property reads and writes the base-class entry under its lower-case column
		/// name, so that string must match the names in GetFields and GetAllFields;
		/// IgnoreDataMember keeps the typed view out of data contract output.
		/// </summary>
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]
		public int? DisplayPosition
		{
			get { return GetFieldValue<int?>("displayposition"); }
			set { this["displayposition"] = value; }
		}

		[IgnoreDataMember]
		public Guid? SitemapGroupId
		{
			// Guid columns go through GetGuidValue rather than GetFieldValue, and their previous
			// values likewise go through GetPreviousGuidValue.
			get { return GetGuidValue("sitemapgroupid"); }
			set { this["sitemapgroupid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? TitleLocalizedStringId
		{
			get { return GetGuidValue("titlelocalizedstringid"); }
			set { this["titlelocalizedstringid"] = value; }
		}

		[IgnoreDataMember]
		public string ImageName
		{
			get { return GetFieldValue<string>("imagename"); }
			set { this["imagename"] = value; }
		}

		[IgnoreDataMember]
		public bool? CanBeCustomized
		{
			get { return GetFieldValue<bool?>("canbecustomized"); }
			set { this["canbecustomized"] = value; }
		}

		[IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get { return GetGuidValue("originatingproductid"); }
			set { this["originatingproductid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? PrivilegeId
		{
			get { return GetGuidValue("privilegeid"); }
			set { this["privilegeid"] = value; }
		}

		[IgnoreDataMember]
		public bool? Visible
		{
			get { return GetFieldValue<bool?>("visible"); }
			set { this["visible"] = value; }
		}

		[IgnoreDataMember]
		public bool? ValidForExport
		{
			get { return GetFieldValue<bool?>("validforexport"); }
			set { this["validforexport"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}


		/// <summary>
		/// Change flags and previous values are looked up by the same column names as the setters,
		/// so renaming a column means changing the property, its flag and its old-value accessor
		/// together.
		/// </summary>
		[XmlIgnore]
		public bool NameHasChanged
		{
			get { return HasChanged("name"); }
		}
		[XmlIgnore]
		public bool DisplayPositionHasChanged
		{
			get { return HasChanged("displayposition"); }
		}
		[XmlIgnore]
		public bool SitemapGroupIdHasChanged
		{
			get { return HasChanged("sitemapgroupid"); }
		}
		[XmlIgnore]
		public bool TitleLocalizedStringIdHasChanged
		{
			get { return HasChanged("titlelocalizedstringid"); }
		}
		[XmlIgnore]
		public bool ImageNameHasChanged
		{
			get { return HasChanged("imagename"); }
		}
		[XmlIgnore]
		public bool CanBeCustomizedHasChanged
		{
			get { return HasChanged("canbecustomized"); }
		}
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return HasChanged("originatingproductid"); }
		}
		[XmlIgnore]
		public bool PrivilegeIdHasChanged
		{
			get { return HasChanged("privilegeid"); }
		}
		[XmlIgnore]
		public bool VisibleHasChanged
		{
			get { return HasChanged("visible"); }
		}
		[XmlIgnore]
		public bool ValidForExportHasChanged
		{
			get { return HasChanged("validforexport"); }
		}
		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}
		[XmlIgnore]
		public string NameOldValue
		{
			get { return GetPreviousFieldValue<string>("name"); }
		}
		[XmlIgnore]
		public int? DisplayPositionOldValue
		{
			get { return GetPreviousFieldValue<int?>("displayposition"); }
		}
		[XmlIgnore]
		public Guid? SitemapGroupIdOldValue
		{
			get { return GetPreviousGuidValue("sitemapgroupid"); }
		}
		[XmlIgnore]
		public Guid? TitleLocalizedStringIdOldValue
		{
			get { return GetPreviousGuidValue("titlelocalizedstringid"); }
		}
		[XmlIgnore]
		public string ImageNameOldValue
		{
			get { return GetPreviousFieldValue<string>("imagename"); }
		}
		[XmlIgnore]
		public bool? CanBeCustomizedOldValue
		{
			get { return GetPreviousFieldValue<bool?>("canbecustomized"); }
		}
		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue
		{
			get { return GetPreviousGuidValue("originatingproductid"); }
		}
		[XmlIgnore]
		public Guid? PrivilegeIdOldValue
		{
			get { return GetPreviousGuidValue("privilegeid"); }
		}
		[XmlIgnore]
		public bool? VisibleOldValue
		{
			get { return GetPreviousFieldValue<bool?>("visible"); }
		}
		[XmlIgnore]
		public bool? ValidForExportOldValue
		{
			get { return GetPreviousFieldValue<bool?>("validforexport"); }
		}
		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}

		/// <summary>
		/// Serializers that follow the ShouldSerialize naming convention, such as XmlSerializer,
		/// call these to leave out a nullable property that holds no value; the two string
		/// properties have no such method.
		/// </summary>
		public bool ShouldSerializeDisplayPosition()
		{
			return this.DisplayPosition.HasValue;
		}
		public bool ShouldSerializeSitemapGroupId()
		{
			return this.SitemapGroupId.HasValue;
		}
		public bool ShouldSerializeTitleLocalizedStringId()
		{
			return this.TitleLocalizedStringId.HasValue;
		}
		public bool ShouldSerializeCanBeCustomized()
		{
			return this.CanBeCustomized.HasValue;
		}
		public bool ShouldSerializeOriginatingProductId()
		{
			return this.OriginatingProductId.HasValue;
		}
		public bool ShouldSerializePrivilegeId()
		{
			return this.PrivilegeId.HasValue;
		}
		public bool ShouldSerializeVisible()
		{
			return this.Visible.HasValue;
		}
		public bool ShouldSerializeValidForExport()
		{
			return this.ValidForExport.HasValue;
		}
		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}


		/// <summary>
		/// Display name for the referenced row, stored apart from the id through the reference-name
		/// helpers, with its own change flag and previous value below; kept out of both XML and
		/// data contract output.
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get { return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
		}
		[XmlIgnore, IgnoreDataMember]
		public string PrivilegeIdName
		{
			get { return GetReferenceFieldValueName("privilegeid"); }
			set { SetReferenceFieldValueName("privilegeid", value); }
		}
		[XmlIgnore, IgnoreDataMember]
		public string SitemapGroupIdName
		{
			get { return GetReferenceFieldValueName("sitemapgroupid"); }
			set { SetReferenceFieldValueName("sitemapgroupid", value); }
		}
		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}
		[XmlIgnore]
		public bool PrivilegeIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("privilegeid"); }
		}
		[XmlIgnore]
		public bool SitemapGroupIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("sitemapgroupid"); }
		}
		[XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
		}
		[XmlIgnore]
		public string PrivilegeIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("privilegeid"); }
		}
		[XmlIgnore]
		public string SitemapGroupIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("sitemapgroupid"); }
		}

		#region DB Functions

		/// <summary>
		/// Builds a single-row query filtered on the key. Without formatted data only GetFields
		/// columns come back; with it the full column list is added and each reference gets a left
		/// join under the alias its *_cwname field names, so a row whose reference is empty is
		/// still returned.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (includeFormattedData)
			{
				query.AddThisTableFields(GetAllFields());
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
				query.Fields.Add(new DataField("name", "sitemapgroupsitemapgroupid", "sitemapgroupid_cwname"));
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
				query.AddThisTableRelationship("sitemapgroup", "sitemapgroupid", "sitemapgroupid", JoinOperator.LeftJoin, "sitemapgroupsitemapgroupid");
			}
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}
		
		/// <summary>
		/// Unfiltered, unordered query over the compact columns; unlike the request-based overload
		/// it keeps inactive rows.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			var query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			// Inactive rows are always excluded from request-based lists, whatever the request
			// asks.
			query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

			// Same three left joins as in RetriveByIdQuery; the full column list is already
			// selected above, so only the name fields and joins are added.
			if (request.IncludeFormattedData == true)
			{
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
				query.Fields.Add(new DataField("name", "sitemapgroupsitemapgroupid", "sitemapgroupid_cwname"));
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
				query.AddThisTableRelationship("sitemapgroup", "sitemapgroupid", "sitemapgroupid", JoinOperator.LeftJoin, "sitemapgroupsitemapgroupid");
			}
			query.AddThisTableOrder("displayposition", SortOrder.Ascending);
			// When UsePaging is true both PageNumber and RecordsPerPage must have values, since
			// Value is read without a check.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// Caller sort options replace the default displayposition order entirely rather than
			// being added after it.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The key is always appended as the last order so rows with equal sort values keep a
			// fixed order across pages: with no sort options the order is displayposition then
			// sitemapsubgroupid, and with a request sorting by name descending it is name
			// descending then sitemapsubgroupid.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// A search term adds a nested OR group inside the AND filter, holding one Like
			// condition on the name column against the term as given.
			if (request.SearchBy.IsNotEmpty())
			{
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
			}

			return query;
		}
		/// <summary>
		/// Limits are 100 characters for Name and 500 for ImageName; each call throws when its
		/// limit is exceeded.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 100);
			ParameterHandler.ThrowIfMaxLengthExceed(this.ImageName, "ImageName", "Validation", 500);
		}
		#endregion

		#region Json Serialization
		/// <summary>
		/// Data contract deserialization does not run the constructor, so the table and key names
		/// passed there are set here before members are read.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion
		
		#region Extension
		/// <summary>
		/// Runs the base checks first, then requires a non-empty Name and values for
		/// SitemapGroupId, Inactive and DisplayPosition, then the length limits; ValidateForUpdate
		/// applies the identical sequence.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
			ParameterHandler.ThrowIfNull(SitemapGroupId, "SitemapGroupId", "Validation");
			ParameterHandler.ThrowIfNull(Inactive, "Inactive", "Validation");
			ParameterHandler.ThrowIfNull(DisplayPosition, "DisplayPosition", "Validation");
			ValidateMaxLength();
		}

		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();
			ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
			ParameterHandler.ThrowIfNull(SitemapGroupId, "SitemapGroupId", "Validation");
			ParameterHandler.ThrowIfNull(Inactive, "Inactive", "Validation");
			ParameterHandler.ThrowIfNull(DisplayPosition, "DisplayPosition", "Validation");
			ValidateMaxLength();
		}
		#endregion
	}
}
