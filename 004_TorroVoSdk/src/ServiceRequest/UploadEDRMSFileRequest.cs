/*
 * Serializable upload request describing a file by name, extension, size, file Guid and owning
 * record and table, with its content as a Stream.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class UploadEDRMSFileRequest
	{
		[DataMember]
		public string FileName { get; set; }
		[DataMember]
		public string FileExtension { get; set; }
		/// <summary>
		/// An int, so a size above int.MaxValue bytes (about 2 GB) cannot be expressed.
		/// </summary>
		[DataMember]
		public int FileSize { get; set; }
		[DataMember]
		public Guid RecordId { get; set; }
		[DataMember]
		public Guid FileId { get; set; }
		[DataMember]
		public string BusinessObjectTableName { get; set; }
		[DataMember]
		public Stream DataStream { get; set; }
		[DataMember]
		public string ExternalSystemId { get; set; }
	}
}
