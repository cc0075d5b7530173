using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Returned by a letter-merge load plugin to supply template lists and windowless printing
    /// choices.
    /// </summary>
    public class MailMergeLoadPluginResponse
    {
        // Required
        public MailMergeLoadPluginResponse()
        {
            // Each property starts with its own DropDownListOptions instance, so changes made
            // through one do not show through the other.
            PersonalTemplatesOptions = new DropDownListOptions();
            OrganizationTemplatesOptions = new DropDownListOptions();
        }
        /// <summary>
        /// TemplateList
        /// Text = Template Name and Value = Template Id
        /// </summary>
        public DropDownListOptions PersonalTemplatesOptions { get; set; }
        /// <summary>
        /// Organizational TemplateList
        /// Text = Template Name and Value = Template Id
        /// </summary>
        public DropDownListOptions OrganizationTemplatesOptions { get; set; }
        /// <summary>
        /// Indicates whether or not to reload the Personal and Orgainzational Templates
        /// </summary>
        public bool LoadTemplates { get; set; }
        /// <summary>
        /// Print file ids that should be loaded in the hidden iframe and printed
        /// </summary>
        public List<Guid> WindowlessIds { get; set; }
        /// <summary>
        /// Override Default Print settings
        /// </summary>
        public bool? Windowless { get; set; }
    }
}
