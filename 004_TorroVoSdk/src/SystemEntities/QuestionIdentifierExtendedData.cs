using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Extended data for display purposes.
    /// </summary>
    [Serializable]
    public class QuestionIdentifierExtendedData
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public Guid Id { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is mandatory.
        /// </summary>
        public bool IsMandatory { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is mandatory on completion.
        /// </summary>
        public bool MandatoryOnCompletion { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether a manager override is allowed.
        /// </summary>
        public bool ManagerOverrideAllowed { get; set; }
        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>
        /// The document id.
        /// </value>
        public Guid DocumentId { get; set; }
        /// <summary>
        /// Gets or sets the section id.
        /// </summary>
        /// <value>
        /// The section id.
        /// </value>
        public Guid SectionId { get; set; }
        /// <summary>
        /// Gets or sets the document section question id.
        /// </summary>
        /// <value>
        /// The document section question id.
        /// </value>
        public Guid DocumentSectionQuestionId { get; set; }
        /// <summary>
        /// Gets or sets the document section question identifier.
        /// </summary>
        public string DocumentSectionQuestionIdentifier{ get; set; }
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public QuestionType Type { get; set; }
        /// <summary>
        /// Gets or sets the question identifier.
        /// </summary>
        /// <value>
        /// The question identifier.
        /// </value>
        public Guid QuestionId { get; set; }
        /// <summary>
        /// Gets or sets the primary question identifier.
        /// </summary>
        public Guid? PrimaryQuestionId { get; set; }
        /// <summary>
        /// Gets or sets the secondary question identifier.
        /// </summary>
        public Guid? SecondaryQuestionId { get; set; }
        /// <summary>
        /// Gets or sets the parent question type.
        /// </summary>
        /// <value>
        /// The parent question type.
        /// </value>
        public QuestionType? ParentQuestionType { get; set; }
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier { get; set; }
        /// <summary>
        /// Gets or sets the name of the document.
        /// </summary>
        /// <value>
        /// The name of the document.
        /// </value>
        public string DocumentName { get; set; }
        /// <summary>
        /// Gets or sets the name of the document section.
        /// </summary>
        /// <value>
        /// The name of the document section.
        /// </value>
        public string DocumentSectionName { get; set; }
        /// <summary>
        /// Gets or sets the name of the section hierarchy.
        /// </summary>
        public string SectionHierarchyName { get; set; }
        /// <summary>
        /// Gets or sets the name of the question.
        /// </summary>
        /// <value>
        /// The name of the question.
        /// </value>
        public string QuestionName { get; set; }
        /// <summary>
        /// Gets or sets the name of the view.
        /// </summary>
        /// <value>
        /// The name of the view.
        /// </value>
        public string ViewName { get; set; }
        /// <summary>
        /// Gets or sets the grid row number.
        /// </summary>
        /// <value>
        /// The grid row number.
        /// </value>
        public string GridRowNumber { get; set; }
        /// <summary>
        /// Gets or sets the name of the primary column question.
        /// </summary>
        /// <value>
        /// The name of the primary column question.
        /// </value>
        public string PrimaryColumnQuestionName { get; set; }
        /// <summary>
        /// Gets or sets the name of the secondary column question.
        /// </summary>
        /// <value>
        /// The name of the secondary column question.
        /// </value>
        public string SecondaryColumnQuestionName { get; set; }
        /// <summary>
        /// Gets or sets the table question cell.
        /// </summary>
        /// <value>
        /// The table question cell.
        /// </value>
        public string TableQuestionCell { get; set; }
        /// <summary>
        /// Gets or sets the column.
        /// </summary>
        /// <value>
        /// The column.
        /// </value>
        public string Column { get; set; }
        /// <summary>
        /// Gets or sets the question pick list identifier
        /// </summary>
        public Guid? QuestionPickListId { get; set; }
        /// <summary>
        /// Gets or sets the question pick list decimal precision
        /// </summary>
        public int? DecimalPrecision { get; set; }

        /// <summary>
        /// Applies the default order.
        /// </summary>
        /// <param name="extendedData">The extended data.</param>
        /// <returns></returns>
        public List<QuestionIdentifierExtendedData> ApplyDefaultOrder(List<QuestionIdentifierExtendedData> extendedData)
        {
            // A null list comes back as null, not as an empty list, so callers must check the
            // result.
            if (extendedData == null)
            {
                return null;
            }

            // The sort is stable and nulls sort first, so entries with no primary column name come
            // before those with one for the same question.
            return extendedData
                .OrderBy(x => x.DocumentName)
                .ThenBy(x => x.DocumentSectionName)
                .ThenBy(x => x.QuestionName)
                .ThenBy(x => x.PrimaryColumnQuestionName)
                .ThenBy(x => x.SecondaryColumnQuestionName)
                .ThenBy(x => x.TableQuestionCell)
                .ThenBy(x => x.GridRowNumber)
                .ThenBy(x => x.Column)
                .ThenBy(x => x.ViewName)
                .ToList();
        }

        /// <summary>
        /// Gets the full name.
        /// </summary>
        /// <param name="extendedData">The extended data.</param>
        /// 
        public string GetFullName(List<QuestionIdentifierExtendedData> extendedData = null)
        {
            // Parts are joined with "; " in a fixed order: question, primary column, secondary
            // column, row, table cell, view, then identifier.
            StringBuilder sb = new StringBuilder();

            sb.Append(QuestionName);

            if (PrimaryColumnQuestionName.IsNotEmpty())
            {
                sb.Append("; ");
                sb.Append(PrimaryColumnQuestionName);
            }

            if (SecondaryColumnQuestionName.IsNotEmpty())
            {
                sb.Append("; ");
                sb.Append(SecondaryColumnQuestionName);

                // The row number is left out for unlimited-row secondary grids; a null parent type
                // counts as Unknown and keeps the row.
                if (GridRowNumber.IsNotEmpty())
                {
                    if (ParentQuestionType.GetValueOrDefault(QuestionType.Unknown) != QuestionType.SecondaryGridQuestion_UnlimitedRows)
                    {
                        sb.Append("; Row ");
                        sb.Append(GridRowNumber);
                    }
                }
            }

            if (TableQuestionCell.IsNotEmpty())
            {
                sb.Append("; ");
                sb.Append(TableQuestionCell);
                // Row and Column are written whenever a table cell is named, even when they are
                // empty, giving "; Row ; Column ".
                sb.AppendFormat("; Row {0}", GridRowNumber);
                sb.AppendFormat("; Column {0}", Column);
            }

            if (ViewName.IsNotEmpty())
            {
                sb.AppendFormat("; View {0}", ViewName);
            }

            // The identifier is added only when another entry shares the same display name, so two
            // otherwise equal names can be told apart.
            if (extendedData != null && IsIdenticalQuestion(extendedData))
            {
                sb.AppendFormat("; ({0})", Identifier);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Determines whether [is identical question] [the specified extended data].
        /// </summary>
        /// <param name="extendedData">The extended data.</param>
        /// <returns>
        ///   <c>true</c> if [is identical question] [the specified extended data]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsIdenticalQuestion(List<QuestionIdentifierExtendedData> extendedData)
        {
            if (extendedData == null)
            {
                return false;
            }

            // The list is expected to hold this entry itself, so a count above one means at least
            // one other match. Column and DocumentId are not compared.
            return extendedData.Where(x => x.SectionId == SectionId &&
                x.QuestionName == QuestionName &&
                x.PrimaryColumnQuestionName == PrimaryColumnQuestionName &&
                x.SecondaryColumnQuestionName == SecondaryColumnQuestionName &&
                x.GridRowNumber == GridRowNumber &&
                x.TableQuestionCell == TableQuestionCell &&
                x.ViewName == ViewName).Count() > 1;
        }
    }
}
