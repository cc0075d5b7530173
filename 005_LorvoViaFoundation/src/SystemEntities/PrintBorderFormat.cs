using System;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Print Border Format
    /// </summary>
    public class PrintBorderFormat
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PrintBorderFormat()
        {
            //default border colour to auto
            BorderColor = WordColor.Auto;
            // Size counts eighths of a point, so 4 gives half a point and 8 gives one point.
            Size = 4; // 1/2 point
        }
        /// <summary>
        /// Show or Hide Border
        /// </summary>
        public bool InheritColor { get; set; }
        /// <summary>
        /// Border Color
        /// </summary>
        public WordColor BorderColor { get; set; }
        /// <summary>
        /// Border Color Code
        /// </summary>
        public String BorderColorCode { get; set; }
        /// <summary>
        /// Border Size
        /// </summary>
        public int Size { get; set; }
         
        /// <summary>
        /// Get Word Border color Code
        /// </summary>
        public String WordBorderColor
        {
            get { 
                // A non-empty colour code always wins; the enum is only consulted when the code is
                // empty.
                if (BorderColorCode.IsEmpty())
                {
                    // The enum value indexes the helper colour table; a value past its end gives
                    // "auto" instead of throwing.
                    if (WordColorHelper.Colors.Length > (int)BorderColor)
                    {
                        return WordColorHelper.Colors[(int)BorderColor];
                    }
                    else
                    {
                        return "auto";
                    }
                }
                else
                {
                    // Every hash is stripped, so "#FF0000" becomes "FF0000".
                    return BorderColorCode.Replace("#", "");
                }
            }
        }
    }
}
