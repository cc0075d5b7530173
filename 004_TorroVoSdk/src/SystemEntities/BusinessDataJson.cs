/*
 * A serializable set of field values under one Id. Add appends one BusinessDataFieldJson holding
 * the field name, its raw value and the text shown for it. Repeated names are not merged: each
 * call adds another entry to Fields.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class BusinessDataJson
	{
		[DataMember]
		public Guid Id { get; set; }
		public BusinessDataJson()
		{
			Fields = new List<BusinessDataFieldJson>();
		}
		[DataMember]
		public List<BusinessDataFieldJson> Fields { get; set; }

		public void Add(string fieldName, object value, string displayValue)
		{
			Fields.Add(new BusinessDataFieldJson { FieldName = fieldName, Value = value, DisplayValue = displayValue });
		}
	}

	[DataContract]
	public class BusinessDataFieldJson
	{
		[DataMember]
		public string FieldName { get; set; }

		[DataMember]
		public object Value { get; set; }

		[DataMember]
		public string DisplayValue { get; set; }
	}

}
