/*
 * Declares grid column styling; the nullable flags and rule type keep unset apart from false or
 * zero.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IDataGridColumn
    {
        string FontColor { get; set; }
        string BackgroundColor { get; set; }
        bool? Bold { get; set; }
        bool? Strikeout { get; set; }
        string Icon { get; set; }
        bool RuleApplied { get; set; }
        int? RuleType { get; set; }
    }
}
