/*
 * Column and alias names for the businessobjectactivity table as static strings, so callers can
 * refer to fields and joined names without retyping literals.
 */
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    public static class BusinessObjectActivityProperties
    {
		public static readonly string DatabaseTableName = "businessobjectactivity";

		public static readonly string DatabasePrimaryKeyName = "businessobjectactivityid";

        public static readonly string BusinessObjectId = "businessobjectid";

        public static readonly string ReferenceBusinessObjectId = "referencebusinessobjectid";

        public static readonly string Enabled = "enabled";

        public static readonly string OriginatingProductId = "originatingproductid";

        /// <summary>
        /// These _cwname names match the aliases that the query methods give to joined display-name
        /// fields; the MaxLength values pair with them.
        /// </summary>
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";

        public static readonly string ReferenceBusinessObjectIdName = "referencebusinessobjectid_cwname";

        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

        public static readonly int BusinessObjectIdName_MaxLength = 128;

        public static readonly int ReferenceBusinessObjectIdName_MaxLength = 128;

        public static readonly int OriginatingProductIdName_MaxLength = 200;

    }
}
