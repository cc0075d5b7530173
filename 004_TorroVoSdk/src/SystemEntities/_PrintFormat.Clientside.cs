using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Client side properties.
    /// </summary>
    [Serializable]
    public class PrintFormat
    {
        /// <summary>
        /// Gets or sets the font size.
        /// </summary>
        /// <value>
        /// The font size.
        /// </value>
        public int FontSize { get; set; }
        /// <summary>
        /// Gets or sets the color of the font.
        /// </summary>
        /// <value>
        /// The color of the font.
        /// </value>
        public int FontColor { get; set; }
        /// <summary>
        /// Gets or sets the name of the font color.
        /// </summary>
        /// <value>
        /// The name of the font color.
        /// </value>
        public string FontColorName { get; set; }
        /// <summary>
        /// Gets or sets the font color code.
        /// </summary>
        /// <value>
        /// The font color code.
        /// </value>
        public string FontColorCode { get; set; }
        /// <summary>
        /// Gets or sets the back ground color.
        /// </summary>
        /// <value>
        /// The back ground color.
        /// </value>
        public int BackGroundColor { get; set; }
        /// <summary>
        /// Gets or sets the name of the back ground color.
        /// </summary>
        /// <value>
        /// The name of the back ground color.
        /// </value>
        public string BackGroundColorName { get; set; }
        /// <summary>
        /// Gets or sets the back ground color code.
        /// </summary>
        /// <value>
        /// The back ground color code.
        /// </value>
        public string BackGroundColorCode { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PrintFormat"/> is italic.
        /// </summary>
        /// <value>
        ///   <c>true</c> if italic; otherwise, <c>false</c>.
        /// </value>
        public bool Italic { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PrintFormat"/> is bold.
        /// </summary>
        /// <value>
        ///   <c>true</c> if bold; otherwise, <c>false</c>.
        /// </value>
        public bool Bold { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PrintFormat"/> is underline.
        /// </summary>
        /// <value>
        ///   <c>true</c> if underline; otherwise, <c>false</c>.
        /// </value>
        public bool Underline { get; set; }
        /// <summary>
        /// Gets or sets the font style.
        /// </summary>
        /// <value>
        /// The font style.
        /// </value>
        public string FontStyle { get; set; }
        /// <summary>
        /// Gets or sets the print alignment.
        /// </summary>
        /// <value>
        /// The print alignment.
        /// </value>
        public Alignment PrintAlignment { get; set; }

        /// <summary>
        /// Gets the word font color.
        /// </summary>
        /// <value>
        /// The word font color.
        /// </value>
        public string WordFontColor
        {
            // An empty code takes precedence only when the numeric FontColor indexes inside
            // WordColorHelper.Colors; a set FontColorCode always wins over the index.
            get
            {
                // A negative FontColor passes the length check and would index out of range, so
                // the index is assumed to be zero or more.
                if (FontColorCode.IsEmpty() && WordColorHelper.Colors.Length > FontColor)
                {
                    return WordColorHelper.Colors[FontColor];
                }
                else if (FontColorCode.IsNotEmpty())
                {
                    // Word colour values carry no leading hash, so "#1F3A5C" becomes "1F3A5C".
                    return FontColorCode.Replace("#", "");
                }
                else
                {
                    // An empty code with an index past the end of the table falls back to Word's
                    // automatic colour.
                    return "auto";
                }
            }
        }

        /// <summary>
        /// Gets the word back ground color.
        /// </summary>
        /// <value>
        /// The word back ground color.
        /// </value>
        public string WordBackgroundColor
        {
            get
            {
                // Same precedence as WordFontColor: the index table applies only when no explicit
                // code is set and the index is within range.
                if (BackGroundColorCode.IsEmpty() && WordColorHelper.Colors.Length > BackGroundColor)
                {
                    return WordColorHelper.Colors[BackGroundColor];
                }
                else if (BackGroundColorCode.IsNotEmpty())
                {
                    return BackGroundColorCode.Replace("#", "");
                }
                else
                {
                    return "auto";
                }
            }
        }

        /// <summary>
        /// Determines whether a table is required to show the background color.
        /// </summary>
        /// <returns></returns>
        public bool RequireTable()
        {
            // A table is needed only for a real fill; white and "auto" print the same as no
            // background, so both are treated as none.
            return WordBackgroundColor.IsNotEmpty() &&
                !WordBackgroundColor.Equals("ffffff", StringComparison.OrdinalIgnoreCase) &&
                !WordBackgroundColor.Equals("auto", StringComparison.OrdinalIgnoreCase);
        }
    }
}
