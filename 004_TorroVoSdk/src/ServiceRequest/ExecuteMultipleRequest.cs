using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Query;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Execute Multiple Data Query Xml Request
	/// </summary>
	[DataContract]
	public class ExecuteMultipleDataQueryXmlRequest
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExecuteMultipleDataQueryXmlRequest()
		{
			DataQueryCollection = new StringTextDictionary();
		}

		/// <summary>
		/// Data Query Collections
		/// </summary>
		[DataMember]
		public StringTextDictionary DataQueryCollection { get; set; }

		/// <summary>
		/// Turns each named XML query into a DataQuery under the same key. The target dictionary
		/// ignores case, so two keys that differ only in case make Add throw part-way through the
		/// loop.
		/// </summary>
		internal ExecuteMultipleDataQueryRequest ToExecuteMultipleDataQueryRequest()
		{
			var request = new ExecuteMultipleDataQueryRequest();

			foreach (var pair in DataQueryCollection)
			{
				var query = DataQuery.Deserialize(pair.Value);
				// Every query that arrives as XML gets name validation switched on and
				// impersonation switched off, whatever the XML itself says.
				query.ValidateNames = true;
				query.Impersonate = false;
				request.DataQueryCollection.Add(pair.Key, query);
			}

			return request;
		}
	}

	/// <summary>
	/// Execute Multiple Data Query Request
	/// </summary>
	[DataContract]
	public class ExecuteMultipleDataQueryRequest
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExecuteMultipleDataQueryRequest()
		{
			// Query keys are compared ignoring case, so "Cases" and "cases" count as the same
			// entry.
			this.DataQueryCollection = new Dictionary<string, DataQuery>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Data Query Collections
		/// </summary>
		[DataMember]
		public Dictionary<string, DataQuery> DataQueryCollection { get; set; }
	}
}
