using TorroVo.Portal.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    /// <summary>
    /// The website widget settings.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WebsiteWidgetSettings
    {
        /// <summary>
        /// The widget identifier.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// The widget type.
        /// </summary>
        [DataMember]
        public WebsiteWidgetType Type { get; set; }

        /// <summary>
        /// The business object identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? BusinessObjectId { get; set; }

        /// <summary>
        /// The data view identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? DataViewId { get; set; }

        /// <summary>
        /// The data form identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? DataFormId { get; set; }

        /// <summary>
        /// The HTML file identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? HtmlFileId { get; set; }

        /// <summary>
        /// The website widget identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? WebsiteWidgetId { get; set; }

        /// <summary>
        /// The target page identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? TargetPageId { get; set; }

        /// <summary>
        /// The function name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string FunctionName { get; set; }

        /// <summary>
        /// The data form save action identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? DataFormSaveActionId { get; set; }

        /// <summary>
        /// The the localized string identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? LocalizedStringId { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, DataContractSerializer leaves this out when it is false.
        /// Readers get false either way.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool DisplayAddNew { get; set; }

        /// <summary>
        /// Same as DisplayAddNew. ListActionId is likewise omitted when it is 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool AllowListExport { get; set; }

        /// <summary>
        /// The list action identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ListActionId { get; set; }

        /// <summary>
        /// The splash screen identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? WebsiteSplashScreenId { get; set; }

        /// <summary>
        /// The split button view identifiers.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<Guid> ViewIds { get; set; }

        /// <summary>
        /// The split button view names.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<string> ViewNames { get; set; }

        //
        // serialize methods below are used to exclude object ids when null
        // see additional info https://www.newtonsoft.com/json/help/html/ConditionalProperties.htm
        //
        
        public bool ShouldSerializeBusinessObjectId()
        {
            // Newtonsoft.Json matches each method to its property by name, so renaming a property
            // without renaming its method quietly disables it. DataContractSerializer ignores
            // these methods and relies on EmitDefaultValue. TargetPageId, FunctionName,
            // DataFormSaveActionId, LocalizedStringId, ViewIds and ViewNames have no such method,
            // so Newtonsoft.Json writes them as null unless the serializer settings drop nulls.
            return BusinessObjectId.HasValue;
        }
        
        public bool ShouldSerializeDataViewId()
        {
            return DataViewId.HasValue;
        }
        
        public bool ShouldSerializeDataFormId()
        {
            return DataFormId.HasValue;
        }
        
        public bool ShouldSerializeHtmlFileId()
        {
            return HtmlFileId.HasValue;
        }
        
        public bool ShouldSerializeWebsiteWidgetId()
        {
            return WebsiteWidgetId.HasValue;
        }
        
        public bool ShouldSerializeWebsiteSplashScreenId()
        {
            // Id and Type have no condition and are always written by Newtonsoft.Json.
            return WebsiteSplashScreenId.HasValue;
        }
    }
}
