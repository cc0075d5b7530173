/*
 * Identifies a bookmark target by business object, optional data view id and page or view name.
 */
using System;

namespace TorroVo.Sdk.ServiceRequest {
    public class CheckBookmarksRequest {
        public string BusinessObject { get; set; }
        public Guid? DataViewId { get; set; }
        public string TargetPageOrViewName { get; set; }
    }
}
