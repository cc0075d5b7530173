/*
 * Follows the same shape as IPrimaryQuestionManager for QuestionView: a dictionary or list by ids,
 * a single item by id, and JSON for one or all.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IQuestionViewManager
    {
        QuestionViewDictionary GetDictionary(List<Guid> viewIds);

        List<QuestionView> Get(List<Guid> viewIds);

        QuestionView Get(Guid id);

        string GetJson(Guid questionId);

        Dictionary<Guid, string> GetJson();
    }
}
