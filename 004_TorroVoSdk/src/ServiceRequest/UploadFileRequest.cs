using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using System;
using System.IO;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Upload File Stream Request
	/// </summary>
	[DataContract]
	public class UploadFileStreamRequestContract : IUploadFileRequest
	{
        /// <summary>
        /// File Id
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

		/// <summary>
		/// File Name
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// File Content Extension
		/// </summary>
		[DataMember]
		public string Extension { get; set; }

		/// <summary>
		/// File Size
		/// </summary>
		[DataMember]
		public int? FileSize { get; set; }

		/// <summary>
		/// Record Id
		/// </summary>
		[DataMember]
		public Guid? BusinessObjectRecordId { get; set; }

		/// <summary>
		/// System Name of the Business Object
		/// </summary>
		[DataMember]
		public string BusinessObjectTableName { get; set; }

		/// <summary>
		/// System Name of File Column
		/// </summary>
		[DataMember]
		public string BusinessObjectFieldName { get; set; }

		/// <summary>
		/// File Type
		/// </summary>
		[DataMember]
		public FileType FileType { get; set; }

        /// <summary>
        /// Target Namespace Access Token
        /// </summary>
        [DataMember]
		public string AccessToken { get; set; }

		/// <summary>
		/// Indicates whether operation is Create or Update
		/// </summary>
		[DataMember]
		public bool CreateMode { get; set; }

		/// <summary>
		/// Disable Audit
		/// </summary>
		public bool DisableAudit { get; set; }

		/// <summary>
		/// Exclude Extension Checks
		/// </summary>
		public bool ExcludeExtensionChecks { get; set; }

		/// <summary>
		/// Indicates whether to Impersonate the logged-in User
		/// </summary>
		public bool Impersonate { get; set; }
	}

	/// <summary>
	/// Upload File Request
	/// </summary>
	[DataContract]
	public class UploadFileRequest : IUploadFileRequest
	{
        /// <summary>
        /// File Id
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

		/// <summary>
		/// File Name
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// File Content Extension
		/// </summary>
		[DataMember]
		public string Extension { get; set; }

		/// <summary>
		/// File Size
		/// </summary>
		[DataMember]
		public int? FileSize { get; set; }

		/// <summary>
		/// Record Id
		/// </summary>
		[DataMember]
		public Guid? BusinessObjectRecordId { get; set; }

		/// <summary>
		/// System Name of the Business Object
		/// </summary>
		[DataMember]
		public string BusinessObjectTableName { get; set; }

		/// <summary>
		/// System Name of File Column
		/// </summary>
		[DataMember]
		public string BusinessObjectFieldName { get; set; }

		/// <summary>
		/// File Type
		/// </summary>
		[DataMember]
		public FileType FileType { get; set; }

		/// <summary>
		/// Content
		/// </summary>
		[DataMember]
		public byte[] Data { get; set; }

		/// <summary>
		/// Data Stream
		/// </summary>
		public Stream DataStream { get; set; }

		/// <summary>
		/// Use Data Stream
		/// </summary>
		public bool UseDataStream { get; set; }

		/// <summary>
		/// Disable Audit
		/// </summary>
		public bool DisableAudit { get; set; }

		/// <summary>
		/// Exclude Extension Checks
		/// </summary>
		public bool ExcludeExtensionChecks { get; set; }

		/// <summary>
		/// Indicates whether to Impersonate the logged-in User
		/// </summary>
		public bool Impersonate { get; set; }
		/// <summary>
		/// Builds the stream-message form of this request, copying every field except AccessToken
		/// and CreateMode, which stay at their defaults on the new contract. DisableAudit,
		/// ExcludeExtensionChecks and Impersonate are carried across even though the contract does
		/// not mark them as data members, so they travel only in-process and not over the wire.
		/// </summary>
		internal UploadFileStreamRequest ToUploadFileStreamRequest()
		{
			// When UseDataStream is true the caller's DataStream is passed through as is and Data
			// is ignored. Otherwise the byte array is wrapped in a memory stream, so exactly one
			// of the two sources ends up in the message.
			return new UploadFileStreamRequest
			{
				UploadRequest = new UploadFileStreamRequestContract
				{
					BusinessObjectRecordId = this.BusinessObjectRecordId,
					BusinessObjectTableName = this.BusinessObjectTableName,
					BusinessObjectFieldName = this.BusinessObjectFieldName,
					FileSize = this.FileSize,
					Extension = this.Extension,
					Name = this.Name,
					FileType = this.FileType,
                    Id = this.Id,
                    DisableAudit = DisableAudit,
					ExcludeExtensionChecks = ExcludeExtensionChecks,
					Impersonate = Impersonate
				},
				DataStream = this.UseDataStream ? this.DataStream : FileHelper.ByteArrayToMemoryStream(this.Data)
			};
		}
	}
}
