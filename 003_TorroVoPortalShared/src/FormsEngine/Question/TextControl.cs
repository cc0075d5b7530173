/*
 * Renders a text question as only the shared heading and instructions markup from HtmlHelper. It
 * has no input element, so it shows content but collects no answer.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using System.Text;

namespace TorroVo.Portal.Shared.FormsEngine.Question
{
    public static class TextControl
    {
        public static string GetHtml(PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question, PortalQuestionSetting questionSetting, bool isSingleQuestion)
        {
            var stringBuilder = new StringBuilder();
            // The heading comes first and the instructions follow, the same order the other
            // controls use.
            stringBuilder.Append(HtmlHelper.AppendSingleOrMultiple(isSingleQuestion, sectionQuestion, question));
            stringBuilder.Append(HtmlHelper.AppendInstructions(sectionQuestion.Identifier, sectionQuestion.ShowInstructions, sectionQuestion.Instructions, sectionQuestion.DisplayExpandedInstructions));
            return stringBuilder.ToString();
        }
    }
}
