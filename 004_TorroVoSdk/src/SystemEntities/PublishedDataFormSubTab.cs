/*
 * Plain data holder for a form sub-tab: id and label, with an optional dashboard id, child
 * business object name and relationship id.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class PublishedDataFormSubTab
    {
        public Guid Id { get; set; }

        public string Label { get; set; }

        public Guid? DashboardId { get; set; }

        public string ChildRecordBusinessObjectName { get; set; }

        public Guid? BusinessObjectRelationshipId { get; set; }
    }
}
