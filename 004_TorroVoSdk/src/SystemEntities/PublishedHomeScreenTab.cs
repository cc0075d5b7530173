/*
 * A serializable home screen tab: an id, a label and a tab type, with an optional dashboard id,
 * data view id and business object name.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedHomeScreenTab
    {
		[DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string DisplayName { get; set; }
		[DataMember]
		public Guid? DashboardId { get; set; }
		[DataMember]
		public Guid? DataViewId { get; set; }
		[DataMember]
		public string BusinessObjectName { get; set; }

		[DataMember]
		public HomeScreenTabType TabType { get; set; }
    }
}
