/*
 * Holds an error in a form that can be serialized and sent over a service call, because it is a
 * plain object and not an Exception. ToTorroVoException turns it back into a throwable
 * TorroVoException. ToApiErrorResponse turns it into a BaseApiResponse for API callers. Only the
 * DataMember properties cross the wire, so nothing else about the original error survives the
 * trip.
 */
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using System;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.SystemEntities;

namespace LorvoVia.Foundation.Exceptions
{
    /// <summary>
    /// Data-contract counterpart of TorroVoException for passing errors over service calls. It
    /// is a plain object and not an Exception.
    /// </summary>
    [DataContract]
    [Serializable]
    public class FaultException
    {
        public FaultException()
        {

        }

        /// <summary>
        /// Defaults the category to Error when the caller gives only a message and an error code.
        /// </summary>
        public FaultException(string message, string errorCode) : this(message, errorCode, ExceptionCategory.Error)
        {
        }

        public FaultException(string message, string errorCode, ExceptionCategory category)
        {
            this.Message = message;
            this.Category = category;
            this.ErrorCode = errorCode;
        }

        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Source { get; set; }
        [DataMember]
        public ExceptionCategory Category { get; set; }
        [DataMember]
        public string ErrorCode { get; set; }
        [DataMember]
        public string InnerExceptionMessage { get; set; }
        [DataMember]
        public bool? InvalidAccessToken { get; set; }
        
        public TorroVoException ToTorroVoException()
        {
            // With no inner message, the rebuilt exception has no InnerException at all, not an
            // empty one.
            if (InnerExceptionMessage.IsEmpty())
            {
                return new TorroVoException(ErrorCode, Message, Source, Category)
                {
                    InvalidAccessToken = InvalidAccessToken
                };
            }

            // The original inner exception cannot be restored, so a plain Exception carrying only
            // its message stands in; severity is always Normal because the fault has no severity
            // field.
            return new TorroVoException(ErrorCode, Message, Source, Category, ExceptionSeverity.Normal,
                new Exception(InnerExceptionMessage)) { InvalidAccessToken = InvalidAccessToken };
        }

        /// <summary>
        /// Copies InvalidAccessToken into the response, which lets API clients see a rejected
        /// token; Source and Category are not passed on.
        /// </summary>
        public BaseApiResponse ToApiErrorResponse()
        {
            var response = new BaseApiResponse
            {
                Error = Message,
                ErrorCode = ErrorCode,
                InvalidAccessToken = InvalidAccessToken
            };
            return response;
        }
    }
}
