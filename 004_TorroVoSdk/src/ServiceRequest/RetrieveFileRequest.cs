using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Retrieve File Request
	/// </summary>
	[DataContract]
	public class RetrieveFileRequest : IRetrieveFileRequest
	{
		/// <summary>
		/// File Id
		/// </summary>
		[DataMember]
		public Guid? FileId { get; set; }

		/// <summary>
		/// Record Id
		/// </summary>
		[DataMember]
		public Guid? RecordId { get; set; }

		/// <summary>
		/// System Name of the Business Object
		/// </summary>
		[DataMember]
		public string BusinessObjectName { get; set; }

		/// <summary>
		/// System Name of the File Field
		/// </summary>
		[DataMember]
		public string FileFieldName { get; set; }

		/// <summary>
		/// File Type
		/// </summary>
		[DataMember]
		public FileType FileType { get; set; }

		/// <summary>
		/// Image Size Type
		/// </summary>
		[DataMember]
		public ImageSizeType ImageSizeType { get; set; }

		/// <summary>
		/// Disables the over-the-wire View Audit Log
		/// </summary>
		[IgnoreDataMember]
		public bool DisableViewAudit { get; set; }

		/// <summary>
		/// Indicates whether to Impersonate the logged-in User
		/// </summary>
		[IgnoreDataMember]
		public bool Impersonate { get; set; }

		/// <summary>
		/// Flag indicates whether to return Data Stream.
		/// </summary>
		[IgnoreDataMember]
		public bool ReturnDataStream { get; set; }
	}
}
