/*
 * Static column names, aliases and length limits for the localizedstring table. LocalizedString
 * uses them as record keys in ToBusinessData, as field lists and conditions in its queries, and in
 * its DataView.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System.Xml.Serialization;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    public static class LocalizedStringProperties
    {
        
        #region Database Table Properties
        /// <summary>
        /// These are static readonly rather than const, so they cannot serve as switch case labels.
        /// LocalizedString.SetValue matches literal copies and its own const key instead, so a
        /// renamed column must change there too.
        /// </summary>
        public static readonly string DatabaseTableName = "localizedstring";
        public static readonly string DatabasePrimaryKeyName = "localizedstringid";
        
        /// <summary>
        /// Holds the same column name as SimpleText.
        /// </summary>
        public static readonly string PrimaryFieldName = "simpletext";
        public static readonly string Name = "name";
        public static readonly string SimpleText = "simpletext";
        public static readonly string ObjectId = "objectid";
        public static readonly string ObjectTableName = "objecttablename";
        public static readonly string ObjectFieldName = "objectfieldname";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string AvailableInMobile = "availableinmobile";
        public static readonly string ContainTranslations = "containtranslations";
        public static readonly string TranslationsJson = "translationsjson";
        /// <summary>
        /// Alias under which the product join in RetrieveMultipleQuery returns the product name.
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

        public static readonly int Name_MaxLength = 450;
        public static readonly int SimpleText_MaxLength = 4000;
        public static readonly int ObjectTableName_MaxLength = 128;
        public static readonly int ObjectFieldName_MaxLength = 128;
        public static readonly int OriginatingProductIdName_MaxLength = 200;



        
        #endregion

    }
}
