/*
 * Declares reads and writes of localized document strings. It reads values by string id or by
 * language and one text by both, and it creates, updates and deletes values, returning a form
 * provider response.
 */
using TorroVo.Sdk.ServiceResponse.FormsEngine;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentLocalizedStringManager
    {
        List<DocumentLocalizedStringValue> GetById(Guid localizedStringId);
        List<DocumentLocalizedStringValue> GetByLanguage(Guid languageId);
        string GetText(Guid localizedStringId, Guid languageId);
        FormProviderResponse Create(DocumentLocalizedStringValueRecord documentLocalizedValue);
        FormProviderResponse Update(DocumentLocalizedStringValueRecord documentLocalizedValue);
        FormProviderResponse Delete(Guid id);
    }
}
