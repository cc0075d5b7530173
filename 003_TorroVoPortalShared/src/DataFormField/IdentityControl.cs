using System.Text;
using TorroVo.Portal.Shared.Entities;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays an Identity.
	/// </summary>
	public static class IdentityControl
	{
		/// <summary>
		/// Method that generate the html of Identity from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			// This input is always readonly and ignores AppendRequired and AppendReadonly. The
			// value comes from NumericValue.
			htmlbuilder.AppendLine("<mosaic-text-input id=\"" + field.Name + "\"" + field.AppendTooltip + field.AppendHidden + " readonly value=\"" + field.NumericValue + "\" name=\"" + field.Name + "\" block label=\"" + System.Net.WebUtility.HtmlEncode(field.Label) + "\">");
			htmlbuilder.AppendLine("</mosaic-text-input>");

			return htmlbuilder.ToString();
		}
	}
}
