/*
 * Maps rows of the audityears table onto a BusinessData record. The constructor hands the table
 * and key names to the base class, GetFieldNames lists the columns to select, and Year reads and
 * writes the "year" entry through the base indexer.
 */
using System.Runtime.Serialization;

using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class AuditYears : BusinessData
	{
		public const string DatabaseTableName = "audityears";
		public const string DatabasePrimaryKeyName = "audityearsid";

		public static string[] GetFieldNames()
		{
			return new string[]
			{
				DatabasePrimaryKeyName,
				"createdby",
				"createdon",
				"validforexport",
				"year"
			};
		}

		public AuditYears() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		/// <summary>
		/// The serializer skips this property; its value is held in the base class's field entries
		/// under the "year" key.
		/// </summary>
		[IgnoreDataMember]
		public int? Year
		{
			get { return GetFieldValue<int?>("year"); }
			set { this["year"] = value; }
		}

		public static class Fields
		{
			public static readonly string Year = "year";
		}
	}
}
