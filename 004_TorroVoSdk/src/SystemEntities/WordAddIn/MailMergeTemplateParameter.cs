/*
 * Holds two strings, Name and DisplayName, with no behavior of its own.
 */
namespace TorroVo.Sdk.SystemEntities.WordAddIn
{
    public class MailMergeTemplateParameter
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }
}
