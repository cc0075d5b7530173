using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Lookup Filter
	/// </summary>
	[DataContract]
	public class LookupFilter
	{
		/// <summary>
		/// Lookup Filter
		/// </summary>
		public LookupFilter() { }

		/// <summary>
		/// Business Object Id To Filter
		/// </summary>
		[DataMember]
		public string Field { get; set; }

		/// <summary>
		/// Lookup <see cref="Enums.ReferenceObjectFilterField"/>.
		/// </summary>
		[DataMember]
		public string ReferenceObjectField { get; set; }

		/// <summary>
		/// Filter values for the Right Side. Needs to exist in left side for the Filter.
		/// </summary>
		[DataMember]
		public string Value { get; set; }
	}
}
