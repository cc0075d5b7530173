using System.Text;
using TorroVo.Portal.Shared.Entities;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a Money.
	/// </summary>
	public static class MoneyControl
	{
		/// <summary>
		/// Method that generate the html of Money from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			// This is the same as the decimal control with the currency symbol added as a prefix.
			// Empty bounds fall back to the full decimal range, and an empty precision falls back
			// to 2.
			htmlbuilder.AppendLine($"<mosaic-number-input class=\"decimal-control\" id=\"{field.Name}\"{field.AppendRequired}{field.AppendReadonly}{field.AppendTooltip}{field.AppendHidden} prepend=\"{formSetting.CurrencySymbol}\" min=\"{field.DecimalMinValue ?? decimal.MinValue}\" max=\"{field.DecimalMaxValue ?? decimal.MaxValue}\" value=\"{field.DecimalValue}\" name=\"{field.Name}\" block label=\"{System.Net.WebUtility.HtmlEncode(field.Label)}\" precision=\"{field.Precision ?? 2}\">");
			htmlbuilder.AppendLine("</mosaic-number-input>");

			return htmlbuilder.ToString();
		}
	}
}
