/*
 * Holds the dataformtab column names, the _cwname aliases that DataFormTab's formatted-data query
 * gives joined display values, and maximum text lengths. DataFormTab uses them, for example, to
 * define DataView columns.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public static class DataFormTabProperties
    {
        #region Database Object Properties
        /// <summary>
        /// These are static readonly rather than const, so unlike DataFormTab's constants they
        /// cannot be used as switch case labels.
        /// </summary>
        public static readonly String DatabaseTableName = "dataformtab";
        public static readonly String DatabasePrimaryKeyName = "dataformtabid";
        /// <summary>
        /// Same column as UniqueName, which DataFormTab.DataView marks as the primary column.
        /// </summary>
        public static readonly String PrimaryFieldName = "uniquename";

        public static readonly String DataFormId = "dataformid";
        public static readonly String UniqueName = "uniquename";
        public static readonly String Layout = "layout";
        public static readonly String DisplayOrder = "displayorder";
        public static readonly String Visible = "visible";
        public static readonly String Column1Width = "column1width";
        public static readonly String Column2Width = "column2width";
        public static readonly String Column3Width = "column3width";
        public static readonly String CanBeCustomized = "canbecustomized";
        public static readonly String OriginatingProductId = "originatingproductid";
        public static readonly String BusinessModuleId = "businessmoduleid";
        public static readonly String LabelId = "labelid";
        public static readonly String ShowLabel = "showlabel";

        #endregion

        #region Data Name Properties

        /// <summary>
        /// These must equal the aliases passed to DataField in DataFormTab.RetrieveMultipleQuery; a
        /// mismatch leaves the view column empty.
        /// </summary>
        public static readonly String BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly String LabelIdName = "labelid_cwname";
        public static readonly String DataFormIdName = "dataformid_cwname";
        public static readonly String OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly String LayoutName = "layout_cwname";

        #endregion

        #region Element Lengths

        /// <summary>
        /// Maximum lengths for the tab name and for the joined display names.
        /// </summary>
        public static readonly Int32 UniqueName_MaxLength = 100;
        public static readonly Int32 BusinessModuleIdName_MaxLength = 200;
        public static readonly Int32 DataFormIdName_MaxLength = 100;
        public static readonly Int32 LabelIdName_MaxLength = 4000;
        public static readonly Int32 OriginatingProductIdName_MaxLength = 200;
        #endregion
    }
}
