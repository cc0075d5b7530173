/*
 * Maps a row of the persona table onto BusinessData, with typed access to only its name and
 * inactive flag by column key. It pairs those with previous-value and has-changed getters for the
 * same keys. Its query helpers build a primary-key lookup or an unfiltered query over the columns
 * from GetFieldNames.
 */
using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using LorvoVia.Foundation.Enums;

using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class Persona : BusinessData
	{
		
		public const string DatabaseTableName = "persona";

		public const string DatabasePrimaryKeyName = "personaid";

		public const string PrimaryFieldName = "name";
		/// <summary>
		/// Returns eight columns in a new array per call. The audit columns createdby, createdon,
		/// modifiedby and modifiedon, plus validforexport, are fetched without typed properties.
		/// Only Inactive and Name have typed properties.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[] {"createdby"
				, "createdon"
				, "inactive"
				, "modifiedby"
				, "modifiedon"
				, PrimaryFieldName
				, DatabasePrimaryKeyName
				, "validforexport"};
		}
		
		public Persona() : 
				base("persona", "personaid")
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

		[IgnoreDataMember]
		public string Name
		{
			get
			{
				return this.GetFieldValue<string>("name");
			}
			set
			{
				this["name"] = value;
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

		public string PreviousName
		{
			get
			{
				return this.GetPreviousFieldValue<string>("name");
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

		public bool NameHasChanged
		{
			get
			{
				return this.HasChanged("name");
			}
		}

		#endregion
		
		/// <summary>
		/// Provides the correct primary keys to retrieve a single instance of the record correctly
		/// </summary>
		public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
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
		/// The override's includeFormattedData value becomes IncludeDisplayNameData on the static
		/// overload, with all eight columns requested.
		/// </summary>
		public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// No filter or display-name setting is applied here; callers add them to the returned
		/// query if needed.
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
		
			public static readonly string Name = "name";
		}
	}
}
