namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Column names and text limits for the businessobjectadvancedfilter table.
    /// </summary>
    public static class BusinessObjectAdvancedFilterProperties
    {
        /// <summary>
        /// Names are lowercase and must match the columns exactly.
        /// </summary>
        public static readonly string DatabaseTableName = "businessobjectadvancedfilter";

        public static readonly string DatabasePrimaryKeyName = "businessobjectadvancedfilterid";

        public static readonly string PrimaryFieldName = "name";

        public static readonly string Name = "name";

        /// <summary>
        /// 'BusinessObjectId'.<br />
        /// </summary>
        public static readonly string BusinessObjectId = "businessobjectid";

        /// <summary>
        /// 'IsParentField'.<br />
        /// </summary>
        public static readonly string IsParentField = "isparentfield";

        /// <summary>
        /// 'BusinessObjectRelationshipId'.<br />
        /// </summary>
        public static readonly string BusinessObjectRelationshipId = "businessobjectrelationshipid";

        /// <summary>
        /// 'BusinessObjectFieldId'.<br />
        /// </summary>
        public static readonly string BusinessObjectFieldId = "businessobjectfieldid";

        /// <summary>
        /// 'FilterDisplayTypeId'.<br />
        /// </summary>
        public static readonly string FilterDisplayTypeId = "filterdisplaytypeid";

        /// <summary>
        /// 'DisplayOrder'.<br />
        /// </summary>
        public static readonly string DisplayOrder = "displayorder";

        /// <summary>
        /// 'LabelId'.<br />
        /// </summary>
        public static readonly string LabelId = "labelid";

        /// <summary>
        /// 'CanBeCustomized'.<br />
        /// </summary>
        public static readonly string CanBeCustomized = "canbecustomized";

        /// <summary>
        /// 'OriginatingProductId'.<br />
        /// </summary>
        public static readonly string OriginatingProductId = "originatingproductid";

        /// <summary>
        /// 'BusinessObjectIdName'.<br />
        /// </summary>
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";

        /// <summary>
        /// 'BusinessObjectFieldIdName'.<br />
        /// </summary>
        public static readonly string BusinessObjectFieldIdName = "businessobjectfieldid_cwname";

        /// <summary>
        /// 'OriginatingProductIdName'.<br />
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

        /// <summary>
        /// 'LabelIdName'.<br />
        /// </summary>
        public static readonly string LabelIdName = "labelid_cwname";

        /// <summary>
        /// 'BusinessObjectRelationshipIdName'.<br />
        /// </summary>
        public static readonly string BusinessObjectRelationshipIdName = "businessobjectrelationshipid_cwname";

        /// <summary>
        /// 'FilterDisplayTypeIdName'.<br />
        /// </summary>
        public static readonly string FilterDisplayTypeIdName = "filterdisplaytypeid_cwname";

        /// <summary>
        /// The text value field '<see cref="Name"/>' can accept a maximum of 128 characters.
        /// </summary>
        public static readonly int Name_MaxLength = 128;

        /// <summary>
        /// The text value field '<see cref="BusinessObjectIdName"/>' can accept a maximum of 128 characters.
        /// </summary>
        public static readonly int BusinessObjectIdName_MaxLength = 128;

        /// <summary>
        /// The text value field '<see cref="BusinessObjectFieldIdName"/>' can accept a maximum of 128 characters.
        /// </summary>
        public static readonly int BusinessObjectFieldIdName_MaxLength = 128;

        /// <summary>
        /// The text value field '<see cref="BusinessObjectRelationshipIdName"/>' can accept a maximum of 450 characters.
        /// </summary>
        public static readonly int BusinessObjectRelationshipIdName_MaxLength = 450;

        /// <summary>
        /// The text value field '<see cref="LabelIdName"/>' can accept a maximum of 4000 characters.
        /// </summary>
        public static readonly int LabelIdName_MaxLength = 4000;

        /// <summary>
        /// The text value field '<see cref="OriginatingProductIdName"/>' can accept a maximum of 200 characters.
        /// </summary>
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
