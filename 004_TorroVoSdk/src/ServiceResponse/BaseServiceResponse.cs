/*
 * Holds the error state that every service response shares and keeps its flags in step. Assigning
 * an exception fills Error and sets HasErrors, and setting Error alone also sets HasErrors.
 * Raising UnauthorisedAccess installs a generic unauthorized fault, which the internal SetNo
 * helpers then replace with a specific formatted message through SetError. The result can be
 * copied into the foundation's BaseApiResponse or serialized to JSON.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    [Serializable]
    public class BaseServiceResponse
    {
        private FaultException _exception;
        private string _error;
        private bool _UnauthorisedAccess = false;

        [DataMember]
        [XmlIgnore]
        public FaultException Exception
        {
            get { return _exception; }
            // A null value only clears the field; HasErrors and Error keep their earlier values,
            // so nulling Exception does not undo an error that was already reported.
            set
            {
                _exception = value;
                if (value != null)
                {
                    HasErrors = true;
                    Error = value.Message;
                }
            }
        }

        [DataMember]
        [XmlIgnore]
        public string Error
        {
            get { return _error; }
            // Any non-null Error, even an empty string, marks the response as failed. Setting null
            // leaves HasErrors as it was.
            set
            {
                _error = value;
                if (value != null)
                {
                    HasErrors = true;
                }
            }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        public string ErrorCode
        {
            // Computed from Exception and not serialized. With no exception it reports the fixed
            // code UnknownError, even when only Error was set.
            get { return Exception == null ? "UnknownError" : Exception.ErrorCode; }
        }

        /// <summary>
        /// Has a plain setter, so it can also be set directly, as the streamed upload conversion
        /// does.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool HasErrors { get; set; }

        [DataMember]
        [XmlIgnore]
        public bool UnauthorisedAccess
        {
            get { return _UnauthorisedAccess; }
            // Setting false only clears the flag and keeps any exception already stored. Setting
            // true overwrites Exception, which in turn sets Error and HasErrors.
            set
            {
                _UnauthorisedAccess = value;
                if (value)
                {
                    this.Exception = new FaultException("Unauthorized Access. You have attempted to access an area that you are not authorized to view. If you have any questions, please contact the system administrator.", "UnauthorisedAccess");
                }
            }
        }


        /// <summary>
        /// The message comes from the foundation's system error table, formatted with args, and
        /// errorCode becomes the fault's ErrorCode.
        /// </summary>
        public void SetError(string errorCode, params object[] args)
        {
            this.Exception = new FaultException(LorvoVia.Foundation.Exceptions.SystemErrors.GetFormattedMessage(errorCode, args), errorCode);
        }

        /// <summary>
        /// Unlike ToBaseApiResponse, this leaves Success at its default. ErrorCode and
        /// InvalidAccessToken are null when no exception is stored.
        /// </summary>
        public LorvoVia.Foundation.SystemEntities.BaseApiResponse ToApiErrorResponse()
        {
            return new LorvoVia.Foundation.SystemEntities.BaseApiResponse()
            {
                Error = this.Error,
                UnauthorisedAccess = this.UnauthorisedAccess,
                ErrorCode = Exception?.ErrorCode,
                InvalidAccessToken = Exception?.InvalidAccessToken
            };
        }

        public LorvoVia.Foundation.SystemEntities.BaseApiResponse ToBaseApiResponse()
        {
            return new LorvoVia.Foundation.SystemEntities.BaseApiResponse()
            {
                Success = !this.HasErrors,
                Error = this.Error,
                UnauthorisedAccess = this.UnauthorisedAccess,
                ErrorCode = Exception?.ErrorCode,
                InvalidAccessToken = Exception?.InvalidAccessToken
            };
        }

        public string ToJson()
        {
            return LorvoVia.Foundation.Helpers.JsonSerializer.Serialize(this);
        }

        internal void SetNoCreateAccess(string businessObjectName)
        {
            // The flag is raised before SetError, so the generic unauthorized fault is replaced by
            // the NoCreateAccess message while UnauthorisedAccess stays true.
            UnauthorisedAccess = true;

            SetError("NoCreateAccess", businessObjectName);
        }

        internal void SetNoViewAccess(string businessObjectName)
        {
            UnauthorisedAccess = true;

            SetError("NoViewAccess", businessObjectName);
        }

        internal void SetNoEditAccess(string businessObjectName, Guid id)
        {
            UnauthorisedAccess = true;

            SetError("NoEditAccess", businessObjectName, id);
        }

        internal void SetNoShareAccess(string businessObjectName, Guid id)
        {
            UnauthorisedAccess = true;

            SetError("NoShareAccess", businessObjectName, id);
        }

        internal void SetNoDeleteAccess(string businessObjectName, Guid id)
        {
            UnauthorisedAccess = true;

            SetError("NoDeleteAccess", businessObjectName, id);
        }

        internal void SetRestrictedRecordAccess(string businessObjectName, Guid id)
        {

            UnauthorisedAccess = true;

            SetError("RestrictedRecordAccess", businessObjectName, id);
        }

        internal void SetNoAccessOnDataForm(string businessObjectName, string formName)
        {
            UnauthorisedAccess = true;

            SetError("NoAccessOnDataForm", businessObjectName, formName);
        }
    }
}
