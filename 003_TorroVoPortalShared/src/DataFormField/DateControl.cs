using System.Text;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Extensions;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a Date.
	/// </summary>
	public static class DateControl
	{
		/// <summary>
		/// Method that generate the html of Date from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			// DateValue goes into the value attribute as it stands, and display-format comes from
			// the form setting, so both must use formats the picker accepts.
			htmlbuilder.AppendLine("<mosaic-datetime-picker class=\"date-control\" id=\"" + field.Name + "\"" + field.AppendRequired + field.AppendReadonly + field.AppendTooltip + field.AppendHidden + " display-format=\"" + formSetting.DateFormat + "\" date manual prepend icon=\"calendar\" value=\"" + field.DateValue + "\" name=\"" + field.Name + "\" block label=\"" + System.Net.WebUtility.HtmlEncode(field.Label) + "\">");
			htmlbuilder.AppendLine("</mosaic-datetime-picker>");

			return htmlbuilder.ToString();
		}
	}
}
