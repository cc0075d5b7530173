using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A question data object.
    /// </summary>
    public class QuestionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuestionData"/> class.
        /// </summary>
        public QuestionData()
        {
        }

        /// <summary>
        /// Gets or sets the identifier id.
        /// </summary>
        /// <value>
        /// The identifier id.
        /// </value>
        public Guid IdentifierId { get; set; }
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier { get; set; }
        /// <summary>
        /// Gets or sets the type of the question.
        /// </summary>
        /// <value>
        /// The type of the question.
        /// </value>
        public QuestionType QuestionType { get; set; }
    }
}
