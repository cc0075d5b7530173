using TorroVo.Sdk.Query;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Retrieve Record By Query Request
	/// </summary>
	[DataContract]
	public class RetrieveRecordByQueryRequest
	{
		/// <summary>
		/// Retrieve Record By Query Request
		/// </summary>
		public RetrieveRecordByQueryRequest() {}

        /// <summary>
        /// Data Query
        /// </summary>
        [DataMember]
		public DataQuery Query { get; set; }

		/// <summary>
		/// Flag to indicate whether to Retrieve Pinned Flag
		/// </summary>
		[DataMember]
		public bool RetrievePinnedFlag { get; set; }

		/// <summary>
		/// Indicate if this is for FirstView
		/// </summary>
		[DataMember]
		public bool FirstView { get; set; }
	}
}
