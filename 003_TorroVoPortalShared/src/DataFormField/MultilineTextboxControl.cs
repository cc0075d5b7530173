using System.Net;
using System.Text;
using TorroVo.Portal.Shared.Entities;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a MultilineTextbox.
	/// </summary>
	public static class MultilineTextboxControl
	{
		/// <summary>
		/// Method that generate the html of MultilineTextbox from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			var value = string.IsNullOrEmpty(field.StringValue) ? string.Empty : WebUtility.HtmlEncode(field.StringValue);
			StringBuilder htmlbuilder = new StringBuilder();

			// AppendRichTextFormat is added only to this control. The value is HTML-encoded, and a
			// missing MaxLength becomes maxlength="0".
			htmlbuilder.AppendLine($"<mosaic-textarea class=\"multiline-control\" id=\"{field.Name}\"{field.AppendRequired}{field.AppendReadonly}{field.AppendTooltip}{field.AppendHidden}{field.AppendRichTextFormat} maxlength=\"{field.MaxLength ?? 0}\" value=\"{value}\" name=\"{field.Name}\" block label=\"{WebUtility.HtmlEncode(field.Label)}\">");
			htmlbuilder.AppendLine("</mosaic-textarea>");

			return htmlbuilder.ToString();
		}
	}
}
