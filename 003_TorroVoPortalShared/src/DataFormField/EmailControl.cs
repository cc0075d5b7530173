using System.Net;
using System.Text;
using TorroVo.Portal.Shared.Entities;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays an Email Address.
	/// </summary>
	public static class EmailControl
	{
		/// <summary>
		/// Method that generate the html of an Email from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			// Only the value and Label are HTML-encoded. Name goes into the attributes unencoded. A
			// missing MaxLength is rendered as maxlength="0".
			var value = string.IsNullOrEmpty(field.StringValue) ? string.Empty : WebUtility.HtmlEncode(field.StringValue);
			StringBuilder htmlbuilder = new StringBuilder();

			htmlbuilder.AppendLine($"<mosaic-email-input class=\"singleline-control\" id=\"{field.Name}\"{field.AppendRequired}{field.AppendReadonly}{field.AppendTooltip}{field.AppendHidden} prepend icon=\"email\" maxlength=\"{field.MaxLength ?? 0}\" value=\"{value}\" name=\"{field.Name}\" block label=\"{WebUtility.HtmlEncode(field.Label)}\">");
			htmlbuilder.AppendLine("</mosaic-email-input>");

			return htmlbuilder.ToString();
		}
	}
}
