using ZenreTix.WordAddin.Entities;
using TorroVo.Sdk.Contracts;
using TorroVo.Sdk.SystemEntities.WordAddin;
using System;
using System.Collections.Generic;

namespace ZenreTix.WordAddin.Managers
{
    /// <summary>
    /// The merge fields a mail merge template offers: retrieves the field groups of the template's
    /// business object from the business metadata service with the signed-in token, and gives each
    /// group's merge field
    /// 
    /// </summary>
    internal class TemplateFieldManager
    {
        private readonly string _token;
        private readonly string _serviceUrl;

        /// <summary>
        /// The field groups by business object id; templates that merge from the same business
        /// object share one retrieval
        /// 
        /// </summary>
        private readonly LocalCollection<List<MailMergeFieldGroup>> _fieldGroups;

        public TemplateFieldManager(string token, string serviceUrl)
        {
            _token = token;
            _serviceUrl = serviceUrl;
            _fieldGroups = LocalCollection<List<MailMergeFieldGroup>>.WithRetrieveRecordsFunc(RetrieveFieldGroups);
        }

        /// <summary>
        /// The field groups of a business object: its own (the primary entity) and those of the
        /// records it refers to (related entities); list controls show their DisplayName
        /// 
        /// </summary>
        public List<MailMergeFieldGroup> GetFieldGroups(Guid businessObjectId)
        {
            return _fieldGroups[businessObjectId];
        }

        /// <summary>
        /// The merge fields of a group as list items: Name is the text shown, Value the merge field's
        /// name. A group holds one field, GroupNameForField, the group's key or lookup field on the
        /// template's business object, e.g. "Client.ClientId" or "Client.KeyWorkerId"
        /// 
        /// </summary>
        public static List<NameValuePair> GetFields(MailMergeFieldGroup fieldGroup)
        {
            return new List<NameValuePair> { new NameValuePair { Name = fieldGroup.DisplayName, Id = fieldGroup.BusinessObjectId, Value = fieldGroup.GroupNameForField } };
        }

        private List<MailMergeFieldGroup> RetrieveFieldGroups(Guid businessObjectId)
        {
            return ServiceChannel.RetrieveMultiple<IBusinessMetadataService, MailMergeFieldGroup>(_serviceUrl, "BusinessMetadataService.svc", service => service.RetrieveMailMergeFields(businessObjectId, _token));
        }
    }
}
