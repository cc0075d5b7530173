/*
 * Gathers the lowercase column names of the businessobjectindex table, which match the keys
 * BusinessObjectIndex uses in SetValue and its records. It also holds the _cwname aliases that the
 * formatted-data query gives to joined display names. The length limits for the text columns sit
 * here as well, so callers can refer to fields without repeating string literals.
 */
using Newtonsoft.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    public static class BusinessObjectIndexProperties
    {
        public static readonly string DatabaseTableName = "businessobjectindex";
        public static readonly string DatabasePrimaryKeyName = "businessobjectindexid";
        /// <summary>
        /// The index name serves as the primary display field. It is also the default sort column
        /// in the request query.
        /// </summary>
        public static readonly string PrimaryFieldName = "indexname";

        public static readonly string BusinessObjectId = "businessobjectid";
        public static readonly string IndexName = "indexname";
        public static readonly string SystemCreated = "systemcreated";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string IsUnique = "isunique";
        public static readonly string IndexFields = "indexfields";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string ShortIndexName = "shortindexname";
        public static readonly string IndexFillFactor = "indexfillfactor";
        public static readonly string IsCreated = "iscreated";
        /// <summary>
        /// These aliases name the joined business object proper-case name and the product name,
        /// which are present only when formatted data is requested.
        /// </summary>
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

        /// <summary>
        /// Maximum lengths for the text and display-name columns. IndexName_MaxLength, for example,
        /// limits IndexName to 128 characters.
        /// </summary>
        public static readonly int IndexName_MaxLength = 128;
        public static readonly int IndexFields_MaxLength = 4000;
        public static readonly int ShortIndexName_MaxLength = 64;
        public static readonly int BusinessObjectIdName_MaxLength = 128;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
