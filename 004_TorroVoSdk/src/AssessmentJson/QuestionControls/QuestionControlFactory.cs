/*
 * Maps each supported question type to the converter that writes its answer text, creating a new
 * instance on each call. Both the standalone question converter and the sub-group converter rely
 * on this factory. Both treat a null result as a type with nothing to export.
 */
using TorroVo.Sdk.Enums;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.QuestionControls
{
    [ExcludeFromCodeCoverage]
    internal static class QuestionControlFactory
    {
        internal static IQuestionTypeControl GetFactory(QuestionType questionType)
        {
            switch (questionType)
            {
                case QuestionType.ParagraphQuestion:
                    return new ParagraphControl();
                case QuestionType.TrueFalseQuestion:
                    // True/false answers are read from the radio list in the same way as multiple
                    // choice answers.
                    return new TrueFalseControl();
                case QuestionType.SingleLineQuestion:
                    return new SingleLineControl();
                case QuestionType.DateQuestion:
                    return new DateTimeControl();
                case QuestionType.NumericQuestion:
                    return new NumericControl();
                case QuestionType.DecimalQuestion:
                    return new DecimalControl();
                case QuestionType.LookupQuestion:
                    return new LookupControl();
                case QuestionType.PickListQuestion:
                    return new PickListControl();
                case QuestionType.MultipleChoiceQuestion:
                    return new MultipleChoiceControl();
                case QuestionType.CheckListQuestion:
                    return new CheckListControl();
                // Types not listed here are left out of the JSON entirely, because callers return
                // or continue when they get null.
                default:
                    return null;
            }
        }
    }
}
