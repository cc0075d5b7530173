using System;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Model used to encapsulate print formatting values.
    /// Provide both Enum color and Hex color code. Enum color is used first, but if the Enum is Auto, then use Hex color code instead.
    /// </summary>
    public class PrintFormatOverride
    {
        /// <summary>
        /// Initial Class Value
        /// </summary>
        public PrintFormatOverride()
        {
            // Both colours start as Auto; with no colour code set, each resolves through the table
            // entry for Auto.
            WordColor defaultColor = WordColor.Auto;
            BackGroundColor = defaultColor;
            FontColor = defaultColor;

            // Default print alignment to undefined in case templates aren't updated to have this property.
            PrintAlignment = Alignment.Undefined;
        }
        /// <summary>
        /// Font Color
        /// </summary>
        public WordColor FontColor { get; set; }
        /// <summary>
        /// Font Color Code
        /// </summary>
        public String FontColorCode { get; set; }
        /// <summary>
        /// Background Color
        /// </summary>
        public WordColor BackGroundColor { get; set; }

        /// <summary>
        /// Background Color Code
        /// </summary>
        public String BackGroundColorCode { get; set; }

        /// <summary>
        /// Font Bold
        /// </summary>
        public bool? Bold { get; set; }
        /// <summary>
        /// Font Underline
        /// </summary>
        public bool? Underline { get; set; }
        /// <summary>
        /// Font Size in points
        /// </summary>
        public int? FontSize { get; set; }

        /// <summary>
        /// Cell Border
        /// </summary>
        public bool? CellBorderDisplay { get; set; }

        /// <summary>
        /// Print Alignment
        /// </summary>
        public Alignment PrintAlignment { get; set; }

        /// <summary>
        /// Print Format Options for Top Border
        /// </summary>
        public PrintBorderFormat BorderTopFormat { get; set; }
        /// <summary>
        /// Print Format Options for Bottom Border
        /// </summary>
        public PrintBorderFormat BorderBottomFormat { get; set; }
        /// <summary>
        /// Print Format Options for Left Border
        /// </summary>
        public PrintBorderFormat BorderLeftFormat { get; set; }
        /// <summary>
        /// Print Format Options for Right Border
        /// </summary>
        public PrintBorderFormat BorderRightFormat { get; set; }



        /// <summary>
        /// Get Word Font Color Code
        /// </summary>
        public String WordFontColor
        {
            get
            {
                // Whenever the font colour code is non-empty it takes precedence, and FontColor is
                // ignored.
                if (FontColorCode.IsEmpty())
                {
                    // An enum value outside the helper colour table falls back to "auto" rather
                    // than raising an index error.
                    if (WordColorHelper.Colors.Length > (int)FontColor)
                    {
                        return WordColorHelper.Colors[(int)FontColor];
                    }
                    else
                    {
                        return "auto";
                    }
                }
                else
                {
                    // Every hash in the code is removed, so "#00FF00" is returned as "00FF00".
                    return FontColorCode.Replace("#", "");
                }
            }
        }


        /// <summary>
        /// Get Word Background Color Code
        /// </summary>
        public String WordBackgroundColor
        {
            get
            {
                // Whenever the background colour code is non-empty it takes precedence, and
                // BackGroundColor is ignored.
                if (BackGroundColorCode.IsEmpty())
                {
                    // An enum value outside the helper colour table falls back to "auto" rather
                    // than raising an index error.
                    if (WordColorHelper.Colors.Length > (int)BackGroundColor)
                    {
                        return WordColorHelper.Colors[(int)BackGroundColor];
                    }
                    else
                    {
                        return "auto";
                    }
                }
                else
                {
                    // Every hash in the code is removed, so "#FFFF00" is returned as "FFFF00".
                    return BackGroundColorCode.Replace("#", "");
                }
            }
        }
    }
}
