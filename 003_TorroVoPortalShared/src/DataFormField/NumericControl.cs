using System.Text;
using TorroVo.Portal.Shared.Entities;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a Numeric.
	/// </summary>
	public static class NumericControl
	{
		/// <summary>
		/// Method that generate the html of Numeric from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			// Empty bounds fall back to the full Int32 range. For example, a missing minimum gives
			// min="-2147483648".
			htmlbuilder.AppendLine($"<mosaic-number-input class=\"numeric-control\" id=\"{field.Name}\"{field.AppendRequired}{field.AppendReadonly}{field.AppendTooltip}{field.AppendHidden} min=\"{field.NumericMinValue ?? int.MinValue}\" max=\"{field.NumericMaxValue ?? int.MaxValue}\" value=\"{field.NumericValue}\" name=\"{field.Name}\" block label=\"{System.Net.WebUtility.HtmlEncode(field.Label)}\">");
			htmlbuilder.AppendLine("</mosaic-number-input>");

			return htmlbuilder.ToString();
		}
	}
}
