/*
 * Publishes the imagefile table name, primary key and column names as shared read-only strings,
 * plus maximum lengths for four text columns, so callers can name columns without typing literals.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public static class ImageFileProperties
    {
        #region Table
        public static readonly string DatabaseTableName = "imagefile";
        public static readonly string DatabasePrimaryKeyName = "imagefileid";
        #endregion
        #region Attributes

        public static readonly string Name = "name";
        public static readonly string Extension = "extension";
        public static readonly string FileSize = "filesize";
        public static readonly string BusinessObjectRecordId = "businessobjectrecordid";
        public static readonly string BusinessObjectTableName = "businessobjecttablename";
        public static readonly string BusinessObjectFieldName = "businessobjectfieldname";
        public static readonly string Data = "data";
        #endregion
        #region Attribute MaxLengths

        /// <summary>
        /// Maximum lengths exist only for the text columns; FileSize, BusinessObjectRecordId and
        /// Data have no entry.
        /// </summary>
        public static readonly int Name_MaxLength = 280;
        public static readonly int Extension_MaxLength = 50;
        public static readonly int BusinessObjectTableName_MaxLength = 128;
        public static readonly int BusinessObjectFieldName_MaxLength = 128;

        #endregion
    }
}
