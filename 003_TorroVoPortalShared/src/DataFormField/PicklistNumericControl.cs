using System.Net;
using System.Text;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Extensions;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a Picklist Numeric.
	/// </summary>
	public static class PicklistNumericControl
	{
		/// <summary>
		/// Method that generate the html of Picklist from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			htmlbuilder.AppendLine("<mosaic-select-input class=\"picklist-control\" id=\"" + field.Name + "\"" + field.AppendRequired + field.AppendReadonly + field.AppendTooltip + field.AppendHidden + " name=\"" + field.Name + "\" block label=\"" + WebUtility.HtmlEncode(field.Label) + "\" placeholder=\"--- Please Select ---\">");
			bool valueFound = false;
			// An option is selected when the text form of PicklistValue equals its Id. Only one
			// option is expected to match.
			foreach (var option in field.PicklistValues)
			{
				if (field.PicklistValue.HasValue)
				{
					if (field.PicklistValue.Value.ToString() == option.Id)
					{
						htmlbuilder.AppendLine("<option value=\"" + WebUtility.HtmlEncode(option.Id) + "\" selected>" + WebUtility.HtmlEncode(option.Text) + "</option>");
						valueFound = true;
						continue;
					}
				}
				htmlbuilder.AppendLine("<option value=\"" + WebUtility.HtmlEncode(option.Id) + "\">" + WebUtility.HtmlEncode(option.Text) + "</option>");
			}
			// The fallback option is added only when PicklistValue is greater than zero and
			// StringValue is not empty. This means a value of 0 or a negative value is never added
			// as a fallback.
			if (!valueFound)
			{
				// Add the value to the control - if it's not blank.
				if (field.PicklistValue.GetValueOrDefault() > 0 && field.StringValue.IsNotEmpty())
				{
					htmlbuilder.AppendLine(string.Format("<option value=\"{0}\" selected>{1}</option>", field.PicklistValue, WebUtility.HtmlEncode(field.StringValue)));
				}
			}
			htmlbuilder.AppendLine("</mosaic-select-input>");

			return htmlbuilder.ToString();
		}
	}
}
