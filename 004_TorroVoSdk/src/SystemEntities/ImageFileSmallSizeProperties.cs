/*
 * This is a code-generated file. Manual changes to this file will be lost if the source class changes. Manual changes will be lost any time the source class changes. 
 * Please make changes to the source class first, then use generation tools to update these Entity, Surrogate, and OData  classes. Then notify developers.
*/
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Column names for the imagefilesmallsize table; the entity's field lists and queries refer to
    /// these instead of repeating the literals.
    /// </summary>
    public static class ImageFileSmallSizeProperties
    {
        
        #region Database Table Properties
        public static readonly string DatabaseTableName = "imagefilesmallsize";
        public static readonly string DatabasePrimaryKeyName = "imagefilesmallsizeid";
        
        public static readonly string ImageFileId = "imagefileid";
        public static readonly string ImageType = "imagetype";
        public static readonly string Data = "data";
        /// <summary>
        /// Alias of the joined image file's name column, filled only when a query asks for
        /// formatted data.
        /// </summary>
        public static readonly string ImageFileIdName = "imagefileid_cwname";



        
        #endregion

    }
}
