using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Product Component
    /// </summary>
    public static class ProductComponentProperties
    {
        /// <summary>
        /// Must match ProductComponent.DatabaseTableName; the two are declared separately.
        /// </summary>
        public static readonly string DatabaseTableName = "productcomponent";
        public static readonly string DatabasePrimaryKeyName = "productcomponentid";
        /// <summary>
        /// Component
        /// </summary>
        public static readonly string ComponentId = "componentid";
        /// <summary>
        /// Product
        /// </summary>
        public static readonly string ProductId = "productid";
        /// <summary>
        /// Type
        /// </summary>
        public static readonly string ComponentType = "componenttype";
        /// <summary>
        /// Excluded
        /// </summary>
        public static readonly string Excluded = "excluded";
        /// <summary>
        /// Changed Fields
        /// </summary>
        public static readonly string ChangedFields = "changedfields";
        /// <summary>
        /// Component Data
        /// </summary>
        public static readonly string ComponentData = "componentdata";
        /// <summary>
        /// Name
        /// </summary>
        public static readonly string ProductIdName = "productid_cwname";
        /// <summary>
        /// Length limit for the product display name that joins in as productid_cwname.
        /// </summary>
        public static readonly int ProductIdName_MaxLength = 200;
    }
}
