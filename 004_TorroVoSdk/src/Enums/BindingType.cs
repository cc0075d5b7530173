namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// How a data view column is bound to its record. Zero is left for unset.
    /// </summary>
    public enum BindingType
    {
        /// <summary>
        /// Bound by the field's id.
        /// </summary>
        Id = 1
    }
}
