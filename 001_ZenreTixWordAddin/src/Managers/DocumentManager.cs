using ZenreTix.WordAddin.Entities;
using TorroVo.Sdk.Contracts;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities.WordAddIn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenreTix.WordAddin.Managers
{
    /// <summary>
    /// Retrieves the document templates, their sections and the sections' questions from the
    /// forms-engine service with the signed-in token
    /// 
    /// </summary>
    internal class DocumentManager
    {
        private readonly string _token;
        private readonly string _serviceUrl;

        /// <summary>
        /// The sections of each document and the questions of each section, by the parent's id;
        /// each is retrieved once, however often it is chosen
        /// 
        /// </summary>
        private readonly LocalCollection<List<DocumentSection>> _sections;
        private readonly LocalCollection<List<DocumentSectionQuestion>> _questions;

        public DocumentManager(string token, string serviceUrl)
        {
            _token = token;
            _serviceUrl = serviceUrl;
            _sections = LocalCollection<List<DocumentSection>>.WithRetrieveRecordsFunc(documentId => Retrieve(service => service.RetrieveWordAddInDocumentSections(documentId, _token)));
            _questions = LocalCollection<List<DocumentSectionQuestion>>.WithRetrieveRecordsFunc(sectionId => Retrieve(service => service.RetrieveWordAddInDocumentSectionQuestions(sectionId, _token)));
        }

        /// <summary>
        /// The documents as list items: Name is the document's name, Id its id
        /// 
        /// </summary>
        public List<NameValuePair> GetDocuments()
        {
            return Retrieve(service => service.RetrieveWordAddInDocuments(_token)).Select(d => new NameValuePair { Name = d.Name, Id = d.Id }).ToList();
        }

        /// <summary>
        /// The sections of a document as list items: Name is the section's name, Id its id, Value
        /// its identifier
        /// 
        /// </summary>
        public List<NameValuePair> GetSections(Guid documentId)
        {
            return _sections[documentId].Select(s => new NameValuePair { Name = s.Name, Id = s.Id, Value = s.Identifier }).ToList();
        }

        /// <summary>
        /// The questions of a section as list items: Name is the question's name, Value its field
        /// text, the section's and the question's identifiers, e.g. "PersonalDetails.FirstName"
        /// 
        /// </summary>
        /// <param name="section">
        /// The section's item, as GetSections gives it
        /// 
        /// </param>
        public List<NameValuePair> GetQuestionFields(NameValuePair section)
        {
            return _questions[section.Id].Select(q => new NameValuePair { Name = q.Name, Id = q.Id, Value = $"{section.Value}.{q.Identifier}" }).ToList();
        }

        private List<T> Retrieve<T>(Func<IFormsEngineService, RetrieveMultipleResponse<T>> operation)
        {
            return ServiceChannel.RetrieveMultiple(_serviceUrl, "FormsEngineService.svc", operation);
        }
    }
}
