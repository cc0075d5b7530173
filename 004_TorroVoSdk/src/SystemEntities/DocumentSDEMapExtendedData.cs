/*
 * Turns a rule that maps a source question to a target question into the columns and the record a
 * published data view needs. Each side is located by document, section, question, primary and
 * secondary column question, table cell, grid row, column and view, and the rule also carries a
 * conditional flag and an execution mode. GetColumns builds the column list by calling
 * AddFromColumns and AddToColumns in the order that fromFirst picks, then appends Mode and
 * Conditional. ToBusinessData fills one record whose keys are the same field names those columns
 * declare. Both QuestionFrom and QuestionTo are read without a null check, so both must be set
 * before ToBusinessData is called.
 */
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Extend the Immutable Document SDE Map to have ComplexData, DataView Column helpers, Mode
    /// </summary>
    public partial class DocumentSDEMapExtendedData
    {
        /// <summary>
        /// Constructs new instance.
        /// </summary>
        public DocumentSDEMapExtendedData()
        {
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The Question the rule applies FROM. This may contain a cell or row specifier depending on the cells involved.
        /// </summary>
        public QuestionIdentifierExtendedData QuestionFrom { get; set; } 

        /// <summary>
        /// The Question the rule applies TO. This may contain a cell or row specifier depending on the cells involved.
        /// </summary>
        public QuestionIdentifierExtendedData QuestionTo { get; set; }

        /// <summary>
        /// Rule is conditional for SDE when true.
        /// </summary>
        public bool IsConditional { get; set; }

        /// <summary>
        /// The mode this rule applies.
        /// </summary>
		public TorroVo.Sdk.Enums.SDEExecutionMode SDEExecutionMode { get; set; }

        /// <summary>
        /// Return a list of Columns for a PublishedDataView from this class.
        /// </summary>
        /// <param name="excludedColumns">Columns that should not be included in the return by name.</param>
        /// <param name="fromFirst">Add the from columns first if true.</param>
        public List<PublishedDataViewColumn> GetColumns(List<string> excludedColumns = null, bool fromFirst = true)
        {
            // A null argument becomes an empty list so that every Contains check below works
            // without a null guard. The list is only read and never changed, so the caller's list
            // comes back untouched.
            if (excludedColumns == null)
            {
                // With nothing excluded the result holds 20 columns: nine for the from side, nine
                // for the to side, then Mode and Conditional.
                excludedColumns = new List<string>();
            }

            // A new list is built on each call, so callers can reorder or change the result
            // without affecting later calls.
            var lstColumns = new List<PublishedDataViewColumn>();
            // The flag swaps only the two question blocks. With fromFirst false the order is To
            // Document through To View, then From Document through From View, then Mode and
            // Conditional.
            if (fromFirst)
            {
                this.AddFromColumns(excludedColumns, lstColumns);
                this.AddToColumns(excludedColumns, lstColumns);
            }
            else
            {
                this.AddToColumns(excludedColumns, lstColumns);
                this.AddFromColumns(excludedColumns, lstColumns);
            }

            // Mode and Conditional are added after both question blocks whatever fromFirst is.
            // Mode is a Choice column because ToBusinessData stores the execution mode as its enum
            // name string, not as a number.
            if (!excludedColumns.Contains("Mode"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "Mode",
                    BusinessObjectFieldName = "mode",
                    Width = 130,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            // The Bool field type matches the raw IsConditional value that ToBusinessData writes
            // under the "conditional" key.
            if (!excludedColumns.Contains("Conditional"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "Conditional",
                    BusinessObjectFieldName = "conditional",
                    Width = 130,
                    FieldType = BusinessObjectFieldType.Bool,
                });
            }

            // The list keeps the order in which columns were added, so the grid shows them in that
            // order.
            return lstColumns;
        }

        /// <summary>
        /// Add the columns for the from question for the collection.
        /// </summary>
        private void AddFromColumns(List<string> excludedColumns, List<PublishedDataViewColumn> lstColumns)
        {
            // Exclusion keys are PascalCase names such as "FromDocumentName" and match by ordinal,
            // case-sensitive string comparison. They differ from both the header text and the
            // lowercase field name, so passing "fromdocumentname" or "From Document" leaves this
            // column in the list.
            if (!excludedColumns.Contains("FromDocumentName"))
            {
                // Each column's BusinessObjectFieldName must equal the key ToBusinessData writes
                // for the same value. Here that key is "fromdocumentname".
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Document",
                    BusinessObjectFieldName = "fromdocumentname",
                    Width = 200,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            // Sections and questions get width 300, twice the 150 of the table cell column, and
            // every from column is typed Choice.
            if (!excludedColumns.Contains("FromDocumentSectionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Section",
                    BusinessObjectFieldName = "fromdocumentsectionname",
                    Width = 300,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("FromQuestionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Question",
                    BusinessObjectFieldName = "fromquestionname",
                    Width = 300,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            // The primary and secondary column questions are separate columns, each excluded by
            // its own key. Excluding one leaves the other in place.
            if (!excludedColumns.Contains("FromPrimaryColumnQuestionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Primary Column",
                    BusinessObjectFieldName = "fromprimarycolumnquestionname",
                    Width = 200,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("FromSecondaryColumnQuestionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Secondary Column",
                    BusinessObjectFieldName = "fromsecondarycolumnquestionname",
                    Width = 200,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("FromTableQuestionCell"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Table Cell",
                    BusinessObjectFieldName = "fromtablequestioncell",
                    Width = 150,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            // The row number is still declared as a Choice column here, the same as every other
            // column on the question side.
            if (!excludedColumns.Contains("FromGridRowNumber"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Row",
                    BusinessObjectFieldName = "fromgridrownumber",
                    Width = 120,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("FromColumn"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From Column",
                    BusinessObjectFieldName = "fromcolumn",
                    Width = 130,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            // The view column is the last of the nine from columns, and the to block that follows
            // starts with To Document.
            if (!excludedColumns.Contains("FromView"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "From View",
                    BusinessObjectFieldName = "fromview",
                    Width = 130,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }
        }

        /// <summary>
        /// Add the columns for the to question for the collection.
        /// </summary>
        private void AddToColumns(List<string> excludedColumns, List<PublishedDataViewColumn> lstColumns)
        {
            // Builds the same nine columns as AddFromColumns with "To" in place of "From" in the
            // exclusion keys, headers and field names. The widths and field types are the same, so
            // the two halves of the grid line up column for column.
            if (!excludedColumns.Contains("ToDocumentName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Document",
                    BusinessObjectFieldName = "todocumentname",
                    Width = 200,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("ToDocumentSectionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Section",
                    BusinessObjectFieldName = "todocumentsectionname",
                    Width = 300,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("ToQuestionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Question",
                    BusinessObjectFieldName = "toquestionname",
                    Width = 300,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("ToPrimaryColumnQuestionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Primary Column",
                    BusinessObjectFieldName = "toprimarycolumnquestionname",
                    Width = 200,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("ToSecondaryColumnQuestionName"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Secondary Column",
                    BusinessObjectFieldName = "tosecondarycolumnquestionname",
                    Width = 200,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            // The table cell key is "ToTableQuestionCell", and the header is shortened to "To
            // Table Cell".
            if (!excludedColumns.Contains("ToTableQuestionCell"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Table Cell",
                    BusinessObjectFieldName = "totablequestioncell",
                    Width = 150,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("ToGridRowNumber"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Row",
                    BusinessObjectFieldName = "togridrownumber",
                    Width = 120,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            if (!excludedColumns.Contains("ToColumn"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To Column",
                    BusinessObjectFieldName = "tocolumn",
                    Width = 130,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }

            // The exclusion key "ToView" maps to the field "toview", while ToBusinessData fills
            // that field from QuestionTo.ViewName.
            if (!excludedColumns.Contains("ToView"))
            {
                lstColumns.Add(new PublishedDataViewColumn()
                {
                    HeaderText = "To View",
                    BusinessObjectFieldName = "toview",
                    Width = 130,
                    FieldType = BusinessObjectFieldType.Choice,
                });
            }
        }
    
        /// <summary>
        /// Convert to BusinessData and return.
        /// </summary>
        public BusinessData ToBusinessData()
        {
            // All 20 values are written whatever columns GetColumns left out, so one record can
            // serve any column selection. Each key is exactly a BusinessObjectFieldName from
            // GetColumns, and the two must change together for a column to find its value. Id goes
            // to the record's Id property rather than under a key. Mode becomes its enum name
            // through ToString, while conditional stays a bool. The "from" keys read QuestionFrom
            // and the "to" keys read QuestionTo, in the same field order as the column blocks.
            return new BusinessData("listsource", "sdemapid")
            {
                Id = this.Id,
                ["fromdocumentname"] = this.QuestionFrom.DocumentName,
                ["fromdocumentsectionname"] = this.QuestionFrom.DocumentSectionName,
                ["fromquestionname"] = this.QuestionFrom.QuestionName,
                ["fromprimarycolumnquestionname"] = this.QuestionFrom.PrimaryColumnQuestionName,
                ["fromsecondarycolumnquestionname"] = this.QuestionFrom.SecondaryColumnQuestionName,
                ["fromtablequestioncell"] = this.QuestionFrom.TableQuestionCell,
                ["fromgridrownumber"] = this.QuestionFrom.GridRowNumber,
                ["fromcolumn"] = this.QuestionFrom.Column,
                ["fromview"] = this.QuestionFrom.ViewName,
                ["todocumentname"] = this.QuestionTo.DocumentName,
                ["todocumentsectionname"] = this.QuestionTo.DocumentSectionName,
                ["toquestionname"] = this.QuestionTo.QuestionName,
                ["toprimarycolumnquestionname"] = this.QuestionTo.PrimaryColumnQuestionName,
                ["tosecondarycolumnquestionname"] = this.QuestionTo.SecondaryColumnQuestionName,
                ["totablequestioncell"] = this.QuestionTo.TableQuestionCell,
                ["togridrownumber"] = this.QuestionTo.GridRowNumber,
                ["tocolumn"] = this.QuestionTo.Column,
                ["toview"] = this.QuestionTo.ViewName,
                ["mode"] = this.SDEExecutionMode.ToString(),
                ["conditional"] = this.IsConditional,
            };  
        }
    }
}
