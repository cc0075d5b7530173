using System.Net;
using System.Text;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.Extensions;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Control that displays a BusinessObject Reference.
	/// </summary>
	public static class BusinessObjectReferenceControl
	{
		/// <summary>
		/// Method that generate the html of Picklist from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			// Only the Picklist display is rendered here; any other lookup display, such as Lookup
			// or Unknown, yields an empty string, so the field produces no markup.
			if (field.LookupDisplay == PortalFormLookupDisplay.Picklist)
			{
				return RenderPicklist(field);
			}

			return string.Empty;
		}

		private static string RenderPicklist(PortalDataFormField field)
		{
			StringBuilder htmlbuilder = new StringBuilder();

			htmlbuilder.AppendLine("<mosaic-select-input class=\"lookup-control\" id=\"" + field.Name + "\"" + field.AppendRequired + field.AppendReadonly + field.AppendTooltip + field.AppendHidden + " name=\"" + field.Name + "\" block label=\"" + WebUtility.HtmlEncode(field.Label) + "\" placeholder=\"--- Please Select ---\">");
			bool valueFound = false;
			// An option is selected when its Id equals IdValue rendered with ToString, so the Ids
			// must use that exact text form for the match to succeed.
			foreach (var option in field.PicklistValues)
			{
				if (field.IdValue.HasValue)
				{
					if (field.IdValue.Value.ToString() == option.Id)
					{
						htmlbuilder.AppendLine("<option value=\"" + WebUtility.HtmlEncode(option.Id) + "\" selected>" + WebUtility.HtmlEncode(option.Text) + "</option>");
						valueFound = true;
						continue;
					}
				}
				htmlbuilder.AppendLine("<option value=\"" + WebUtility.HtmlEncode(option.Id) + "\">" + WebUtility.HtmlEncode(option.Text) + "</option>");
			}
			// When IdValue matches no listed option, a selected option is added from IdValue and
			// StringValue so the current reference still shows. If StringValue is empty, no option
			// is added and nothing is selected.
			if (!valueFound)
			{
				// Add the value to the control - if it's not blank.
				if (field.IdValue.HasValue && field.StringValue.IsNotEmpty())
				{
					htmlbuilder.AppendLine(string.Format("<option value=\"{0}\" selected>{1}</option>", field.IdValue, WebUtility.HtmlEncode(field.StringValue)));
				}
			}
			htmlbuilder.AppendLine("</mosaic-select-input>");

			return htmlbuilder.ToString();
		}
	}
}
