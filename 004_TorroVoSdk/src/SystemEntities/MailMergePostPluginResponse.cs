/*
 * Defines an empty response type whose only member is a parameterless constructor.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class MailMergePostPluginResponse
    {
        public MailMergePostPluginResponse()
        {
        }
    }
}
