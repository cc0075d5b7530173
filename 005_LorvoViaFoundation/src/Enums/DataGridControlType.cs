/*
 * Lists the control kinds by number, from Unknown at 0 to HiddenField at 9, with no gaps.
 */
namespace LorvoVia.Foundation.Enums
{
    public enum DataGridControlType : int
    {
        Unknown = 0,
        SingleLineTextBox = 1,
        MultiLineTextBox = 2,
        Label = 3,
        Hyperlink = 4,
        DropDown = 5,
        Checkbox = 6,
        Lookup = 7,
        Image = 8,
        HiddenField = 9
    }
}
