/*
 * A data contract with no data members, so it serializes empty.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Persistence.Entities
{
    [DataContract]
    public class PublishedOptionSetValue
    {
    }
}
