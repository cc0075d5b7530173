/*
 * Defines a scheduled tenant refresh stored in the refreshtenantschedule table. Each row holds a
 * target tenant name, a source tenant reference, a weekday, a time of day and a recurrence in
 * weeks, plus details of the last and next run. Every property reads and writes the BusinessData
 * field store, and the HasChanged and OldValue companions read that store's change tracking. When
 * formatted data is requested, the query builders left-join environment, configuration user and
 * option set rows to add *_cwname display names. Validation runs before create and update, and
 * GetNextRunDate combines the weekday, recurrence and time into the next run instant in UTC, using
 * IUserSetting for today's date and the conversion.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Interface;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	[Serializable, DataContract]
	public class RefreshTenantSchedule : BusinessData
	{

		public const string DatabaseTableName = "refreshtenantschedule";
		public const string DatabasePrimaryKeyName = "refreshtenantscheduleid";
		

		/// <summary>
		/// Lists the base columns for queries. GetAllFields adds the createdby, createdon,
		/// modifiedby and modifiedon audit columns.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] 
			{
				DatabasePrimaryKeyName,
				"adminpassword",
				"dayofweekid",
				"inactive",
				"lastrundatetime",
				"lastrunerror",
				"nextrundatetime",
				"recureveryxweek",
				"scheduledtime",
				"sourcetenantid",
				"targettenant"
				
			};
		}

		private string[] GetAllFields()
		{
			return new string[] 
			{
				"adminpassword",
				"createdby",
				"createdon",
				"dayofweekid",
				"inactive",
				"lastrundatetime",
				"lastrunerror",
				"modifiedby",
				"modifiedon",
				"nextrundatetime",
				"recureveryxweek",
				DatabasePrimaryKeyName,
				"scheduledtime",
				"sourcetenantid",
				"targettenant"
				
			};
		}

		public RefreshTenantSchedule() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{      
		}


		#region Public properties
                   
		[IgnoreDataMember]
		public string TargetTenant
		{
			get
			{	
				return GetFieldValue<string>("targettenant");        
			}
			set
			{              
				this["targettenant"] = value;
			}
		}
                   
		/// <summary>
		/// Refers to an environment row. Formatted queries join environment.environmentid on this
		/// value to fill sourcetenantid_cwname.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SourceTenantId
		{
			get
			{
				return GetGuidValue("sourcetenantid");
			}
			set
			{            
				this["sourcetenantid"] = value;
			}
		}
                   
		[IgnoreDataMember]
		public DateTime? LastRunDateTime
		{
			get
			{	
				return GetFieldValue<DateTime?>("lastrundatetime");        
			}
			set
			{              
				this["lastrundatetime"] = value;
			}
		}
                   
		[IgnoreDataMember]
		public DateTime? NextRunDateTime
		{
			get
			{	
				return GetFieldValue<DateTime?>("nextrundatetime");        
			}
			set
			{              
				this["nextrundatetime"] = value;
			}
		}
                   
		/// <summary>
		/// Sets the number of weeks between runs. GetNextRunDate treats null as 1, and validation
		/// requires a positive value.
		/// </summary>
		[IgnoreDataMember]
		public int? RecurEveryXWeek
		{
			get
			{	
				return GetFieldValue<int?>("recureveryxweek");        
			}
			set
			{              
				this["recureveryxweek"] = value;
			}
		}
                   
		/// <summary>
		/// GetNextRunDate reads this weekday number so that 1 to 6 match DayOfWeek Monday to
		/// Saturday and 7 means Sunday. Formatted queries match it to an option set value's
		/// numericcode.
		/// </summary>
		[IgnoreDataMember]
		public int? DayOfWeekId
		{
			get
			{	
				return GetFieldValue<int?>("dayofweekid");        
			}
			set
			{              
				this["dayofweekid"] = value;
			}
		}
                   
		/// <summary>
		/// Sets the time of day for a run. GetNextRunDate uses only its hours and minutes, so
		/// seconds are dropped.
		/// </summary>
		[IgnoreDataMember]
		public TimeSpan? ScheduledTime
		{
			get
			{	
				return GetFieldValue<TimeSpan?>("scheduledtime");        
			}
			set
			{              
				this["scheduledtime"] = value;
			}
		}
                   
		[IgnoreDataMember]
		public bool? Inactive
		{
			get
			{	
				return GetFieldValue<bool?>("inactive");        
			}
			set
			{              
				this["inactive"] = value;
			}
		}
                   
		[IgnoreDataMember]
		public string LastRunError
		{
			get
			{	
				return GetFieldValue<string>("lastrunerror");        
			}
			set
			{              
				this["lastrunerror"] = value;
			}
		}
                   
		[IgnoreDataMember]
		public string AdminPassword
		{
			get
			{	
				return GetFieldValue<string>("adminpassword");        
			}
			set
			{              
				this["adminpassword"] = value;
			}
		}
 
		#region Changes flag properties
		[XmlIgnore]
		public bool TargetTenantHasChanged
		{
			get { return HasChanged("targettenant"); }
		}
		[XmlIgnore]
		public bool SourceTenantIdHasChanged
		{
			get { return HasChanged("sourcetenantid"); }
		}
		[XmlIgnore]
		public bool LastRunDateTimeHasChanged
		{
			get { return HasChanged("lastrundatetime"); }
		}
		[XmlIgnore]
		public bool NextRunDateTimeHasChanged
		{
			get { return HasChanged("nextrundatetime"); }
		}
		[XmlIgnore]
		public bool RecurEveryXWeekHasChanged
		{
			get { return HasChanged("recureveryxweek"); }
		}
		[XmlIgnore]
		public bool DayOfWeekIdHasChanged
		{
			get { return HasChanged("dayofweekid"); }
		}
		[XmlIgnore]
		public bool ScheduledTimeHasChanged
		{
			get { return HasChanged("scheduledtime"); }
		}
		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}
		[XmlIgnore]
		public bool LastRunErrorHasChanged
		{
			get { return HasChanged("lastrunerror"); }
		}
		[XmlIgnore]
		public bool AdminPasswordHasChanged
		{
			get { return HasChanged("adminpassword"); }
		}
		#endregion
 
		#region Old values properties
		[XmlIgnore]
		public string TargetTenantOldValue
		{
			get { return GetPreviousFieldValue<string>("targettenant"); }
		}
		[XmlIgnore]
		public Guid? SourceTenantIdOldValue
		{
			get { return GetPreviousGuidValue("sourcetenantid"); }
		}
		[XmlIgnore]
		public DateTime? LastRunDateTimeOldValue
		{
			get { return GetPreviousFieldValue<DateTime?>("lastrundatetime"); }
		}
		[XmlIgnore]
		public DateTime? NextRunDateTimeOldValue
		{
			get { return GetPreviousFieldValue<DateTime?>("nextrundatetime"); }
		}
		[XmlIgnore]
		public int? RecurEveryXWeekOldValue
		{
			get { return GetPreviousFieldValue<int?>("recureveryxweek"); }
		}
		[XmlIgnore]
		public int? DayOfWeekIdOldValue
		{
			get { return GetPreviousFieldValue<int?>("dayofweekid"); }
		}
		[XmlIgnore]
		public TimeSpan? ScheduledTimeOldValue
		{
			get { return GetPreviousFieldValue<TimeSpan?>("scheduledtime"); }
		}
		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		[XmlIgnore]
		public string LastRunErrorOldValue
		{
			get { return GetPreviousFieldValue<string>("lastrunerror"); }
		}
		[XmlIgnore]
		public string AdminPasswordOldValue
		{
			get { return GetPreviousFieldValue<string>("adminpassword"); }
		}
		#endregion
 
		#region JsonSerializer methods
		/// <summary>
		/// These methods follow the Json.NET ShouldSerialize{Property} naming convention. Each
		/// returns false, which omits the property, when its nullable value is null.
		/// </summary>
		public bool ShouldSerializeSourceTenantId()
		{
			return SourceTenantId.HasValue;
		}
 
		public bool ShouldSerializeLastRunDateTime()
		{
			return LastRunDateTime.HasValue;
		}
 
		public bool ShouldSerializeNextRunDateTime()
		{
			return NextRunDateTime.HasValue;
		}
 
		public bool ShouldSerializeRecurEveryXWeek()
		{
			return RecurEveryXWeek.HasValue;
		}
 
		public bool ShouldSerializeDayOfWeekId()
		{
			return DayOfWeekId.HasValue;
		}
 
		public bool ShouldSerializeScheduledTime()
		{
			return ScheduledTime.HasValue;
		}
 
		public bool ShouldSerializeInactive()
		{
			return Inactive.HasValue;
		}
		#endregion

		#region Formatted properties                      
		
		/// <summary>
		/// Reads and sets the display text held under the sourcetenantid_cwname alias, which
		/// formatted queries fill from the joined environment row.
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string SourceTenantIdName
		{
			get 
			{	
				return GetReferenceFieldValueName("sourcetenantid");        
			}
			set 
			{              
				SetReferenceFieldValueName("sourcetenantid", value);
			}
		}
		
		[XmlIgnore]
		public bool SourceTenantIdNameHasChanged
		{
		    get { return HasReferenceFieldValueNameChanged("sourcetenantid"); }
		}
		
		[XmlIgnore]
		public string SourceTenantIdNameOldValue
		{
		    get { return GetPreviousReferenceFieldValueName("sourcetenantid"); }
		}
		
		[XmlIgnore, IgnoreDataMember]
		public string DayOfWeekIdName
		{
			get 
			{	
				return GetReferenceFieldValueName("dayofweekid");        
			}
			set 
			{              
				SetReferenceFieldValueName("dayofweekid", value);
			}
		}
			#endregion
		#endregion


		#region Data query for Retrive By Id
		/// <summary>
		/// Without includeFormattedData, only the GetFields columns are read. With it, the audit
		/// columns and four display names are added. Every join is a left join, so a row whose
		/// source tenant, user or weekday option is missing is still returned, with a null display
		/// name.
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

				query.Fields.Add(new DataField("displayname", "environmentsourcetenantid", "sourcetenantid_cwname"));
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

				query.AddThisTableRelationship("environment", "environmentid", "sourcetenantid", JoinOperator.LeftJoin, "environmentsourcetenantid", false);
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
				query.Fields.Add(new DataField("text", "optionsetvaluedayofweekid", "dayofweekid_cwname"));
				// Takes the weekday text from option set values limited to one fixed option set
				// id, joined where numericcode equals this row's dayofweekid.
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedayofweekid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("6e324eb7-e37f-ef11-a36e-00155d74925a"), false).AddFieldJoin("numericcode", DatabaseTableName, "dayofweekid");
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}
		#endregion

		#region Data query for Retrive Multiple
		/// <summary>
		/// Always joins the source tenant and user display names, but never the weekday text,
		/// unlike the request-based overload.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				Fields =
				{
					new DataField("displayname", "environmentsourcetenantid", "sourcetenantid_cwname"),
					new DataField("fullname", "configusercreatedby", "createdby_cwname"),
					new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"),
				}
			};

			query.AddThisTableRelationship("environment", "environmentid", "sourcetenantid", JoinOperator.LeftJoin, "environmentsourcetenantid", false);
			query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
			query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
			
			return query;
		}

		/// <summary>
		/// Orders by nextrundatetime ascending by default, and caller sort options clear and
		/// replace that order. The key is appended last in every case as a tiebreaker for stable
		/// paging. When UsePaging is true, both PageNumber and RecordsPerPage must have values.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			var query = new DataQuery(DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),

			};

			if (request.IncludeFormattedData.GetValueOrDefault())
			{

				query.Fields.Add(new DataField("displayname", "environmentsourcetenantid", "sourcetenantid_cwname"));
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

				query.AddThisTableRelationship("environment", "environmentid", "sourcetenantid", JoinOperator.LeftJoin, "environmentsourcetenantid", false);
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
				query.Fields.Add(new DataField("text", "optionsetvaluedayofweekid", "dayofweekid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedayofweekid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("6e324eb7-e37f-ef11-a36e-00155d74925a"), false).AddFieldJoin("numericcode", DatabaseTableName, "dayofweekid");
			}

			query.AddThisTableOrder("nextrundatetime", SortOrder.Ascending);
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

			// A non-empty SearchBy adds a nested OR group holding one contains condition on
			// targettenant, inside the outer AND filter.
			if (request.SearchBy.IsNotEmpty())
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "targettenant", ConditionOperatorType.Contains, request.SearchBy);					
					
			return query;
		}
		#endregion

 		#region Validators
		/// <summary>
		/// The limits 50, 4000 and 450 repeat the *_MaxLength constants in
		/// RefreshTenantScheduleProperties, so they must be changed together.
		/// </summary>
		private void ValidateMaxLength()
		{
 			ParameterHandler.ThrowIfMaxLengthExceed(TargetTenant,"TargetTenant", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(LastRunError,"LastRunError", "Validation", 4000);
			ParameterHandler.ThrowIfMaxLengthExceed(AdminPassword,"AdminPassword", "Validation", 450);
		}

		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Creation requires a non-empty target tenant, a positive DayOfWeekId and RecurEveryXWeek,
		/// and a ScheduledTime. The length checks run next, then the base checks.
		/// </summary>
		internal override void ValidateForCreate()
		{
			ParameterHandler.ThrowIfEmpty(TargetTenant, "TargetTenant", "ValidateRecord");
			ParameterHandler.ThrowIfNotPositive(DayOfWeekId, "DayOfWeekId", "ValidateRecord");
			ParameterHandler.ThrowIfNotPositive(RecurEveryXWeek, "RecurEveryXWeek", "ValidateRecord");
			ParameterHandler.ThrowIfNull(ScheduledTime, "ScheduledTime", "ValidateRecord");
			ValidateMaxLength();
			base.ValidateForCreate();
		}

		/// <summary>
		/// Update revalidates only the fields flagged as changed, and length limits are checked on
		/// every update. TargetTenant is not checked for emptiness here.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			if (DayOfWeekIdHasChanged) 
			{ 
				ParameterHandler.ThrowIfNotPositive(DayOfWeekId, "DayOfWeekId", "ValidateRecord");
			}
			if (RecurEveryXWeekHasChanged) 
			{ 
				ParameterHandler.ThrowIfNotPositive(RecurEveryXWeek, "RecurEveryXWeek", "ValidateRecord");
			}
			if (ScheduledTimeHasChanged) 
			{  
				ParameterHandler.ThrowIfNull(ScheduledTime, "ScheduledTime", "ValidateRecord");
			}
			ValidateMaxLength();
			base.ValidateForUpdate();
		}
		#endregion

		/// <summary>
		/// Walks forward day by day from today's date in the user's settings until it reaches the
		/// configured weekday, skipping today. After each week with no match it also skips the
		/// extra weeks of the recurrence. It then adds the scheduled time and converts the result
		/// to UTC.
		/// </summary>
		public DateTime GetNextRunDate(IUserSetting userSetting)
		{
			var now = userSetting.GetCurrentDate().Date;
			var currentTenantDate = userSetting.GetCurrentDate().Date;
			var currentTenantDateYearFromNow = currentTenantDate.AddYears(1);
			// Gives the extra days to skip after each week with no match: 0 when weekly, 7 every
			// two weeks, 14 every three weeks.
			var weekInterval = ((RecurEveryXWeek??1) * 7) - 7;
			// Maps 7 to 0 so the id compares with DayOfWeek, where Sunday is 0. A null id also
			// becomes 0.
			var dayOfWeekId = (DayOfWeekId == 7 ? 0 : DayOfWeekId) ?? 0;
			// Counts the days from today through Sunday, today included. Wednesday (3) gives 7 - 2
			// = 5, Monday gives 7 and Sunday (0) gives 8.
			var dayDifference = 7 - ((int)currentTenantDate.DayOfWeek - 1);

			if(currentTenantDate < now) 
				currentTenantDate = currentTenantDate.AddDays(1);

			DateTime? nextRunDate = null;
			do
			{
				// Today never matches, because of the now check. Example on a Wednesday: with
				// DayOfWeekId 5, Wednesday and Thursday are checked and the scan stops on Friday.
				// With DayOfWeekId 1, the pass ends on Monday with no match. The next pass then
				// checks that Monday when weekly, or the Monday after it when every two weeks.
				for (var i = dayDifference; i > 0; i--)
				{
					if (((int)currentTenantDate.DayOfWeek) == dayOfWeekId && now != currentTenantDate)
					{
						nextRunDate = currentTenantDate;
						break;
					}

					currentTenantDate = currentTenantDate.AddDays(1);
					dayDifference -= 1;
				}

				if (nextRunDate != null)
					break;

				dayDifference = 7; 
				// Moves past the recurrence's extra weeks before the next seven-day pass.
				currentTenantDate = currentTenantDate.AddDays(weekInterval);

			}while (currentTenantDate <= currentTenantDateYearFromNow);

			// The search stops one year after today; if no day matched, the default DateTime is
			// used. ScheduledTime must have a value here. Its hours and minutes are added before
			// userSetting converts the result to UTC.
			nextRunDate = nextRunDate.GetValueOrDefault().AddHours(ScheduledTime.Value.Hours).AddMinutes(ScheduledTime.Value.Minutes);
			return userSetting.ConvertTimeToUtc(nextRunDate).Value;
		}

	}

	/// <summary>
	/// The string values match the column literals used in RefreshTenantSchedule, and the *_cwname
	/// entries match the aliases its formatted queries add.
	/// </summary>
	public static class RefreshTenantScheduleProperties
	{
		public static readonly string DatabaseTableName = "refreshtenantschedule";
		public static readonly string DatabasePrimaryKeyName = "refreshtenantscheduleid";
		
		public static readonly string TargetTenant = "targettenant"; 
		public static readonly string SourceTenantId = "sourcetenantid"; 
		public static readonly string LastRunDateTime = "lastrundatetime"; 
		public static readonly string NextRunDateTime = "nextrundatetime"; 
		public static readonly string RecurEveryXWeek = "recureveryxweek"; 
		public static readonly string DayOfWeekId = "dayofweekid"; 
		public static readonly string ScheduledTime = "scheduledtime"; 
		public static readonly string LastRunError = "lastrunerror"; 
		public static readonly string AdminPassword = "adminpassword"; 
		public static readonly string SourceTenantIdName = "sourcetenantid_cwname";
		public static readonly string DayOfWeekIdName = "dayofweekid_cwname";
         				

		public static readonly int TargetTenant_MaxLength = 50;
		public static readonly int LastRunError_MaxLength = 4000;
		public static readonly int AdminPassword_MaxLength = 450;
		public static readonly int SourceTenantIdName_MaxLength = 150;
	}

	/// <summary>
	/// Pairs an id with a tenant name.
	/// </summary>
	public class RefreshTenantProcess
	{
		public Guid Id { get; set; }
		public string TenantName { get; set; }
	}
}
