/*
 * Models one section of a published form tab, holding its layout, label, instructions and the list
 * of fields it shows. The AddField overloads funnel into a single method that appends to
 * FormFields, which the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
     public class PublishedDataFormSection
     {
        public PublishedDataFormSection() 
        {
            FormFields = new List<PublishedDataFormField>();
        }

		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public Guid DataFormTabId { get; set; }

        [DataMember]
        public string UniqueName { get; set; }

		[DataMember]
		public bool ShowInstructions { get; set; }

		[DataMember]
		public bool ShowSectionLabel { get; set; }

		[DataMember]
		public bool Visible { get; set; }

		[DataMember]
		public SectionLayout Layout { get; set; }

		[DataMember]
		public int TabColumnPosition { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Instructions { get; set; }

		[DataMember]
		public List<PublishedDataFormField> FormFields { get; set; }

		internal Guid? InstructionsId { get; set; }

		internal Guid? SectionLabelId { get; set; }

		internal void AddField(string fieldName, int order, string label)
		{
			this.AddField(fieldName, label);
		}

		/// <summary>
		/// Passes the label as the tooltip too, so AddField("Name", "Full name") yields a field
		/// whose Label and Tooltip are both Full name.
		/// </summary>
		internal void AddField(string fieldName, string label)
		{
			this.AddField(fieldName, label, label);
		}

		/// <summary>
		/// New fields start visible, labelled and auto-expanding; their Id, DisplayOrder and
		/// DataFormSectionId keep their default values.
		/// </summary>
		internal void AddField(string fieldName, string label, string toolTip)
		{
			this.FormFields.Add(new PublishedDataFormField { Label = label, BusinessObjectFieldName = fieldName, Tooltip = toolTip, Visible = true, ShowLabel = true, AutoExpandMultiline = true });
		}
	}
}
