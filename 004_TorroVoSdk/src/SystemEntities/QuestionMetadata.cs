using System.Collections.Generic;
using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A question metadata object.
    /// </summary>
    public class QuestionMetadata
    {
        /// <summary>
        /// Lazily created so that DocumentHyperlinks never returns null, even after deserialization
        /// skips the constructor.
        /// </summary>
        private List<DocumentHyperlink> _DocumentHyperlinks;

        ///<summary>
        ///Initializes a new instance of the <see cref="QuestionMetadata"/> class.
        ///</summary>
        public QuestionMetadata()
        {
            // Every collection starts empty so callers can add to it without null checks; a setter
            // can still put null back.
            this.QuestionViews = new QuestionViewCollection();
            this.PrimaryColumns = new PrimaryQuestionCollection();
            this.HeaderColumns = new List<HeaderColumnMetadata>();
            this.Options = new List<Option>();
            this.TableQuestionCells = new List<TableQuestionCellMetadata>();
            this.LinkedSubQuestions = new List<LinkedSubQuestionMetadata>();
        }

        /// <summary>
        /// Gets or sets the question properties.
        /// </summary>
        /// <value>
        /// The question properties.
        /// </value>
        public QuestionCatalogue QuestionProperties { get; set; }
        /// <summary>
        /// Gets or sets the question views.
        /// </summary>
        /// <value>
        /// The question views.
        /// </value>
        public QuestionViewCollection QuestionViews { get; set; }
        /// <summary>
        /// Gets or sets the primary columns.
        /// </summary>
        /// <value>
        /// The primary columns.
        /// </value>
        public PrimaryQuestionCollection PrimaryColumns { get; set; }
        /// <summary>
        /// Gets or sets the header columns.
        /// </summary>
        /// <value>
        /// The header columns.
        /// </value>
        public List<HeaderColumnMetadata> HeaderColumns { get; set; }
        /// <summary>
        /// Gets or sets the table question cells.
        /// </summary>
        /// <value>
        /// The table question cells.
        /// </value>
        public List<TableQuestionCellMetadata> TableQuestionCells { get; set; }
        /// <summary>
        /// Gets or sets the options.
        /// </summary>
        /// <value>
        /// The options.
        /// </value>
        public List<Option> Options { get; set; }

        /// <summary>
        /// Gets or sets the sub questions.
        /// </summary>
        /// <value>
        /// The sub questions.
        /// </value>
        public List<LinkedSubQuestionMetadata> LinkedSubQuestions { get; set; }

        /// <summary>
        /// Gets the document hyperlinks.
        /// </summary>
        public List<DocumentHyperlink> DocumentHyperlinks
        {
            get
            {
                // The property has no setter, so this lazy list is the only way hyperlinks are
                // stored.
                if (_DocumentHyperlinks == null)
                {
                    _DocumentHyperlinks = new List<DocumentHyperlink>();
                }

                return _DocumentHyperlinks;
            }
        }
    }
}
