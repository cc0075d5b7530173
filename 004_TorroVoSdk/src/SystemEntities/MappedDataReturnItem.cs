/*
 * Plain holder linking a group id and title to an item id, with an optional option id, a code and
 * a used flag.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class MappedDataReturnItem
    {
        public Guid GroupId { get; set; }
        public string GroupTitle { get; set; }
        public Guid ItemId { get; set; }
        public int? OptionId { get; set; }
        public string ItemCode { get; set; }
        public bool Used { get; set; }
    }
}
