/*
 * Represents a published navigation group that holds sub-groups, which in turn hold items; AddItem
 * is the entry point that routes items into them. Child record and default view settings let a
 * group point at related records. LabelId and ChildRecordBusinessObjectId are kept out of the data
 * contract.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedNavigationGroup
    {
        public PublishedNavigationGroup()
        {
            SubGroups = new List<PublishedNavigationSubGroup>();
        }

		[DataMember]
		public Guid Id { get; set; }

        [DataMember]
        public NavigationGroupType GroupType { get; set; }

        [DataMember]
        public string GroupLabel { get; set; }

        [DataMember]
        public string UniqueName { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public bool UseRelativePath { get; set; }

        [DataMember]
        public string ChildRecordBusinessObjectName { get; set; }

        [DataMember]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [IgnoreDataMember]
        public Guid? ChildRecordBusinessObjectId { get; set; }

        [DataMember]
        public Guid? DefaultViewId { get; set; }

        [DataMember]
        public bool RestrictToDefaultView { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        [IgnoreDataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public bool DisplayInDrawerMode { get; set; }

        [DataMember]
        public List<PublishedNavigationSubGroup> SubGroups { get; set; }

        internal void AddItem(NavigationItem item)
        {
            // Items always go into the first sub-group. On an empty group, a sub-group labelled
            // Related Records with the unique name RelatedItems is created first, so the first
            // call leaves SubGroups.Count at 1.
            if (SubGroups.Count == 0)
            {
                SubGroups.Add(new PublishedNavigationSubGroup { Label = "Related Records", UniqueName = "RelatedItems"});
            }

            this.SubGroups[0].AddItem(item);
        }
    }
}
