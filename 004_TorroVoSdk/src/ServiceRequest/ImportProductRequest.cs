/*
 * Serializable request carrying a file name, its raw bytes and four boolean flags, all sent as
 * data members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class ImportProductRequest
	{
		[DataMember]
		public string FileName { get; set; }

		/// <summary>
		/// The whole file travels inline as a byte array in the serialized message.
		/// </summary>
		[DataMember]
		public byte[] Data { get; set; }
		[DataMember]
		public bool WillBeSmokeTested { get; set; }
		[DataMember]
		public bool DatabaseBackupTaken { get; set; }
		[DataMember]
		public bool IsDownTimeScheduled { get; set; }
		[DataMember]
		public bool IsTested { get; set; }
	}
}
