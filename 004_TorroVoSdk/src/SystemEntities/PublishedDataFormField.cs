/*
 * Describes one field placed on a published form section, carrying display settings, the bound
 * business object field, lookup and child-record options, and button settings. It is a plain
 * property bag with no behaviour of its own; sections create instances through their AddField
 * methods and list them in FormFields. Only members marked DataMember belong to the data contract,
 * and the internal members at the end are not marked, so they stay outside it.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
    public class PublishedDataFormField
    {
		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public int DisplayOrder { get; set; }

		[DataMember]
		public int? SectionColumnPosition { get; set; }

		[DataMember]
		public bool ShowLabel { get; set; }

		[DataMember]
		public bool PassParameters { get; set; }

        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Tooltip { get; set; }

        [DataMember]
        public string ButtonTooltip { get; set; }

        [DataMember]
        public string BusinessObjectFieldName { get; set; }

        [DataMember]
        public string ChildRecordBusinessObjectName { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectFieldName { get; set; }

        [DataMember]
        public bool Visible { get; set; }
        
        /// <summary>
        /// The nullable booleans here and below (AlwaysSubmit, DisplayButton, the ButtonAvailable
        /// flags and ReadOnly) have three states, so null is distinct from false and code reading
        /// them must handle it.
        /// </summary>
        [DataMember]
        public bool? AlwaysSubmit { get; set; }

        [DataMember]
        public string ControlName { get; set; }

        [DataMember]
        public int? Height { get; set; }

        [DataMember]
        public Guid? DefaultViewId { get; set; }

        [DataMember]
        public bool RestrictToDefaultView { get; set; }

        [DataMember]
        public Guid? FilterByBusinessObjectFieldId { get; set; }

        [DataMember]
        public Guid? ReferenceObjectFieldId { get; set; }

        [DataMember]
        public string FilterByXml { get; set; }

        [DataMember]
        public bool? DisplayButton { get; set; }

        [DataMember]
        public string ButtonFunctionName { get; set; }

        [DataMember]
        public string ButtonImage { get; set; }

        [DataMember]
        public bool? ButtonAvailableInCreateMode { get; set; }

        [DataMember]
        public bool? ButtonAvailableInInactiveMode { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public bool UseRelativePath { get; set; }

        [DataMember]
        public FieldControlType FieldControlType { get; set; }  

        [DataMember]
        public FieldRequirement FieldRequirement { get; set; }

        [DataMember]
        public ChildRecordDisplayType ChildRecordDisplayType { get; set; }

        [DataMember]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [DataMember]
        public bool? ReadOnly { get; set; }

        [DataMember]
        public Guid DataFormSectionId { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public FieldAccess FieldAccess { get; set; }

        [DataMember]
        public bool Secure { get; set; }

        [DataMember]
        public bool AutoExpandMultiline { get; set; }

        [DataMember]
        public bool DisableAutoComplete { get; set; }

        [DataMember]
        public int? BusinessObjectReferenceDisplay { get; set; }

        [DataMember]
        public bool ShowTooltip { get; set; }
        
        /// <summary>
        /// These internal members carry no DataMember, so they are not part of the data contract;
        /// only code in this assembly can set or read them.
        /// </summary>
        internal string ExcludedOptionSetValues { get; set; }

        /// <summary>
        /// There is one nullable default slot per kind of value (bool, int, decimal, Guid and
        /// today's date), so an unset default is null rather than zero or false.
        /// </summary>
        internal bool? DefaultBooleanValue { get; set; }

        internal int? DefaultNumericValue { get; set; }

        internal decimal? DefaultDecimalValue { get; set; }

        internal Guid? DefaultGUIDValue { get; set; }

        internal bool? DefaultToTodaysDate { get; set; }

        /// <summary>
        /// LabelId, TooltipId and ButtonTooltipId sit beside the serialized Label, Tooltip and
        /// ButtonTooltip strings but stay out of the contract.
        /// </summary>
        internal Guid? LabelId { get; set; }

        internal Guid? TooltipId { get; set; }

        internal Guid? ButtonTooltipId { get; set; }
    }
}
