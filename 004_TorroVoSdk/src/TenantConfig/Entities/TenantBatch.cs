/*
 * Maps one row of the "tenantbatch" table onto a BusinessData entity: typed properties read and
 * write named columns through the base class's indexer and GetFieldValue, and the same column keys
 * drive the change flags and previous values. Three query builders produce DataQuery objects: a
 * fetch by primary key, a plain multi-row fetch, and a multi-row fetch shaped by a
 * RetrieveMultipleRequest. When formatted data is wanted, they add left joins to configuser for
 * creator and modifier names and to optionsetvalue for the wait-time type text. GetWeekDays turns
 * the seven per-day flags into a list of allowed days. TenantBatchProperties repeats the column
 * names as strings for callers.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Linq;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	[Serializable()]
    [DataContract()]
    public class TenantBatch : BusinessData
    {
		/// <summary>
		/// Passed to the base constructor, used as the table in every query below and restored in
		/// OnDeserializing; TenantBatchProperties holds the same literals, so the two must change
		/// together.
		/// </summary>
		public const string DatabaseTableName = "tenantbatch";
		public const string DatabasePrimaryKeyName = "tenantbatchid";
	
        /// <summary>
        /// Narrow column list: the key plus the entity's own columns, without the four audit
        /// columns. RetriveByIdQuery and RetriveMultipleQuery start from it.
        /// </summary>
        private string[] GetFields()
        {
            string[] fields = new string[] {
		DatabasePrimaryKeyName,
		"canupgradeonfriday",
		"canupgradeonmonday",
		"canupgradeonsaturday",
		"canupgradeonsunday",
		"canupgradeonthursday",
		"canupgradeontuesday",
		"canupgradeonwednesday",
		"name",
		"upgradewindowendtime",
		"upgradewindowstarttime",
		"waittime",
		"waittimetypeid"            };

            return fields;
        }

        /// <summary>
        /// Wide column list: the narrow list plus createdby, createdon, modifiedby and modifiedon,
        /// sorted by column name with the key among them. RetrieveMultipleQuery(request) always
        /// starts from it, and RetriveByIdQuery adds it when formatted data is requested.
        /// </summary>
        private string[] GetAllFields()
        {
            string[] allFields = new string[] {
		
		"canupgradeonfriday",
		"canupgradeonmonday",
		"canupgradeonsaturday",
		"canupgradeonsunday",
		"canupgradeonthursday",
		"canupgradeontuesday",
		"canupgradeonwednesday",
		"createdby",
		"createdon",
		"modifiedby",
		"modifiedon",
		"name",
		DatabasePrimaryKeyName,
		"upgradewindowendtime",
		"upgradewindowstarttime",
		"waittime",
		"waittimetypeid" };

            return allFields;
        }

        /// <summary>
        /// Hands the table and key names to the base class, which the query builders and field
        /// access rely on.
        /// </summary>
        public TenantBatch() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }
        
	
	#region Properties
	
		/// <summary>
		/// IgnoreDataMember keeps data-contract serialization off these typed properties. Each
		/// getter and setter must use the same lowercase column key, and that key must match the
		/// entries in GetFields and GetAllFields.
		/// </summary>
		[IgnoreDataMember]
        public string Name
        {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }
		[IgnoreDataMember]
        public int? WaitTime
        {
            get { return this.GetFieldValue<int?>("waittime"); }
            set { this["waittime"] = value; }
        }
		[IgnoreDataMember]
        public TimeSpan? UpgradeWindowStartTime
        {
            get { return this.GetFieldValue<TimeSpan?>("upgradewindowstarttime"); }
            set { this["upgradewindowstarttime"] = value; }
        }
		[IgnoreDataMember]
        public TimeSpan? UpgradeWindowEndTime
        {
            get { return this.GetFieldValue<TimeSpan?>("upgradewindowendtime"); }
            set { this["upgradewindowendtime"] = value; }
        }
		/// <summary>
		/// The formatted queries join this numeric value to optionsetvalue.numericcode to fetch its
		/// display text, so it is compared as a code, not as a row id.
		/// </summary>
		[IgnoreDataMember]
        public int? WaitTimeTypeId
        {
            get { return this.GetFieldValue<int?>("waittimetypeid"); }
            set { this["waittimetypeid"] = value; }
        }
		/// <summary>
		/// GetWeekDays counts a day only when its flag is exactly true; null and false both leave
		/// the day out.
		/// </summary>
		[IgnoreDataMember]
        public bool? CanUpgradeOnMonday
        {
            get { return this.GetFieldValue<bool?>("canupgradeonmonday"); }
            set { this["canupgradeonmonday"] = value; }
        }
		[IgnoreDataMember]
        public bool? CanUpgradeOnTuesday
        {
            get { return this.GetFieldValue<bool?>("canupgradeontuesday"); }
            set { this["canupgradeontuesday"] = value; }
        }
		[IgnoreDataMember]
        public bool? CanUpgradeOnWednesday
        {
            get { return this.GetFieldValue<bool?>("canupgradeonwednesday"); }
            set { this["canupgradeonwednesday"] = value; }
        }
		[IgnoreDataMember]
        public bool? CanUpgradeOnThursday
        {
            get { return this.GetFieldValue<bool?>("canupgradeonthursday"); }
            set { this["canupgradeonthursday"] = value; }
        }
		[IgnoreDataMember]
        public bool? CanUpgradeOnFriday
        {
            get { return this.GetFieldValue<bool?>("canupgradeonfriday"); }
            set { this["canupgradeonfriday"] = value; }
        }
		[IgnoreDataMember]
        public bool? CanUpgradeOnSaturday
        {
            get { return this.GetFieldValue<bool?>("canupgradeonsaturday"); }
            set { this["canupgradeonsaturday"] = value; }
        }
		[IgnoreDataMember]
        public bool? CanUpgradeOnSunday
        {
            get { return this.GetFieldValue<bool?>("canupgradeonsunday"); }
            set { this["canupgradeonsunday"] = value; }
        }
		
		#endregion
		
		#region HasChanged Properties
		
		/// <summary>
		/// Each flag asks the base class whether the named column differs from its loaded value;
		/// the key string must match the property it mirrors.
		/// </summary>
		[XmlIgnore]
		public bool NameHasChanged
		{
			get { return HasChanged("name"); }
		}
		[XmlIgnore]
		public bool WaitTimeHasChanged
		{
			get { return HasChanged("waittime"); }
		}
		[XmlIgnore]
		public bool UpgradeWindowStartTimeHasChanged
		{
			get { return HasChanged("upgradewindowstarttime"); }
		}
		[XmlIgnore]
		public bool UpgradeWindowEndTimeHasChanged
		{
			get { return HasChanged("upgradewindowendtime"); }
		}
		[XmlIgnore]
		public bool WaitTimeTypeIdHasChanged
		{
			get { return HasChanged("waittimetypeid"); }
		}
		[XmlIgnore]
		public bool CanUpgradeOnMondayHasChanged
		{
			get { return HasChanged("canupgradeonmonday"); }
		}
		[XmlIgnore]
		public bool CanUpgradeOnTuesdayHasChanged
		{
			get { return HasChanged("canupgradeontuesday"); }
		}
		[XmlIgnore]
		public bool CanUpgradeOnWednesdayHasChanged
		{
			get { return HasChanged("canupgradeonwednesday"); }
		}
		[XmlIgnore]
		public bool CanUpgradeOnThursdayHasChanged
		{
			get { return HasChanged("canupgradeonthursday"); }
		}
		[XmlIgnore]
		public bool CanUpgradeOnFridayHasChanged
		{
			get { return HasChanged("canupgradeonfriday"); }
		}
		[XmlIgnore]
		public bool CanUpgradeOnSaturdayHasChanged
		{
			get { return HasChanged("canupgradeonsaturday"); }
		}
		[XmlIgnore]
		public bool CanUpgradeOnSundayHasChanged
		{
			get { return HasChanged("canupgradeonsunday"); }
		}
		
		#endregion
		#region OldValue Properties
		
		// These properties represent the value of this property coming from the database.
		// Typically only used internally, but provided as a convenience.

		[XmlIgnore]
		public string NameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("name"); }
		}
		[XmlIgnore]
		public int? WaitTimeOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("waittime"); }
		}
		[XmlIgnore]
		public TimeSpan? UpgradeWindowStartTimeOldValue
		{
			get { return this.GetPreviousFieldValue<TimeSpan?>("upgradewindowstarttime"); }
		}
		[XmlIgnore]
		public TimeSpan? UpgradeWindowEndTimeOldValue
		{
			get { return this.GetPreviousFieldValue<TimeSpan?>("upgradewindowendtime"); }
		}
		[XmlIgnore]
		public int? WaitTimeTypeIdOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("waittimetypeid"); }
		}
		[XmlIgnore]
		public bool? CanUpgradeOnMondayOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canupgradeonmonday"); }
		}
		[XmlIgnore]
		public bool? CanUpgradeOnTuesdayOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canupgradeontuesday"); }
		}
		[XmlIgnore]
		public bool? CanUpgradeOnWednesdayOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canupgradeonwednesday"); }
		}
		[XmlIgnore]
		public bool? CanUpgradeOnThursdayOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canupgradeonthursday"); }
		}
		[XmlIgnore]
		public bool? CanUpgradeOnFridayOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canupgradeonfriday"); }
		}
		[XmlIgnore]
		public bool? CanUpgradeOnSaturdayOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canupgradeonsaturday"); }
		}
		[XmlIgnore]
		public bool? CanUpgradeOnSundayOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("canupgradeonsunday"); }
		}
		
		#endregion
		
		#region ShouldSerialize Properties
		
		// These methods tell the XmlSerializer whether or not to write the associated xml tag.
		// For instance, if HasValue is false, we won't write a tag for the property. 
		// This behavior is automatically consumed by the XmlSerializer.

		public bool ShouldSerializeWaitTime()
		{
			// Each method reads through the typed property, so a column holding null returns false
			// and XmlSerializer writes no tag for it.
			return this.WaitTime.HasValue;
		}
		public bool ShouldSerializeUpgradeWindowStartTime()
		{
			return this.UpgradeWindowStartTime.HasValue;
		}
		public bool ShouldSerializeUpgradeWindowEndTime()
		{
			return this.UpgradeWindowEndTime.HasValue;
		}
		public bool ShouldSerializeWaitTimeTypeId()
		{
			return this.WaitTimeTypeId.HasValue;
		}
		public bool ShouldSerializeCanUpgradeOnMonday()
		{
			return this.CanUpgradeOnMonday.HasValue;
		}
		public bool ShouldSerializeCanUpgradeOnTuesday()
		{
			return this.CanUpgradeOnTuesday.HasValue;
		}
		public bool ShouldSerializeCanUpgradeOnWednesday()
		{
			return this.CanUpgradeOnWednesday.HasValue;
		}
		public bool ShouldSerializeCanUpgradeOnThursday()
		{
			return this.CanUpgradeOnThursday.HasValue;
		}
		public bool ShouldSerializeCanUpgradeOnFriday()
		{
			return this.CanUpgradeOnFriday.HasValue;
		}
		public bool ShouldSerializeCanUpgradeOnSaturday()
		{
			return this.CanUpgradeOnSaturday.HasValue;
		}
		public bool ShouldSerializeCanUpgradeOnSunday()
		{
			return this.CanUpgradeOnSunday.HasValue;
		}
		
		#endregion
		
		#region EntityReference and Named Entity Properties
		
		/// <summary>
		/// Excluded from both XML and data-contract serialization. The formatted queries return the
		/// joined option text under the alias waittimetypeid_cwname.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string WaitTimeTypeIdName
		{
			get { return GetReferenceFieldValueName("waittimetypeid"); }
			set { SetReferenceFieldValueName("waittimetypeid", value); }
		}
		#endregion
		
		/// <summary>
		/// Builds a single-row fetch. The filter is an And group, so the key condition added at the
		/// end restricts the result to the row whose tenantbatchid equals id. With
		/// includeFormattedData false, the query holds only the narrow columns and that condition.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
			
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			if (includeFormattedData)
			{
				query.AddThisTableFields(this.GetAllFields());
			
				// Add fields for many-to-one (n:1) relationships (e.g. "_cwname" suffixed fields):
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				
				// configuser is joined twice under different aliases so that creator and modifier
				// names can both come from the same table. The aliases must match those named in
				// the DataField entries above. Left joins keep the batch row when createdby or
				// modifiedby has no matching user.
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
			
				// Do not add fields for N:N relationships!
			
			
				// Include formatted fields:
				query.Fields.Add(new DataField("text", "optionsetvaluewaittimetypeid", "waittimetypeid_cwname"));
				// Joins optionsetvalue only where optionsetid equals the fixed GUID, then matches
				// numericcode to this table's waittimetypeid. The joined text is returned as
				// waittimetypeid_cwname.
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluewaittimetypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("0ed5cc3b-c6fb-4a05-8401-7a0e5c1010e1"), false)
					.AddFieldJoin("numericcode", DatabaseTableName, "waittimetypeid");
}
			
			// Added after the joins, so it applies to this table's key column under the main
			// filter.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			
			return query;
        }
		
		/// <summary>
		/// Always adds the creator and modifier name joins, but not the wait-time type text or the
		/// audit columns themselves. It adds no conditions, paging or ordering.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
			
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			// need formatted data for all lookup fields
			query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
			query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
			
			query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
			query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
		
			
			return query;
		}
		
		/// <summary>
		/// Starts from the wide column list regardless of IncludeFormattedData; that flag only
		/// decides whether joined display names are added.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
			DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			// Comparing with true means only an explicit true adds the joins.
			if (request.IncludeFormattedData == true)
			{
				// Add fields for many-to-one (n:1) relationships (e.g. "_cwname" suffixed fields):
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
			
				// Do not add fields for N:N relationships!
			
			
				// Include formatted fields:
				query.Fields.Add(new DataField("text", "optionsetvaluewaittimetypeid", "waittimetypeid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluewaittimetypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("0ed5cc3b-c6fb-4a05-8401-7a0e5c1010e1"), false)
					.AddFieldJoin("numericcode", DatabaseTableName, "waittimetypeid");
}

			// Default order by name, used only when the request supplies no sort options.
			query.AddThisTableOrder("name", SortOrder.Ascending);

			// When UsePaging is true, PageNumber and RecordsPerPage must both be set, because
			// .Value on a null nullable throws InvalidOperationException.
			if (request.UsePaging == true)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			
			// Caller sort options replace the default name order entirely rather than adding to
			// it.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// The key is appended last in every case, so rows that tie on the earlier sort keys
			// keep a fixed order. For example, two batches both named "Night" come back ordered by
			// tenantbatchid, which keeps page boundaries stable between calls.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// The search adds a nested Or group holding one ContainsData condition on name.
			// Because that group sits under the top-level And filter, any later conditions still
			// combine with it by And.
			if (request.SearchBy.IsNotEmpty())
			{
				DataFilter filter = query.Filter.AddFilter(LogicalOperator.Or);
				filter.AddCondition(query.TableAlias, "name", ConditionOperatorType.ContainsData, request.SearchBy);
			}

			return query;
		}
		
		
	#region Validations
		/// <summary>
		/// Name's limit of 50 here and TenantBatchProperties.Name_MaxLength are separate literals,
		/// so change both together.
		/// </summary>
		private void ValidateMaxLength()
        {
			ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 50);
        }
	#endregion

		/// <summary>
		/// Deserialization builds the object without running the constructor, so the base table and
		/// key names would stay unset. This hook sets them before members are read. The new
		/// modifier hides a base member of the same name.
		/// </summary>
		[OnDeserializing]
        private new void OnDeserializing(StreamingContext c)
        {
            base.BusinessObjectName = DatabaseTableName;
            base.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Returns allowed days in Monday-to-Sunday order, not in DayOfWeek's Sunday-first
        /// numbering. For example, Monday=true and Friday=true with the rest null gives [Monday,
        /// Friday].
        /// </summary>
        public List<DayOfWeek> GetWeekDays()
        {
            List<DayOfWeek> data = new List<DayOfWeek>();
            
            if (CanUpgradeOnMonday == true) { data.Add(DayOfWeek.Monday); }
            if (CanUpgradeOnTuesday == true) { data.Add(DayOfWeek.Tuesday); } 
            if (CanUpgradeOnWednesday == true) { data.Add(DayOfWeek.Wednesday); }
            if (CanUpgradeOnThursday == true) { data.Add(DayOfWeek.Thursday); }
            if (CanUpgradeOnFriday == true) { data.Add(DayOfWeek.Friday); }
            if (CanUpgradeOnSaturday == true) { data.Add(DayOfWeek.Saturday); }
            if (CanUpgradeOnSunday == true) { data.Add(DayOfWeek.Sunday); }

            // When no flag is true, whether all are false, all null or a mix, the batch is treated
            // as allowed on all seven days. The list is never empty.
            if (!data.Any())
            {
                data.Add(DayOfWeek.Monday);
                data.Add(DayOfWeek.Tuesday);
                data.Add(DayOfWeek.Wednesday);
                data.Add(DayOfWeek.Thursday);
                data.Add(DayOfWeek.Friday);
                data.Add(DayOfWeek.Saturday);
                data.Add(DayOfWeek.Sunday);
            }

            return data;
        }
    }
    
   	/// <summary>
   	/// Column names as strings for building queries or reading results outside the entity. Each
   	/// value duplicates a literal in TenantBatch, so renaming a column means updating both.
   	/// </summary>
   	public static class TenantBatchProperties
   	{
   		public static readonly string DatabaseTableName = "tenantbatch";
   		public static readonly string DatabasePrimaryKeyName = "tenantbatchid";
   		public static readonly string Name = "name";
   		public static readonly string WaitTime = "waittime";
   		public static readonly string UpgradeWindowStartTime = "upgradewindowstarttime";
   		public static readonly string UpgradeWindowEndTime = "upgradewindowendtime";
   		public static readonly string WaitTimeTypeId = "waittimetypeid";
   		public static readonly string CanUpgradeOnMonday = "canupgradeonmonday";
   		public static readonly string CanUpgradeOnTuesday = "canupgradeontuesday";
   		public static readonly string CanUpgradeOnWednesday = "canupgradeonwednesday";
   		public static readonly string CanUpgradeOnThursday = "canupgradeonthursday";
   		public static readonly string CanUpgradeOnFriday = "canupgradeonfriday";
   		public static readonly string CanUpgradeOnSaturday = "canupgradeonsaturday";
   		public static readonly string CanUpgradeOnSunday = "canupgradeonsunday";

		/// <summary>
		/// Alias under which the formatted queries return the wait-time type's option text.
		/// </summary>
		public static readonly string WaitTimeTypeIdName = "waittimetypeid_cwname";

		/// <summary>
		/// Mirrors the 50-character limit in TenantBatch.ValidateMaxLength.
		/// </summary>
		public static readonly int Name_MaxLength = 50;
   	}
}
