using System.Text;
using TorroVo.Portal.Shared.Entities;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a Time.
	/// </summary>
	public static class TimeControl
	{
		/// <summary>
		/// Method that generate the html of Time from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			// The time comes from GetTimeValue. The display format uses only the time format, and
			// AppendTimeFormat adds its attributes after it.
			htmlbuilder.AppendLine("<mosaic-datetime-picker class=\"time-control\" id=\"" + field.Name + "\"" + field.AppendRequired + field.AppendReadonly + field.AppendTooltip + field.AppendHidden + " display-format=\"" + formSetting.TimeFormat + "\"" + formSetting.AppendTimeFormat + " time manual prepend icon=\"clock\" value=\"" + field.GetTimeValue + "\" name=\"" + field.Name + "\" block label=\"" + System.Net.WebUtility.HtmlEncode(field.Label) + "\">");
			htmlbuilder.AppendLine("</mosaic-datetime-picker>");

			return htmlbuilder.ToString();
		}
	}
}
