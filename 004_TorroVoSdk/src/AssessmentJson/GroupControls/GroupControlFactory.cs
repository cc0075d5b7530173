/*
 * Maps a question group type to the converter that builds its JSON node, creating a new instance
 * on each call so no converter state is shared.
 */
using TorroVo.Sdk.Enums;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.AssessmentJson.GroupControls
{
    [ExcludeFromCodeCoverage]
    internal static class GroupControlFactory
    {
        internal static IGroupControl GetFactory(QuestionGroupType groupType)
        {
            switch (groupType)
            {
                case QuestionGroupType.Group:
                    return new GroupControl();
                case QuestionGroupType.SubGroup:
                    return new SubGroupControl();
                case QuestionGroupType.Question:
                    return new QuestionControl();
                // Any group type not listed here yields null, so callers must check the result
                // before calling ToJson.
                default:
                    return null;
            }
        }
    }
}
