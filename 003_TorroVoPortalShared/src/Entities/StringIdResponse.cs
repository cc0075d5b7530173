/*
 * Response contract that returns a single identifier as a string.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class StringIdResponse
    {
        [DataMember]
        public string Id { get; set; }
    }
}
