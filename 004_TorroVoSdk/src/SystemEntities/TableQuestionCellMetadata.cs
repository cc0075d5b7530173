namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A table question cell metadata.
    /// </summary>
    public class TableQuestionCellMetadata
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public TableQuestionCell TableQuestionCellProperties { get; set; }
        /// <summary>
        /// Gets or sets the question.
        /// </summary>
        /// <value>
        /// The question.
        /// </value>
        public QuestionMetadata Question { get; set; }
    }
}
