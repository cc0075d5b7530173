/*
 * One pick-list entry with an optional id and display order, localized display names and integer
 * and text codes. Sorting compares DisplayName only.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class PickListOption : IComparable<PickListOption>
    {
        public PickListOption()
        {
            // Keys are integers; the dictionary starts empty.
            DisplayNames = new Dictionary<int, string>();
        }

        public Guid? Id { get; set; }

        public int? DisplayOrder { get; set; }

        public string DisplayName { get; set; }
        public Dictionary<int, string> DisplayNames { get; set; }

        public int StateCode { get; set; }
        public int Code { get; set; }
        public string TextCode { get; set; }

        public string SelectedValue { get; set; }

        /// <summary>
        /// Ordering comes from string.CompareTo on DisplayName, which is culture-sensitive, and
        /// DisplayOrder is ignored. A null DisplayName on this instance, or a null other, throws; a
        /// null other.DisplayName sorts before this one.
        /// </summary>
        public int CompareTo(PickListOption other)
        {
            return DisplayName.CompareTo(other.DisplayName);
        }
    }
}
