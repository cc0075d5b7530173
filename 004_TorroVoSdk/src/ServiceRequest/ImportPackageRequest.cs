/*
 * Serializable import request in which only the file id, process id and upgrade flag are data
 * members.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class ImportPackageRequest
	{
		[DataMember]
		public Guid FileId { get; set; }
		[DataMember]
		public Guid ProcessId { get; set; }
		[DataMember]
		public bool UpgradeMode { get; set; }

		/// <summary>
		/// Not marked DataMember, so Data and PackageName are left out under the data contract.
		/// </summary>
		public byte[] Data { get; set; }
		public string PackageName { get; set; }
	}
}
