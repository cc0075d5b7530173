/*
 * Holds a drop-down's state: flags for visible and enabled, the selected value, and text/value
 * pairs that start out empty.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class DropDownListOptions
    {
        public DropDownListOptions()
        {
            // Both flags start true, so a new instance is shown and usable until a caller turns
            // them off.
            Visible = Enabled = true;
            // Item1 : Text
            // Item2 : Value
            Items = new List<Tuple<string, string>>();
        }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public string SelectedValue { get; set; }
        // Item1 : Text
        // Item2 : Value
        public List<Tuple<string, string>> Items { get; set; }
    }
}
