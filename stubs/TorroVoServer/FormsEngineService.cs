// The TorroVo server stand-in (stubs/TorroVoServer): the forms-engine service that lists the
// signed-in tenant's documents, their sections and questions, and its mail-merge templates.
using System;
using System.Linq;
using System.ServiceModel;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities.WordAddIn;

namespace TorroVoServer
{
    /// <summary>The operations of the SDK's IFormsEngineService that the add-in calls.</summary>
    [ServiceContract(Name = "IFormsEngineService", Namespace = "http://schemas.vendor.example/")]
    public interface IFormsEngineService
    {
        [OperationContract]
        RetrieveMultipleResponse<Document> RetrieveWordAddInDocuments(string token);

        [OperationContract]
        RetrieveMultipleResponse<DocumentSection> RetrieveWordAddInDocumentSections(Guid documentId, string token);

        [OperationContract]
        RetrieveMultipleResponse<DocumentSectionQuestion> RetrieveWordAddInDocumentSectionQuestions(Guid sectionId, string token);

        [OperationContract]
        RetrieveMultipleResponse<MailMergeTemplate> RetrieveWordAddInMailMerge(Guid? userId, string token);
    }

    public class FormsEngineService : IFormsEngineService
    {
        public RetrieveMultipleResponse<Document> RetrieveWordAddInDocuments(string token)
        {
            return ServerStore.ForSession(token, tenant => tenant.Documents);
        }

        public RetrieveMultipleResponse<DocumentSection> RetrieveWordAddInDocumentSections(Guid documentId, string token)
        {
            return ServerStore.ForSession(token, tenant => tenant.DocumentSections.Where(s => s.DocumentId == documentId));
        }

        public RetrieveMultipleResponse<DocumentSectionQuestion> RetrieveWordAddInDocumentSectionQuestions(Guid sectionId, string token)
        {
            return ServerStore.ForSession(token, tenant => tenant.DocumentSectionQuestions.Where(q => q.DocumentSectionId == sectionId));
        }

        /// <summary>Every template of the tenant is open to its users, so userId narrows nothing.</summary>
        public RetrieveMultipleResponse<MailMergeTemplate> RetrieveWordAddInMailMerge(Guid? userId, string token)
        {
            return ServerStore.ForSession(token, tenant => tenant.MailMergeTemplates);
        }
    }
}
