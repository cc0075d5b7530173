/*
 * Converts upload results between the data contract response and a message contract that carries
 * every field as a header. Going to headers flattens the exception into Error and ErrorCode, and
 * coming back rebuilds a fault from them.
 */
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class UploadFileResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid? Id { get; set; }
        
        /// <summary>
        /// Flattens the response into header fields for a streamed upload. With no Exception, Error
        /// is "" rather than null, and ErrorCode is null.
        /// </summary>
        public UploadFileStreamResponse ToUploadFileStreamResponse()
        {
            return new UploadFileStreamResponse()
            {
                Id = Id,
                HasErrors = HasErrors,
                Error = Exception != null ? Exception.Message : "",
                ErrorCode = Exception?.ErrorCode,
                UnauthorisedAccess = UnauthorisedAccess
            };
        }
    }

    /// <summary>
    /// Each header is marked MustUnderstand, so a receiver that does not recognise one must reject
    /// the message.
    /// </summary>
    [MessageContract]
    public class UploadFileStreamResponse
    {
        [MessageHeader(MustUnderstand = true)]
        public Guid? Id { get; set; }
        [MessageHeader(MustUnderstand = true)]
        public bool HasErrors { get; set; }
        [MessageHeader(MustUnderstand = true)]
        public string Error { get; set; }
        [MessageHeader(MustUnderstand = true)]
        public string ErrorCode { get; set; }
        [MessageHeader(MustUnderstand = true)]
        public bool UnauthorisedAccess { get; set; }

        public UploadFileResponse ToUploadFileResponse()
        {
            // Initializer order matters. HasErrors is copied first. A non-empty Error then
            // installs a fault whose setter forces HasErrors to true, and a true
            // UnauthorisedAccess finally replaces that fault with the generic unauthorized one.
            return new UploadFileResponse()
            {
                Id = Id,
                HasErrors = HasErrors,
                Exception = Error.IsEmpty() ? null : new LorvoVia.Foundation.Exceptions.FaultException(Error, ErrorCode),
                UnauthorisedAccess = UnauthorisedAccess,
            };
        }
    }
}
