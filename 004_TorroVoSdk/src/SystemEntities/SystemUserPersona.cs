/*
 * Represents a row of the systemuserpersona table, linking one system user id to one persona id
 * together with title, pending and inactive flags. Every property goes through BusinessData by
 * column key. The two link columns add display-name, previous-value and has-changed getters under
 * the same keys. The query helpers return a lookup on systemuserpersonaid or an unfiltered query
 * over the ten listed columns.
 */
using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using LorvoVia.Foundation.Enums;

using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class SystemUserPersona : BusinessData
	{
		
		public const string DatabaseTableName = "systemuserpersona";

		public const string DatabasePrimaryKeyName = "systemuserpersonaid";

		/// <summary>
		/// As in PersonaSecurityProfile, the primary field is "title". GetFieldNames places it
		/// last, after the primary key.
		/// </summary>
		public const string PrimaryFieldName = "title";
		/// <summary>
		/// Returns ten columns per call in a new array. The audit columns are fetched without typed
		/// properties, and unlike Persona and PersonaSecurityProfile there is no validforexport
		/// column.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[] {"createdby"
				, "createdon"
				, "inactive"
				, "modifiedby"
				, "modifiedon"
				, "pending"
				, "personaid"
				, "systemuserid"
				, DatabasePrimaryKeyName
				, PrimaryFieldName};
		}
		
		public SystemUserPersona() : 
				base("systemuserpersona", "systemuserpersonaid")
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
		/// Pending is a nullable bool, so it has three states: true, false, and null when the key
		/// holds no value. Code testing it should not treat null as false without deciding to.
		/// </summary>
		[IgnoreDataMember]
		public bool? Pending
		{
			get
			{
				return this.GetFieldValue<bool?>("pending");
			}
			set
			{
				this["pending"] = value;
			}
		}

		/// <summary>
		/// The persona half of the link. SystemUserId below is the user half, and both come back as
		/// Guid? from GetGuidValue.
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
		public Guid? SystemUserId
		{
			get
			{
				return this.GetGuidValue("systemuserid");
			}
			set
			{
				this["systemuserid"] = value;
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
		/// These display names are kept under the same keys as PersonaId and SystemUserId and are
		/// set separately from the ids.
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
		public string SystemUserIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("systemuserid");
			}
			set
			{
				this.SetReferenceFieldValueName("systemuserid", value);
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

		public bool? PreviousPending
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>("pending");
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

		public Guid? PreviousSystemUserId
		{
			get
			{
				return this.GetPreviousGuidValue("systemuserid");
			}
		}

		public string PreviousSystemUserIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("systemuserid");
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

		public bool PendingHasChanged
		{
			get
			{
				return this.HasChanged("pending");
			}
		}

		public bool PersonaIdHasChanged
		{
			get
			{
				return this.HasChanged("personaid");
			}
		}

		public bool SystemUserIdHasChanged
		{
			get
			{
				return this.HasChanged("systemuserid");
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
			// The And filter receives one condition comparing systemuserpersonaid with id. Any
			// condition a caller adds must also hold for the row to be returned.
			var query = new Query.DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new Query.DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);

			return query;
		}

		public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// The query covers every user-persona row and requests all ten columns. Because no filter
		/// is set, any narrowing, such as by SystemUserId, must be added by the caller.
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
		
			public static readonly string Pending = "pending";
		
			public static readonly string PersonaId = "personaid";
		
			public static readonly string SystemUserId = "systemuserid";
		
			public static readonly string Title = "title";
		}
	}
}
