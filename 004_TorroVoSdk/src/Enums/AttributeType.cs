namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// The display type of a record attribute. The numbers are DataType's for the same type; ID is
    /// its UniqueIdentifier. Decimal values are shown as Money.
    /// </summary>
    public enum AttributeType
    {
        Text = DataType.Text,
        Date = DataType.Date,
        DateTime = DataType.DateTime,
        Integer = DataType.Integer,
        Money = DataType.Money,
        Boolean = DataType.Boolean,
        ID = DataType.UniqueIdentifier,
        Time = DataType.Time
    }
}
