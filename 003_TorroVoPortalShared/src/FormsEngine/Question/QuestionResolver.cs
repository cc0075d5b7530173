/*
 * Sends the rendering of one question to the control for its question type, so callers need not
 * know which control handles which type. A static table maps each PortalQuestionType to that
 * control's GetHtml, and all four arguments are passed through unchanged.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using System.Collections.Generic;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class QuestionResolver
    {
        /// <summary>
        /// Matches the GetHtml signature of every control in the table, so the methods can be
        /// stored as method groups.
        /// </summary>
        private delegate string ResolverFunction(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion);

        /// <summary>
        /// Built once when the class is first used. Supporting another question type means adding
        /// an entry here that points to a control with this signature.
        /// </summary>
        private static readonly Dictionary<PortalQuestionType,ResolverFunction> Resolvers = new Dictionary<PortalQuestionType, ResolverFunction>()
        {
            { PortalQuestionType.MultipleChoiceQuestion, MultipleChoiceQuestionControl.GetHtml },
            { PortalQuestionType.ParagraphQuestion, ParagraphQuestionControl.GetHtml },
            { PortalQuestionType.TrueFalseQuestion, TrueFalseQuestionControl.GetHtml },
            { PortalQuestionType.CheckListQuestion, CheckListQuestionControl.GetHtml },
            { PortalQuestionType.SingleLineQuestion, SingleLineQuestionControl.GetHtml },
            { PortalQuestionType.DateQuestion, DateQuestionControl.GetHtml },
            { PortalQuestionType.NumericQuestion, NumericQuestionControl.GetHtml },
            { PortalQuestionType.DecimalQuestion, DecimalQuestionControl.GetHtml },
            { PortalQuestionType.Flag, FlagControl.GetHtml },
            { PortalQuestionType.PickListQuestion, PickListQuestionControl.GetHtml },
            { PortalQuestionType.Text, TextControl.GetHtml },
            { PortalQuestionType.Time, TimeControl.GetHtml },
            { PortalQuestionType.DocumentField, DocumentFieldControl.GetHtml },
        };

        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            // A type with no entry renders as an empty string rather than throwing.
            if (!Resolvers.ContainsKey(question.QuestionType))
            {
                return string.Empty;
            }
            return Resolvers[question.QuestionType].Invoke(sectionQuestion,question,questionSetting,isSingleQuestion);
        }
    }
}
