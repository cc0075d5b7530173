/*
 * Carries a filter ready to show on screen: its field type and metadata, the operator, a label and
 * tooltip, the control name, any option values, a required flag, and the current filter value and
 * text.
 */
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities.Published
{
	public class PublishedAdvancedFilter
	{
		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public BusinessObjectFieldType FieldType { get; set; }

		[DataMember]
		public ConditionOperatorType OperatorType { get; set; }

		[DataMember]
		public string BusinessObjectName { get; set; }

		[DataMember]
		public bool IsDateRange { get; set; }

		[DataMember]
		public string Label { get; set; }

		[DataMember]
		public string Tooltip { get; set; }

		[DataMember]
		public string ControlName { get; set; }

		[DataMember]
		public BusinessObjectField Field { get; set; }

		/// <summary>
		/// Not initialized, so it is null until set.
		/// </summary>
		[DataMember]
		public List<PublishedOptionSetValue> OptionSetValues { get; set; }

		[DataMember]
		public bool IsRequired { get; set; }

		[DataMember]
		public string FilterValue { get; set; }

		[DataMember]
		public string FilterText { get; set; }

		/// <summary>
		/// IgnoreDataMember keeps LabelId and DisplayOrder out of data contract serialization; they
		/// exist only in memory.
		/// </summary>
		[IgnoreDataMember]
		public Guid LabelId { get; set; }

		[IgnoreDataMember]
		public int DisplayOrder { get; set; }
	}
}
