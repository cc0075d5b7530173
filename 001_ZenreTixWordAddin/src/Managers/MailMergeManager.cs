using TorroVo.Sdk.Contracts;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities.WordAddIn;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Services;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace ZenreTix.WordAddin.Managers
{
    /// <summary>
    /// Retrieves the mail merge templates from the forms-engine service with the signed-in token
    /// 
    /// </summary>
    internal class MailMergeManager
    {
        private readonly string _token;
        private readonly string _serviceUrl;

        public MailMergeManager(string token, string serviceUrl)
        {
            _token = token;
            _serviceUrl = serviceUrl;
        }

        /// <summary>
        /// The mail merge templates of the signed-in user as list items: Name is the template's
        /// name, Id the id of the business object it merges from. A null user id lets the server
        /// take the user from the token
        /// 
        /// </summary>
        public List<NameValuePair> GetTemplates()
        {
            var channel = ServiceChannel.Create<IFormsEngineService>(_serviceUrl, "FormsEngineService.svc");
            RetrieveMultipleResponse<MailMergeTemplate> response;
            try
            {
                response = channel.RetrieveWordAddInMailMerge(null, _token);
                ChannelHelper.CloseChannel((ICommunicationObject)channel);
            }
            catch
            {
                ChannelHelper.AbortChannel((ICommunicationObject)channel);
                throw;
            }
            // A response with errors (e.g. an expired token) is raised with the server's message.
            if (response.HasErrors)
            {
                throw new TorroVoException(response.Error);
            }
            return (response.BusinessDataCollection ?? new List<MailMergeTemplate>()).Select(t => new NameValuePair { Name = t.Name, Id = t.BusinessObjectId }).ToList();
        }
    }
}
