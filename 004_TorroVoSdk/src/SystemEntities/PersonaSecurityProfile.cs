/*
 * Represents a row of the personasecurityprofile table, a record holding one persona id and one
 * security profile id along with a title and inactive flag. Each property reads and writes through
 * BusinessData by column key. The two id columns also expose display names, previous values and
 * change flags under the same keys. The query helpers return either a single-row lookup on
 * personasecurityprofileid or an unfiltered query over all ten columns.
 */
using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using LorvoVia.Foundation.Enums;

using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class PersonaSecurityProfile : BusinessData
	{
		
		public const string DatabaseTableName = "personasecurityprofile";

		public const string DatabasePrimaryKeyName = "personasecurityprofileid";

		/// <summary>
		/// The primary field is "title" rather than "name", so code that treats entities uniformly
		/// must read PrimaryFieldName instead of assuming a name column.
		/// </summary>
		public const string PrimaryFieldName = "title";
		/// <summary>
		/// Lists ten columns in a fresh array per call. The audit columns and validforexport are
		/// fetched but have no typed property. The two link columns sit between the audit columns
		/// and the primary key.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[] {"createdby"
				, "createdon"
				, "inactive"
				, "modifiedby"
				, "modifiedon"
				, "personaid"
				, DatabasePrimaryKeyName
				, "securityprofileid"
				, PrimaryFieldName
				, "validforexport"};
		}
		
		public PersonaSecurityProfile() : 
				base("personasecurityprofile", "personasecurityprofileid")
		{
		}
		
		#region Properties

		[IgnoreDataMember]
		public bool? Inactive
		{
			get
			{
				return this.GetFieldValue<bool?>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}

		/// <summary>
		/// Holds the persona side of the pairing; SecurityProfileId below holds the other side.
		/// Both are read with GetGuidValue, so they surface as Guid? and are null when the key
		/// yields no value.
		/// </summary>
		[IgnoreDataMember]
		public Guid? PersonaId
		{
			get
			{
				return this.GetGuidValue("personaid");
			}
			set
			{
				this["personaid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? SecurityProfileId
		{
			get
			{
				return this.GetGuidValue("securityprofileid");
			}
			set
			{
				this["securityprofileid"] = value;
			}
		}

		[IgnoreDataMember]
		public string Title
		{
			get
			{
				return this.GetFieldValue<string>("title");
			}
			set
			{
				this["title"] = value;
			}
		}
		#endregion

		#region Reference Fields

		/// <summary>
		/// Display names for the two link columns are stored under the same keys as the ids,
		/// through the base reference-name accessors, and are read and written separately from the
		/// ids.
		/// </summary>
		[IgnoreDataMember]
		public string PersonaIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("personaid");
			}
			set
			{
				this.SetReferenceFieldValueName("personaid", value);
			}
		}
		[IgnoreDataMember]
		public string SecurityProfileIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("securityprofileid");
			}
			set
			{
				this.SetReferenceFieldValueName("securityprofileid", value);
			}
		}
		#endregion

		#region Previous getters for fields

		public bool? PreviousInactive
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>("inactive");
			}
		}

		public Guid? PreviousPersonaId
		{
			get
			{
				return this.GetPreviousGuidValue("personaid");
			}
		}

		public string PreviousPersonaIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("personaid");
			}
		}

		public Guid? PreviousSecurityProfileId
		{
			get
			{
				return this.GetPreviousGuidValue("securityprofileid");
			}
		}

		public string PreviousSecurityProfileIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("securityprofileid");
			}
		}

		public string PreviousTitle
		{
			get
			{
				return this.GetPreviousFieldValue<string>("title");
			}
		}

		#endregion

		#region Field Changed Getters

		public bool InactiveHasChanged
		{
			get
			{
				return this.HasChanged("inactive");
			}
		}

		public bool PersonaIdHasChanged
		{
			get
			{
				return this.HasChanged("personaid");
			}
		}

		public bool SecurityProfileIdHasChanged
		{
			get
			{
				return this.HasChanged("securityprofileid");
			}
		}

		public bool TitleHasChanged
		{
			get
			{
				return this.HasChanged("title");
			}
		}

		#endregion
		
		/// <summary>
		/// Provides the correct primary keys to retrieve a single instance of the record correctly
		/// </summary>
		public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// The query is narrowed to the one row whose personasecurityprofileid equals id. The
			// filter uses And, so conditions added later by a caller further restrict it.
			var query = new Query.DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new Query.DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);

			return query;
		}

		/// <summary>
		/// Forwards includeFormattedData as the display-name flag and requests every column from
		/// GetFieldNames.
		/// </summary>
		public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// This query returns all rows of the table, since no Filter is set and nothing narrows it.
		/// </summary>
		public override Query.DataQuery RetriveMultipleQuery()
		{
			return new Query.DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}

		/// <summary>
		/// Provides a list of all possible fields on this entity
		/// </summary>
		public static class Fields
		{
		

			public static readonly string Inactive = "inactive";
		
			public static readonly string PersonaId = "personaid";
		
			public static readonly string SecurityProfileId = "securityprofileid";
		
			public static readonly string Title = "title";
		}
	}
}
