using TorroVo.Sdk.Contracts;
using TorroVo.Sdk.SystemEntities.WordAddIn;
using System.Collections.Generic;
using System.Linq;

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
            return ServiceChannel.RetrieveMultiple<IFormsEngineService, MailMergeTemplate>(_serviceUrl, "FormsEngineService.svc", service => service.RetrieveWordAddInMailMerge(null, _token)).Select(t => new NameValuePair { Name = t.Name, Id = t.BusinessObjectId }).ToList();
        }
    }
}
