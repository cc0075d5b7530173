/*
 * Combines a secondary question's properties with question metadata and a hidden flag.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class HeaderColumnMetadata
    {
        public SecondaryQuestion HeaderColumnProperties { get; set; }
        public QuestionMetadata Question { get; set; }
        public bool IsHidden { get; set; }
    }
}
