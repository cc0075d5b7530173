/*
 * Holds the column names of businessobjectfunctionparameter as string values, so views such as
 * DataView can refer to fields by member instead of literal strings. The _cwname members name the
 * display aliases that the listing query adds when formatted data is requested. The _MaxLength
 * members give length limits for the name and display-name values.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk;
    
    using LorvoVia.Foundation;
    using LorvoVia.Foundation.Interface;
    using LorvoVia.Foundation.Extensions;
    
    using System;
    /// <summary>
    /// Business Object Function Parameter Properties description
    /// </summary>
    public static class BusinessObjectFunctionParameterProperties
    {
        
        /// <summary>
        /// These are static readonly rather than const, so unlike the entity's own constants they
        /// cannot serve as switch case labels.
        /// </summary>
        public static readonly string DatabaseTableName = "businessobjectfunctionparameter";
        public static readonly string DatabasePrimaryKeyName = "businessobjectfunctionparameterid";
        /// <summary>
        /// PrimaryFieldName and Name refer to the same column, name.
        /// </summary>
        public static readonly string PrimaryFieldName = "name";

        public static readonly string BusinessObjectFunctionId = "businessobjectfunctionid";
        public static readonly string Name = "name";
        public static readonly string ParameterType = "parametertype";
        public static readonly string ParameterOrder = "parameterorder";
        public static readonly string SystemCreated = "systemcreated";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";

        public static readonly string BusinessObjectFunctionIdName = "businessobjectfunctionid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        /// <summary>
        /// This is the alias that the optionsetvalue join in the listing query fills with the text
        /// for parametertype.
        /// </summary>
        public static readonly string ParameterTypeName = "parametertype_cwname";

        /// <summary>
        /// Name_MaxLength is 200, the same as OriginatingProductIdName_MaxLength, while
        /// BusinessObjectFunctionIdName_MaxLength is 128.
        /// </summary>
        public static readonly int Name_MaxLength = 200;
        public static readonly int BusinessObjectFunctionIdName_MaxLength = 128;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
     }
}
