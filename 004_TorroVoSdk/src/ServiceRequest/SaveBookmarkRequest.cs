/*
 * Data contract for saving a named bookmark against a business object, optional data view and
 * target page or view, with an image name.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class SaveBookmarkRequest {
        [DataMember]
        public string BusinessObject { get; set; }
        [DataMember]
        public Guid? DataViewId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string TargetPageOrViewName { get; set; }
        [DataMember]
        public string ImageName { get; set; }
    }
}
