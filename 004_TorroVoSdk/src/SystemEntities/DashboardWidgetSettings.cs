/*
 * Stores every option a dashboard widget may use in one flat class: data view, business object,
 * chart, report, HTML resource, list view and header choices. The ShouldSerialize methods trim
 * XmlSerializer and Json.NET output. IDs are written only when they are set, strings only when
 * they are not null or empty, and ChartGroup only when it is not Undefined. Boolean flags follow a
 * stricter rule: they are written only when true, so both false and null disappear and a reader
 * finds no value.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    [XmlType(TypeName = "settings")]
    public class DashboardWidgetSettings
    {
        [DataMember]
        public DashboardWidgetType Type { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public Guid? DataViewId { get; set; }

        [DataMember]
        public string DataViewType { get; set; }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public Guid? ChartId { get; set; }

        [DataMember]
        public ChartGroup ChartGroup { get; set; }

        [DataMember]
        public string HTMLWebResource { get; set; }

        [DataMember]
        public string HTMLWebResourceRelativePath { get; set; }

        [DataMember]
        public bool UseRelativePath { get; set; }

        [DataMember]
        public bool? ViewOnly { get; set; }

        [DataMember]
        public bool? Impersonated { get; set; }

        [DataMember]
        public string HeaderColour { get; set; }

        [DataMember]
        public string ParentIdFieldName { get; set; }

        [DataMember]
        public Guid? RelationshipId { get; set; }

        /// <summary>
        /// HideHeader and FullSize have no ShouldSerialize method, unlike most members here, so
        /// they are always written, whether true or false.
        /// </summary>
        [DataMember]
        public bool HideHeader { get; set; }

        [DataMember]
        public bool FullSize { get; set; }

        [DataMember]
        public Guid? ReportId { get; set; }

        [DataMember]
        public bool? HideNewRecordButton { get; set; }

        [DataMember]
        public string BusinessObjectIcon { get; set; }

        [DataMember]
        public string ListViewChipField { get; set; }

        [DataMember]
        public string ListViewIconField { get; set; }

        [DataMember]
        public bool? ListViewHideLabel { get; set; }

        /// <summary>
        /// Guid? members such as DataViewId are written whenever they hold a value, and Guid.Empty
        /// still counts as a value.
        /// </summary>
        public bool ShouldSerializeDataViewId()
        {
            return this.DataViewId != null;
        }

        public bool ShouldSerializeRelationshipId()
        {
            return this.RelationshipId != null;
        }

        public bool ShouldSerializeUrl()
        {
            // IsNullOrEmpty does not filter whitespace, so a Url of " " is still written.
            return !string.IsNullOrEmpty(this.Url);
        }

        public bool ShouldSerializeDataViewType()
        {
            return !string.IsNullOrEmpty(this.DataViewType);
        }

        public bool ShouldSerializeBusinessObjectId()
        {
            return this.BusinessObjectId != null;
        }

        public bool ShouldSerializeBusinessObjectName()
        {
            return !string.IsNullOrEmpty(this.BusinessObjectName);
        }

        public bool ShouldSerializeHTMLWebResource()
        {
            return !String.IsNullOrEmpty(this.HTMLWebResource);
        }

        public bool ShouldSerializeViewOnly()
        {
            // ViewOnly = true is written. False and null are both omitted, so an explicit false
            // reads back as null.
            if (ViewOnly != null) { return ViewOnly.Value; } else { return false; }
        }

        public bool ShouldSerializeImpersonated()
        {
            if (Impersonated != null) { return Impersonated.Value; } else { return false; }
        }

        public bool ShouldSerializeChartId()
        {
            return this.ChartId != null;
        }

        public bool ShouldSerializeChartGroup()
        {
            // A ChartGroup equal to the Undefined member is dropped; every other member is
            // written.
            return this.ChartGroup != ChartGroup.Undefined;
        }

        public bool ShouldSerializeHeaderColour()
        {
            return !string.IsNullOrEmpty(this.HeaderColour);
        }

        public bool ShouldSerializeParentIdFieldName()
        {
            return !string.IsNullOrEmpty(this.ParentIdFieldName);
        }

        public bool ShouldSerializeReportId()
        {
            return this.ReportId != null;
        }

        public bool ShouldSerializeHideNewRecordButton()
        {
            if (HideNewRecordButton != null) { return HideNewRecordButton.Value; } else { return false; }
        }
        
        public bool ShouldSerializeUseRelativePath()
        {
            // A plain bool, so false is dropped. XmlSerializer leaves an absent value at its
            // default, so it still reads back as false.
            return this.UseRelativePath;
        }
        
        public bool ShouldSerializeHTMLWebResourceRelativePath()
        {
            return !string.IsNullOrEmpty(this.HTMLWebResourceRelativePath);
        }

        public bool ShouldSerializeListViewHideLabel()
        {
            // GetValueOrDefault turns null into false, so only an explicit true is written. This
            // matches the ViewOnly, Impersonated and HideNewRecordButton checks.
            return this.ListViewHideLabel.GetValueOrDefault();
        }

        public bool ShouldSerializeListViewChipField()
        {
            return !string.IsNullOrEmpty(this.ListViewChipField);
        }

        public bool ShouldSerializeListViewIconField()
        {
            return !string.IsNullOrEmpty(this.ListViewIconField);
        }
    }
}
