/*
 * Carries a file download as a WCF message contract, with the file metadata and error details sent
 * as mandatory headers and the file content sent as the streamed body. ToFileResponse copies these
 * into a RetrieveFileResponse, either passing on the stream or reading it into a byte array.
 * Dispose closes the body stream unless LeaveStreamOpen is set, and it takes effect only once per
 * instance.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;
using System;
using System.IO;
using System.ServiceModel;
using FaultException = LorvoVia.Foundation.Exceptions.FaultException;

namespace TorroVo.Sdk.ServiceResponse
{
	[MessageContract]
	public class RetrieveFileStreamResponse : IDisposable
	{
		private bool IsDisposed = false;

		#region Message Headers

		[MessageHeader(MustUnderstand = true)]
		public FileMetadata Metadata { get; set; }

		[MessageHeader(MustUnderstand = true)]
		public bool HasErrors { get; set; }

		[MessageHeader(MustUnderstand = true)]
		public string Error { get; set; }

		[MessageHeader(MustUnderstand = true)]
		public string ErrorCode { get; set; }

		[MessageHeader(MustUnderstand = true)]
		public bool UnauthorisedAccess { get; set; }

		#endregion

		#region Message Body

		[MessageBodyMember(Order = 1)]
		public Stream DataStream { get; set; }

		#endregion

		#region Optional Members
		/// <summary>
		/// This property has no message attribute, so it is not part of the message and only
		/// controls whether Dispose closes DataStream.
		/// </summary>
		public bool LeaveStreamOpen { get; set; }
		#endregion

		public RetrieveFileResponse ToFileResponse(bool returnDataStream)
		{
			// With no metadata, only the error fields are copied, and DataStream is neither read
			// nor passed on.
			if (Metadata == null)
			{
				return new RetrieveFileResponse
				{
					HasErrors = this.HasErrors,
					UnauthorisedAccess = this.UnauthorisedAccess,
					Exception = HasErrors ? new FaultException(Error, ErrorCode) : null
				};
			}

			var result = new RetrieveFileResponse
			{
				HasErrors = this.HasErrors,
				Exception = HasErrors ? new FaultException(Error, ErrorCode) : null,
				UnauthorisedAccess = this.UnauthorisedAccess,
				Id = Metadata.Id,
				BusinessObjectFieldName = Metadata.BusinessObjectFieldName,
				BusinessObjectRecordId = Metadata.BusinessObjectRecordId,
				BusinessObjectTableName = Metadata.BusinessObjectTableName,
				Extension = Metadata.Extension,
				FileSize = Metadata.FileSize,
				FileType = Metadata.FileType,
				Name = Metadata.Name
			};

			// With true, the result gets the same Stream instance, so disposing this object
			// afterwards closes it unless LeaveStreamOpen is true. With false, the whole stream is
			// read into Data.
			if (returnDataStream)
				result.DataStream = this.DataStream;
			else
				result.Data = FileHelper.ServiceStreamToByteArray(this.DataStream);

			return result;
		}

		#region Disposable Methods
		// Implement IDisposable. 
		public void Dispose()
		{
			Dispose(true);
			// Suppress finalization.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (IsDisposed)
				return;

			// The finalizer passes false, so the stream is closed only through an explicit Dispose
			// call.
			if (disposing)
			{
				// only close the datastream when disposing explicitly and the stream is not to be left open
				if (DataStream != null && !LeaveStreamOpen)
				{
					DataStream.Close();
					DataStream = null;
				}
			}

			// Note disposing has been done.
			IsDisposed = true;
		}

		~RetrieveFileStreamResponse()
		{
			Dispose(false);
		}
		#endregion
	}
}
