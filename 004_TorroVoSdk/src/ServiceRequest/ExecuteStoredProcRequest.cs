/*
 * Serializable request naming a stored procedure, with a name-to-value parameter dictionary and an
 * integer timeout.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class ExecuteStoredProcRequest
	{
		[DataMember]
		public string ProcName { get; set; }
		[DataMember]
		public Dictionary<string, object> Parameters { get; set; }
		[DataMember]
		public int QueryExectionTimeout { get; set; }

		public void AddParameter(string name, object value)
		{
			if (Parameters == null)
			{
				Parameters = new Dictionary<string, object>();
			}
			if (!Parameters.ContainsKey(name))
			{
				Parameters.Add(name, value);
			}
		}
	}
}
