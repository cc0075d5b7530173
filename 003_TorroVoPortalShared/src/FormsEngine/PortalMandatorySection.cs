/*
 * Groups unanswered mandatory questions under the section they belong to, giving the section's
 * display name, its identifier and the list of those questions.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalMandatorySection
    {
        [DataMember(EmitDefaultValue = false)] public string Section { get; set; }
        [DataMember(EmitDefaultValue = false)] public string SectionIdentifier { get; set; }
        [DataMember(EmitDefaultValue = false)] public List<PortalMandatoryQuestion> Questions { get; set; }
    }
}
