/*
 * Root of a page grid: an ordered list of rows, which the constructor starts empty.
 */
using System.Collections.Generic;

namespace TorroVo.Portal.Shared.Entities
{
    public class PageGridLayout
    {
        public PageGridLayout()
        {
            Rows = new List<PageGridRow>();
        }

        public List<PageGridRow> Rows { get; set; }
    }
}
