/*
 * One selectable option; its decimal and integer values are stored as strings, so callers parse
 * them before use.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class Option
    {
        public string OptionId { get; set; }
        public string OptionText { get; set; }
        public string OptionDecimalValue { get; set; }
        public string OptionIntegerValue { get; set; }
        public int OptionDisplayPosition { get; set; }
        public bool Inactive { get; set; }
    }
}
