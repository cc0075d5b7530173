/*
 * Builds a Yes/No radio group for a form field. The field's required, readonly, tooltip and hidden
 * fragments are appended to the opening tag.
 */
using TorroVo.Portal.Shared.Entities;
using System.Net;
using System.Text;

namespace TorroVo.Portal.Shared.DataFormField
{
    public static class BooleanControl
    {
        public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
        {
            StringBuilder sb = new StringBuilder();
            // The group value is the HTML-encoded text of BooleanValue. Both id and name take the
            // field name.
            sb.AppendLine($"<mosaic-radio-group block class=\"boolean-control\" id=\"{field.Name}\"{field.AppendRequired}{field.AppendReadonly}{field.AppendTooltip}{field.AppendHidden} value=\"{WebUtility.HtmlEncode($"{field.BooleanValue}")}\" name=\"{field.Name}\" label=\"{WebUtility.HtmlEncode($"{field.Label}")}\">");
            // The options are fixed: Yes comes first with value "1", then No with value "0".
            sb.AppendLine($"<mosaic-radio color=\"success\" label=\"Yes\" value=\"1\"></mosaic-radio>");
            sb.AppendLine($"<mosaic-radio color=\"light\" label=\"No\" value=\"0\"></mosaic-radio>");
            sb.AppendLine($"</mosaic-radio-group>");
            return sb.ToString();
        }
    }
}
