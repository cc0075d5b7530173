/*
 * Display settings passed to every question control: the currency symbol, the date and time
 * formats, the clock style and the culture name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalQuestionSetting
    {
        [DataMember(EmitDefaultValue = false)] public string CurrencySymbol { get; set; }

        [DataMember(EmitDefaultValue = false)] public string DateFormat { get; set; }
        [DataMember(EmitDefaultValue = false)] public string TimeFormat { get; set; }
        [DataMember(EmitDefaultValue = false)] public bool TwelveHourFormat { get; set; }
        [DataMember(EmitDefaultValue = false)] public string CurrentCulture { get; set; }

        /// <summary>
        /// Returns the time-24hr attribute fragment, with its leading space, only for 24-hour
        /// display. The date control appends it after its display format.
        /// </summary>
        public string AppendTimeFormat => TwelveHourFormat ? "" : " time-24hr";
    }
}
