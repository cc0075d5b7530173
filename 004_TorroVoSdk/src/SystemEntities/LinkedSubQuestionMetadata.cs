/*
 * Pairs a linked sub-question's properties with its question metadata.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class LinkedSubQuestionMetadata
    {
        public LinkedSubQuestion LinkedSubQuestionProperties { get; set; }
        public QuestionMetadata Question { get; set; }
    }
}
