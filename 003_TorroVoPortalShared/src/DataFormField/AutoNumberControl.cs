/*
 * Builds HTML for a read-only text input from a form field, taking its id, name, maximum length,
 * value and label from the field.
 */
using TorroVo.Portal.Shared.Entities;
using System.Collections.Generic;
using System.Net;
using System.Text;


namespace TorroVo.Portal.Shared.DataFormField
{
    public static class AutoNumberControl
    {
        public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
        {
            StringBuilder sb = new StringBuilder();


                // A null MaxLength is written as maxlength="0". The value and label are
                // HTML-encoded so quotes in them stay inside their attributes.
                sb.AppendLine($"<mosaic-text-input id=\"{field.Name}\"{field.AppendTooltip}{field.AppendHidden} readonly maxlength=\"{field.MaxLength.GetValueOrDefault(0)}\" value=\"{WebUtility.HtmlEncode($"{field.StringValue}")}\" name=\"{field.Name}\" block label=\"{WebUtility.HtmlEncode($"{field.Label}")}\">");
                sb.AppendLine($"</mosaic-text-input>");


                return sb.ToString();
            }
    }
}
