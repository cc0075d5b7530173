/*
 * Form-wide display settings, the type each field's GetHtml takes: display mode, currency symbol,
 * date and time formats, and the twelve-hour flag.
 */
using TorroVo.Portal.Shared.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataFormSetting
    {
        [DataMember(EmitDefaultValue = false)]
        public PortalFormDisplayMode DisplayMode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CurrencySymbol { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DateFormat { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string TimeFormat { get; set; }

        /// <summary>
        /// The default, false, means 24-hour, and AppendTimeFormat then emits its attribute.
        /// Because false is not written, a setting serialized without this member reads back as
        /// 24-hour.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool TwelveHourFormat { get; set; }

        /// <summary>
        /// Emits " time-24hr" when TwelveHourFormat is false, and nothing otherwise.
        /// </summary>
        public string AppendTimeFormat => !this.TwelveHourFormat ? " time-24hr" : string.Empty;
    }
}
