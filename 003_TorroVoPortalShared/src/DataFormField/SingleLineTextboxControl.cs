using System.Text;
using TorroVo.Portal.Shared.Entities;
using System.Net;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a SingleLineTextbox.
	/// </summary>
	public static class SingleLineTextboxControl
	{
		/// <summary>
		/// Method that generate the html of Singleline from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			// Only StringValue and Label are encoded. A missing MaxLength is rendered as maxlength="0".
			var value = string.IsNullOrEmpty(field.StringValue) ? string.Empty : WebUtility.HtmlEncode(field.StringValue);
			StringBuilder htmlbuilder = new StringBuilder();

			htmlbuilder.AppendLine($"<mosaic-text-input class=\"singleline-control\" id=\"{field.Name}\"{field.AppendRequired}{field.AppendReadonly}{field.AppendTooltip}{field.AppendHidden} maxlength=\"{field.MaxLength ?? 0}\" value=\"{value}\" name=\"{field.Name}\" block label=\"{WebUtility.HtmlEncode(field.Label)}\">");
			htmlbuilder.AppendLine("</mosaic-text-input>");

			return htmlbuilder.ToString();
		}
	}
}
