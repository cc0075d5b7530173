using System.Text;
using TorroVo.Portal.Shared.Entities;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a DateTime.
	/// </summary>
	public static class DateTimeControl
	{
		/// <summary>
		/// Method that generate the html of a DateTime from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			// The display format is the date format and the time format joined by one space. For
			// example, "dd/MM/yyyy" and "HH:mm" give "dd/MM/yyyy HH:mm". AppendTimeFormat adds its
			// attributes straight after the closing quote.
			htmlbuilder.AppendLine("<mosaic-datetime-picker class=\"datetime-control\" id=\"" + field.Name + "\"" + field.AppendRequired + field.AppendReadonly + field.AppendTooltip + field.AppendHidden + " display-format=\"" + formSetting.DateFormat + " " + formSetting.TimeFormat + "\"" + formSetting.AppendTimeFormat + " manual prepend icon=\"calendar\" value=\"" + field.DateTimeValue + "\" name=\"" + field.Name + "\" block label=\"" + System.Net.WebUtility.HtmlEncode(field.Label) + "\">");
			htmlbuilder.AppendLine("</mosaic-datetime-picker>");

			return htmlbuilder.ToString();
		}
	}
}
