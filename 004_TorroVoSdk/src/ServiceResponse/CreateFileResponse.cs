/*
 * Returns the id and file name of a created file.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class CreateFileResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Internal and not a data member, so the bytes are left out of the serialized contract.
        /// </summary>
        internal byte[] Data { get; set; }
    }
}
