namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Returned by a letter-merge pre plugin; it can replace the template lists or stop the merge
    /// with a message.
    /// </summary>
    public class MailMergePrePluginResponse
    {
        // Required
        public MailMergePrePluginResponse()
        {
            // Each property gets its own DropDownListOptions instance.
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
        /// Stop the MailMerge process, it'll be determined by the Output
        /// </summary>
        public bool StopProcess { get; set; }
        /// <summary>
        /// When the MailMerge process is stopped, this json will hold the message that will display to the user
        /// </summary>
        public string Message { get; set; }
    }
}
