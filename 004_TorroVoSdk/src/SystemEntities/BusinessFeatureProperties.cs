namespace  TorroVo.Sdk.SystemEntities {
/// <summary>
  /// Static class containing constant values related to BusinessFeature 
  /// </summary>
  public static class BusinessFeatureProperties {
    /// <summary>
    /// The name of the database table where this record is stored.
    /// </summary>
    public static readonly string DatabaseTableName = "businessfeature";
    /// <summary>
    /// The name of the database field that stores the unique identifier that relates to this record.  For example this will be "incidentid" for an Incident Record.
    /// </summary>
    public static readonly string DatabasePrimaryKeyName = "businessfeatureid";
    /// <summary>
    /// The name of the database field that stores the field that relates to the 'primary' display name for this record.
    /// </summary>
    public static readonly string PrimaryFieldName = "name";
    /// <summary>
    /// The name of the database field that stores the Name value. This is the alternate key that identifies a record.
    /// </summary>
    public static readonly string Name  = "name";
    /// <summary>
    /// Used as the length limit for the name column.
    /// </summary>
    public static readonly int Name_MaxLength = 200;
  }
}
