using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Retrieve File Stream Request Contract
	/// </summary>
	[DataContract]
	public class RetrieveFileStreamRequestContract : IRetrieveFileRequest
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
        /// Target Namespace Access Token
        /// </summary>
        [DataMember]
		public string AccessToken { get; set; }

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
	}

	/// <summary>
	/// Retrieve File Stream Message Request
	/// </summary>
	[MessageContract]
	public class RetrieveFileStreamRequest
	{
		/// <summary>
		/// Retrieve Request
		/// </summary>
		[MessageHeader(MustUnderstand = true)]
		public RetrieveFileStreamRequestContract RetrieveRequest { get; set; }
	}
}
