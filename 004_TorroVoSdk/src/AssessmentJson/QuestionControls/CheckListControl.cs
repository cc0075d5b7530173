/*
 * Writes the labels of the checked checkbox items as one comma-separated answer. For example,
 * checked items A and C give "A, C", and no checked items give an empty string.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal class CheckListControl : IQuestionTypeControl
    {
        public void ToJson(QuestionDisplay questionDisplay, QuestionDisplayJson jsonDisplay)
        {
            jsonDisplay.Answer = string.Join(", ",
                                 questionDisplay.CheckboxList.Where(x => x.Checked).Select(x => x.Label));
        }
    }
}
