/*
 * Sorts SDE map extended-data records into a fixed multi-key order and returns a new list. The
 * public overload always asks for ascending order and throws away the sort column name that the
 * private overload reports back. The private overload orders by the source question's fields, then
 * the target question's fields, then the execution mode text and the conditional flag. Only the
 * first key follows the requested direction. Every element needs non-null QuestionFrom and
 * QuestionTo, because each key reads through them.
 */
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public partial class DocumentSDEMapExtendedData
    {
        #region Supporting Methods ***********************************************************************
        public List<DocumentSDEMapExtendedData> ApplyDefaultOrder(List<DocumentSDEMapExtendedData> extendedData)
        {
            // This local exists only to fill the ref parameter; whatever the private overload
            // writes into it is ignored.
            string defaultSort = string.Empty;
            return ApplyDefaultOrder(extendedData, LorvoVia.Foundation.Enums.SortOrder.Ascending, ref defaultSort);
        }

        private List<DocumentSDEMapExtendedData> ApplyDefaultOrder(List<DocumentSDEMapExtendedData> extendedData, LorvoVia.Foundation.Enums.SortOrder sortOrder, ref string sortColumn)
        {
            // The column name is set before sorting and does not depend on sortOrder, so callers
            // get it back for descending order too.
            sortColumn = "listsource.fromdocumentname";
            // SDEExecutionMode is compared by its name text, not by its numeric value. Example:
            // document names "B" and "A" come out A then B, and ties fall through to the section
            // name and the later keys.
            if (sortOrder == LorvoVia.Foundation.Enums.SortOrder.Ascending)
                return extendedData.OrderBy(x => x.QuestionFrom.DocumentName)
                .ThenBy(x => x.QuestionFrom.DocumentSectionName)
                .ThenBy(x => x.QuestionFrom.QuestionName)
                .ThenBy(x => x.QuestionFrom.PrimaryColumnQuestionName)
                .ThenBy(x => x.QuestionFrom.SecondaryColumnQuestionName)
                .ThenBy(x => x.QuestionFrom.TableQuestionCell)
                .ThenBy(x => x.QuestionFrom.GridRowNumber)
                .ThenBy(x => x.QuestionFrom.Column)
                .ThenBy(x => x.QuestionFrom.ViewName)
                .ThenBy(x => x.QuestionTo.DocumentName)
                .ThenBy(x => x.QuestionTo.QuestionName)
                .ThenBy(x => x.QuestionTo.PrimaryColumnQuestionName)
                .ThenBy(x => x.QuestionTo.SecondaryColumnQuestionName)
                .ThenBy(x => x.QuestionTo.TableQuestionCell)
                .ThenBy(x => x.QuestionTo.GridRowNumber)
                .ThenBy(x => x.QuestionTo.Column)
                .ThenBy(x => x.QuestionTo.ViewName)
                .ThenBy(x => x.SDEExecutionMode.ToString())
                .ThenBy(x => x.IsConditional)
                .ToList();

            // Any sortOrder other than Ascending lands here. Only the first key is reversed: B/s2,
            // A/s1 and B/s1 come out as B/s1, B/s2, A/s1.
            return extendedData.OrderByDescending(x => x.QuestionFrom.DocumentName)
                .ThenBy(x => x.QuestionFrom.DocumentSectionName)
                .ThenBy(x => x.QuestionFrom.QuestionName)
                .ThenBy(x => x.QuestionFrom.PrimaryColumnQuestionName)
                .ThenBy(x => x.QuestionFrom.SecondaryColumnQuestionName)
                .ThenBy(x => x.QuestionFrom.TableQuestionCell)
                .ThenBy(x => x.QuestionFrom.GridRowNumber)
                .ThenBy(x => x.QuestionFrom.Column)
                .ThenBy(x => x.QuestionFrom.ViewName)
                .ThenBy(x => x.QuestionTo.DocumentName)
                .ThenBy(x => x.QuestionTo.QuestionName)
                .ThenBy(x => x.QuestionTo.PrimaryColumnQuestionName)
                .ThenBy(x => x.QuestionTo.SecondaryColumnQuestionName)
                .ThenBy(x => x.QuestionTo.TableQuestionCell)
                .ThenBy(x => x.QuestionTo.GridRowNumber)
                .ThenBy(x => x.QuestionTo.Column)
                .ThenBy(x => x.QuestionTo.ViewName)
                .ThenBy(x => x.SDEExecutionMode.ToString())
                .ThenBy(x => x.IsConditional)
                .ToList();
        }
        #endregion Supporting Methods ********************************************************************
    }
}
