/*
 * Data contract naming a handler to run, with its input as a JSON string, a transactional flag and
 * the handler kind.
 */
using TorroVo.Portal.Shared.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ExecuteWebsiteHandlerRequest
    {
        [DataMember]
        public string Handler
        {
            get;
            set;
        }
        [DataMember]
        public string JsonData
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to false when the sender leaves it out.
        /// </summary>
        [DataMember]
        public bool Transactional
        {
            get;
            set;
        }
        [DataMember]
        public HandlerType HandlerType
        {
            get;
            set;
        }
    }
}
