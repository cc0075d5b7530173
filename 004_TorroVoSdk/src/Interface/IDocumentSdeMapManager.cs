/*
 * Declares reading, creating, updating and deleting SDE maps between document question
 * identifiers.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse.FormsEngine;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentSdeMapManager
    {
        DocumentSDEMap Get(Guid documentSDEMapId);
        List<DocumentSDEMap> GetByDocument(Guid documentId);
        List<DocumentSDEMap> GetSDEMapFromThisDocumentToOthers(Guid documentId);
        List<DocumentSDEMap> GetByQuestionIdentifier(Guid questionidentifierId);
        /// <summary>
        /// Unlike update and delete, create returns a bool; the plugin type id is nullable and the
        /// mode is an SDEExecutionMode.
        /// </summary>
        bool Create(bool fromThisQuestion, Guid identifierId, List<Guid> identifiers, bool isConditional, Guid? pluginTypeId, SDEExecutionMode mode,bool twoWay);
        FormProviderResponse Update(DocumentSDEMapRecord documentSDEMap);
        FormProviderResponse Delete(Guid documentSDEMapId);
    }
}
