/*
 * Describes one entry in a published navigation sub-group: its type, label, image and target, plus
 * optional child record, relationship and dashboard references and whether it opens as a dialog.
 * It has no behaviour of its own. LabelId is excluded from the data contract, and every other
 * property is part of it.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class PublishedNavigationItem
	{
		[DataMember]
		public string UniqueName { get; set; }

		[DataMember]
		public NavigationItemType ItemType { get; set; }

		[DataMember]
		public string Label { get; set; }
        
        [DataMember]
        public string ImageName { get; set; }

        [DataMember]
        public bool PassParameters { get; set; }

        [DataMember]
        public string TargetPageOrView { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public bool UseRelativePath { get; set; }

        [DataMember]
        public bool UserResourcePath { get; set; }

        [DataMember]
        public string ChildRecordBusinessObjectName { get; set; }

        [DataMember]
        public Guid? ChildRecordBusinessObjectId { get; set; }

        [DataMember]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [DataMember]
        public bool OpenDialog { get; set; }

        [DataMember]
        public Guid? DashboardId { get; set; }

        [IgnoreDataMember]
        public Guid? LabelId { get; set; }
    }
}
