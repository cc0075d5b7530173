/*
 * Describes one checkbox shown for a question option, and can build a CheckListAnswer for that
 * option.
 */
using LorvoVia.Foundation.Extensions;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class CheckboxDisplay
    {
        public string Label { get; set; }

        public string OptionId { get; set; }

        public string DisplayQuestionId { get; set; }

        public Guid? DocumentAnswerCheckListId { get; set; }

        /// <summary>
        /// Joins DisplayQuestionId and the upper-cased OptionId, so "q1" and "ab" give "q1_AB". A
        /// null OptionId throws.
        /// </summary>
        public string Id { get { return string.Format("{0}_{1}", DisplayQuestionId, OptionId.ToUpper()); } }

        public bool Checked { get; set; }

        public bool ReadOnly { get; set; }

        public string DecimalWeightage { get; set; }

        public string NumericWeightage { get; set; }

        public bool HideLabel { get; set; } //used for TagBox

        public CheckListAnswer CreateAnswer()
        {
            // Copies only the two IDs, parsing OptionId through ToGuid; Checked and Save stay
            // false.
            return new CheckListAnswer() { Id = this.DocumentAnswerCheckListId, CheckListAnswerId = OptionId.ToGuid() };
        }
    }
}
