/*
 * One row of a page grid, with its Y value and its columns; the constructor starts Columns empty.
 */
using System.Collections.Generic;

namespace TorroVo.Portal.Shared.Entities
{
    public class PageGridRow
    {
        public PageGridRow()
        {
            Columns = new List<PageGridColumn>();
        }

        public decimal Y { get; set; }
        public List<PageGridColumn> Columns { get; set; }
    }
}
