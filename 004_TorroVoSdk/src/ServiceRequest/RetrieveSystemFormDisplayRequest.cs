using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Retrieve System Form Display Request
	/// </summary>
	[DataContract]
	public class RetrieveSystemFormDisplayRequest
	{
		/// <summary>
		/// Area
		/// </summary>
		[DataMember]
		public ProductComponentType ComponentType { get; set; }

		/// <summary>
		/// Record Id
		/// </summary>
		[DataMember]
		public Guid? RecordId { get; set; }

		/// <summary>
		/// Parent Id
		/// </summary>
		[DataMember]
		public Guid? ParentId { get; set; }

		/// <summary>
		/// Parent Type Name
		/// </summary>
		[DataMember]
		public string ParentTypeName { get; set; }
	}
}
