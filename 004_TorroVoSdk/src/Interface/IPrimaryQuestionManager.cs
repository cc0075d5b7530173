/*
 * Declares PrimaryQuestion reads by one id or by a list of ids, returned as a list or a
 * PrimaryQuestionDictionary, plus JSON for one question or all.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IPrimaryQuestionManager
    {
        PrimaryQuestionDictionary GetDictionary(List<Guid> primaryQuestionIds);

        List<PrimaryQuestion> Get(List<Guid> primaryQuestionIds);

        PrimaryQuestion Get(Guid id);

        string GetJson(Guid questionId);

        Dictionary<Guid, string> GetJson();
    }
}
