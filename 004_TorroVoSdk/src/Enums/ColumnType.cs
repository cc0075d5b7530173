namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// How a data view column shows its value. Zero is left for unset.
    /// </summary>
    public enum ColumnType
    {
        Text = 1,
        Yesno = 2,
        LocalizableString = 3,
        ComponentReference = 4
    }
}
