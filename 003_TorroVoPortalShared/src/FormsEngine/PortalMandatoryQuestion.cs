/*
 * Names one mandatory question left unanswered, by its display text and identifier, so it can be
 * reported back after a submit.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalMandatoryQuestion
    {
        [DataMember(EmitDefaultValue = false)] public string Question { get; set; }
        [DataMember(EmitDefaultValue = false)] public string Identifier { get; set; }
    }
}
