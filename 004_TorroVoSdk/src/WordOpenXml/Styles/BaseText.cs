/*
 * Base for named text styles. The constructor stores a display name, style id, hex color, size and
 * bold flag, and the two getters turn these into Open XML run and paragraph properties. Each call
 * builds new elements, so every result can be attached to its own parent.
 */
using TorroVo.Sdk.WordOpenXml.Interfaces;
using DocumentFormat.OpenXml.Wordprocessing;

namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public abstract class BaseText : ITextStyle
    {
        protected BaseText(string name, string id, string color, string fontSize, bool isBold)
        {
            this.StringName = name;
            this.StringId = id;
            this.Color = color;
            this.FontSize = fontSize;
            this.IsBool = isBold;
        }

        public string StringName { get; set; }
        public string StringId { get; set; }
        public string Color { get; set; }
        public string FontSize { get; set; }
        public bool IsBool { get; set; }

        public StyleRunProperties StyleRunProperties
        {
            get
            {
                var properties = new StyleRunProperties();
                var color = new Color { Val = this.Color };
                var fontSize = new FontSize { Val = this.FontSize };
                // Bold is appended before color and size because the schema puts b ahead of color
                // and sz inside run properties.
                if(this.IsBool)
                    properties.Append(new Bold());
                properties.Append(color);
                properties.Append(fontSize);
                return properties;
            }
        }

        public ParagraphProperties ParagraphProperties
        {
            get
            {
                var paragraphProperties = new ParagraphProperties();
                var s = new ParagraphStyleId { Val = StringId };
                paragraphProperties.ParagraphStyleId = s;
                // The paragraph links to the style through StringId, and After is measured in
                // twentieths of a point.
                paragraphProperties.SpacingBetweenLines = new SpacingBetweenLines { After = "1" };
                return paragraphProperties;
            }
        }
    }
}
