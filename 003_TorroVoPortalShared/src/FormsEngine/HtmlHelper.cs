/*
 * Builds the HTML pieces that the question controls share: the block with the question label and
 * sub-heading, and the instructions alert that can collapse. AppendSingleOrMultiple picks whose
 * text and show flags to use and passes them to AddQuestionTextAndSubHeading. AppendInstructions
 * is called separately with the section question's instruction settings. Both build their output
 * with a StringBuilder and return an empty string when nothing is to be shown, so callers can
 * append the result without checking it.
 */
using System.Text;
using TorroVo.Portal.Shared.Extensions;

namespace TorroVo.Portal.Shared.FormsEngine
{
    public static class HtmlHelper
    {
        /// <summary>
        /// When isSingleQuestion is true, the label text, sub-heading text and their show flags
        /// come from the section question; otherwise they come from the question itself. The id,
        /// mandatory marker, hidden style and base identifier come from the question in both cases.
        /// </summary>
        public static string AppendSingleOrMultiple(bool isSingleQuestion, PortalAssessmentSectionQuestion sectionQuestion, PortalAssessmentQuestion question)
        {
            if (isSingleQuestion)
            {
                return AddQuestionTextAndSubHeading(question.Identifier, sectionQuestion.ShowQuestionText, sectionQuestion.QuestionText, sectionQuestion.ShowSubHeadingText, sectionQuestion.SubHeadingText, question.AppendMandatory, question.AppendHidden, question.BaseQuestionIdentifier);
            }
            else
            {
                return AddQuestionTextAndSubHeading(question.Identifier, question.ShowQuestionText, question.QuestionText, question.ShowSubHeadingText, question.SubHeadingText, question.AppendMandatory, question.AppendHidden, question.BaseQuestionIdentifier);
            }
        }
        private static string AddQuestionTextAndSubHeading(string questionId, bool showQuestionText, string questionText, bool showSubHeadingText, string subHeadingText, string appendRequired, string appendHidden, string baseIdentifier)
        {
            var questionHtml = new StringBuilder();
            // The cellid attribute goes on both wrapper divs only when a base identifier exists;
            // with none, baseTag is empty and the divs carry only their id.
            var baseTag = string.IsNullOrEmpty(baseIdentifier) ? "" : " cellid=\"" + baseIdentifier + "\"";

            if (showQuestionText)
            {
                // The asterisk span receives appendRequired, which AppendSingleOrMultiple fills
                // from AppendMandatory. So for a question that is not mandatory the span is still
                // written, but it carries display:none. The labels receive appendHidden, which
                // hides them when the question is not visible.
                questionHtml.AppendLine("<div id=\"" + questionId + "-question\"" + baseTag + ">" + "<label class=\"que-lbl\" cwfor=\"" + questionId + "\" " + appendHidden + ">" + questionText + "</label>" + "<span class='m-i' " + appendRequired + " id='ML_" + questionId + "'>*</span>" + "</div>");
            }
            if (showSubHeadingText)
            {
                questionHtml.AppendLine("<div id=\"" + questionId + "-subhead\"" + baseTag + ">" + "<label class=\"question-subheading\" cwfor=\"" + questionId + "\" " + appendHidden + ">" + subHeadingText + "</label> " + "</div>");
            }
            return questionHtml.ToString();
        }
        public static string AppendInstructions(string id, bool showIntructions, string instructions, bool displayExpandedInstructions, Entities.PublishedLocalizedString localizedStrings = null)
        {
            var instructionsHtml = new StringBuilder();
            // Nothing is written unless the show flag is set and the text is non-empty, so a null
            // instructions string never reaches Replace.
            if (showIntructions && !string.IsNullOrEmpty(instructions))
            {
                var completeIds = string.Format("{0}_complete", id);
                var truncateId = string.Format("{0}_truncate", id);
                // Only one of the two blocks starts visible: the expanded setting shows the
                // complete block and hides the truncated one, and the collapsed setting does the
                // reverse.
                var truncateInstructions = displayExpandedInstructions ? "none" : "block";
                var completeInstructions = displayExpandedInstructions ? "block" : "none";
                int truncateIsTo = 150;
                // Newlines become <br> before truncation and before the length check, so each line
                // break counts as four characters toward the 150 limit.
                var instructionsTest = instructions.Replace("\n", "<br>");

                instructionsHtml.AppendLine("<mosaic-alert color=\"info\" icon=\"info\" compact >" +
                    "<mosaic-alert-text id=\"" + truncateId + "\" style =\"display:" + truncateInstructions + ";\"> <p> " + instructionsTest.TruncateText(truncateIsTo) + " </p>");

                // The Read More and Read Less links appear only past 150 characters. For example,
                // 200 characters yields both links and 120 yields neither. Both links pass the
                // same id, which is also the prefix of the _truncate and _complete element ids.
                if (instructionsTest.Length > truncateIsTo)
                {
                    instructionsHtml.AppendLine(
                        "<mosaic-alert-actions icon=\"info\" > <mosaic-link color =\"info\" onclick =\"CW.Assessment.ExpandInstructions('" +
                        id + "')\" >Read More</mosaic-link></mosaic-alert-actions>");
                }

                instructionsHtml.AppendLine("</mosaic-alert-text>" +
                    "<mosaic-alert-text id=\"" + completeIds + "\" style =\"display:" + completeInstructions + ";\"><p> " + instructionsTest + " </p>");

                if (instructionsTest.Length > truncateIsTo)
                {
                    instructionsHtml.AppendLine(
                        "<mosaic-alert-actions icon =\"info\" > <mosaic-link color =\"info\" onclick =\"CW.Assessment.CollapseInstructions('" +
                        id + "')\">Read Less</mosaic-link ></mosaic-alert-actions >");
                }

                instructionsHtml.AppendLine("</mosaic-alert-text></mosaic-alert>");
            }
            return instructionsHtml.ToString();
        }
    }
}
