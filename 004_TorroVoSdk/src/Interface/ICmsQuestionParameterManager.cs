/*
 * Declares fetching the CMS question parameters that belong to one section question id.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface ICmsQuestionParameterManager
    {
        List<CMSQuestionParameter> GetBySectionQuestion(Guid sectionQuestionId);
    }
}
