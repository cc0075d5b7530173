/*
 * Declares question reads keyed by question id: the catalogue entry, localized text, QuestionType,
 * or a dictionary for several ids. It also has a global Publish and five per-question publish
 * steps.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IQuestionCatalogueManager
    {
        QuestionCatalogue Get(Guid questionId);

        string GetLocalizedText(Guid questionId);

        QuestionDictionary GetDictionary(List<Guid> questionIds);

        void Publish();

        void PublishSecondaryQuestions(Guid questionId);

        void PublishPrimaryQuestions(Guid questionId);

        void PublishQuestionViews(Guid questionId);

        void PublishTableQuestionCells(Guid questionId);

        void PublishMultiOptionAnswerValues(Guid questionId);

        QuestionType GetQuestionType(Guid questionId);
    }
}
