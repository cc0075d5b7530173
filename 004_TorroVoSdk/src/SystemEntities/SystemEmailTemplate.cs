/*
 * Maps a row of the systememailtemplate table, holding a name, subject, template body and inactive
 * flag. These are read and written as strings or nullable booleans by column key through
 * BusinessData. Previous-value and has-changed getters expose base-class change tracking for each
 * of those four keys. The query helpers give a single-row lookup on systememailtemplateid or an
 * unfiltered query over the six listed columns.
 */
using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using LorvoVia.Foundation.Enums;

using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class SystemEmailTemplate : BusinessData
	{
		
		public const string DatabaseTableName = "systememailtemplate";

		public const string DatabasePrimaryKeyName = "systememailtemplateid";

		public const string PrimaryFieldName = "name";
		/// <summary>
		/// Returns six columns per call in a new array. Unlike the persona entities, there are no
		/// created or modified audit columns. validforexport and the primary key are fetched
		/// without typed properties.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[] {"inactive"
				, PrimaryFieldName
				, "subject"
				, DatabasePrimaryKeyName
				, "template"
				, "validforexport"};
		}
		
		public SystemEmailTemplate() : 
				base("systememailtemplate", "systememailtemplateid")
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

		[IgnoreDataMember]
		public string Subject
		{
			get
			{
				return this.GetFieldValue<string>("subject");
			}
			set
			{
				this["subject"] = value;
			}
		}

		/// <summary>
		/// The body is read with GetFieldValue&lt;string&gt;, so it comes back as whatever string
		/// the base class holds for the key. Nothing in this class parses it or fills placeholders.
		/// </summary>
		[IgnoreDataMember]
		public string Template
		{
			get
			{
				return this.GetFieldValue<string>("template");
			}
			set
			{
				this["template"] = value;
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

		public string PreviousSubject
		{
			get
			{
				return this.GetPreviousFieldValue<string>("subject");
			}
		}

		public string PreviousTemplate
		{
			get
			{
				return this.GetPreviousFieldValue<string>("template");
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

		public bool SubjectHasChanged
		{
			get
			{
				return this.HasChanged("subject");
			}
		}

		public bool TemplateHasChanged
		{
			get
			{
				return this.HasChanged("template");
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
		/// The flag is forwarded as IncludeDisplayNameData, and all six columns are requested for
		/// the single matching row.
		/// </summary>
		public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// No Filter is assigned, so every template row is in scope until the caller narrows the
		/// returned query.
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
		
			public static readonly string Subject = "subject";
		
			public static readonly string Template = "template";
		}
	}
}
