/*
 * A data contract type that serializes without any member values.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsiteTwoFactorAuthenticationInfo
    {
    }
}
