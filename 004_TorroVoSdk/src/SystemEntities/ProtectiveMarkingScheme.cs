/*
 * Holds one protective marking scheme row as a cacheable, serializable object. Column values
 * arrive one at a time through SetValue and go back out through ToBusinessData as a
 * ProtectiveMarkingSchemeRecord. From the nullable ids it builds a PrintFormat and a
 * PrintLocation, filling fixed defaults where a column is null. The font style and colour text
 * that Format uses are plain properties that no method here fills, so a caller sets them before
 * reading Format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class ProtectiveMarkingScheme : CachedInstance, ICacheData
	{
		public const string DatabaseTableName = "protectivemarkingscheme"; 
		public const string DatabasePrimaryKeyName = "protectivemarkingschemeid";
		public const string PrimaryFieldName = "name";

		public ProtectiveMarkingScheme() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Fields
		[DataMember]
        public bool? Bold { get; set; }

		[DataMember]
        public bool? DisplayText { get; set; }

		[DataMember]
        public int? FontColourId { get; set; }

		[DataMember]
        public int? FontSizeId { get; set; }

		[DataMember]
        public int? FontStyleId { get; set; }

		[DataMember]
        public bool? IncludeSecurityHeader { get; set; }

		[DataMember]
        public bool? Italic { get; set; }

		[DataMember]
        public string Name { get; set; }

		[DataMember]
        public string PMSText { get; set; }

		[DataMember]
        public int? TextAlignmentId { get; set; }

		[DataMember]
        public int? TextLocationId { get; set; }

		[DataMember]
        public bool? Underline { get; set; }
		#endregion
		/// <summary>
		/// Filters on the primary key only, so the query matches at most one row.
		/// </summary>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			var query = new DataQuery(DatabaseTableName, ProtectiveMarkingSchemeRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And)
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, id);
			return query;
		}

		/// <summary>
		/// Every row is returned; inactive rows only when includeInactive is true.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new DataQuery(DatabaseTableName, ProtectiveMarkingSchemeRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
			if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, false);
			return query;
		}

		/// <summary>
		/// Works the same way as PrimaryQuestion.SetValue: the name is lowercased, a null value
		/// leaves the property unchanged, and unmatched names are dropped. That includes ownerid,
		/// owningbusinessunitid and validforexport from the record's field list. Each nullable cast
		/// unboxes only the exact type, so a boxed long or byte throws InvalidCastException.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null) return;
			switch (field.ToLower())
			{
				case "bold": Bold = (bool?) value; break;
				case "displaytext": DisplayText = (bool?) value; break;
				case "fontcolourid": FontColourId = (int?) value; break;
				case "fontsizeid": FontSizeId = (int?) value; break;
				case "fontstyleid": FontStyleId = (int?) value; break;
				case "includesecurityheader": IncludeSecurityHeader = (bool?) value; break;
				case "italic": Italic = (bool?) value; break;
				case ProtectiveMarkingSchemeRecord.PrimaryFieldName: Name = (string) value; break;
				case "pmstext": PMSText = (string) value; break;
				case "textalignmentid": TextAlignmentId = (int?) value; break;
				case "textlocationid": TextLocationId = (int?) value; break;
				case "underline": Underline = (bool?) value; break;
				// Assigning the key also sets Id to the same Guid.
				case ProtectiveMarkingSchemeRecord.DatabasePrimaryKeyName: DataId = ToGuid(value).Value; Id = DataId; break;
			}
		}
		public override T ToBusinessData<T>()
		{
			BusinessData data = new ProtectiveMarkingSchemeRecord();
			data[ProtectiveMarkingSchemeRecord.Fields.Bold] = Bold;
			data[ProtectiveMarkingSchemeRecord.Fields.DisplayText] = DisplayText;
			data[ProtectiveMarkingSchemeRecord.Fields.FontColourId] = FontColourId;
			data[ProtectiveMarkingSchemeRecord.Fields.FontSizeId] = FontSizeId;
			data[ProtectiveMarkingSchemeRecord.Fields.FontStyleId] = FontStyleId;
			data[ProtectiveMarkingSchemeRecord.Fields.IncludeSecurityHeader] = IncludeSecurityHeader;
			data[ProtectiveMarkingSchemeRecord.Fields.Italic] = Italic;
			data[ProtectiveMarkingSchemeRecord.PrimaryFieldName] = Name;
			data[ProtectiveMarkingSchemeRecord.Fields.PMSText] = PMSText;
			data[ProtectiveMarkingSchemeRecord.Fields.TextAlignmentId] = TextAlignmentId;
			data[ProtectiveMarkingSchemeRecord.Fields.TextLocationId] = TextLocationId;
			data[ProtectiveMarkingSchemeRecord.Fields.Underline] = Underline;
			// The key is written only when one was loaded, so a record built from a new object
			// carries no primary key.
			if (DataId != Guid.Empty)
			{
				data[DatabasePrimaryKeyName] = DataId;
			}
			return data as T;
		}
		/// <summary>
		/// These three are not data members and SetValue never fills them; they reach Format only
		/// if a caller sets them separately.
		/// </summary>
		public string FontStyle { get; set; } 
		public string FontColour { get; set; } 
		public string FontColourCode { get; set; } 
		public PrintFormat Format
		{
			get
			{
				// Null columns fall back to fixed values. With FontSizeId null the size is 8, with
				// FontColourId null the colour is 0, and with TextAlignmentId null the alignment
				// is the Alignment member whose value is 1. Bold, Italic and Underline default to
				// false.
				return new PrintFormat
				{
					Bold = Bold.GetValueOrDefault(false),
					FontStyle = FontStyle,
					FontSize = FontSizeId.GetValueOrDefault(8),
					FontColor = FontColourId.GetValueOrDefault(),
					FontColorName = FontColour,
					FontColorCode = FontColourCode,
					Italic = Italic.GetValueOrDefault(false),
					Underline = Underline.GetValueOrDefault(false),
					PrintAlignment = (LorvoVia.Foundation.Enums.Alignment)TextAlignmentId.GetValueOrDefault(1),
				};
			}
		}

		/// <summary>
		/// A null TextLocationId becomes the PrintLocation value 0; any other stored int is cast as
		/// it stands.
		/// </summary>
		public PrintLocation Location { get { return (PrintLocation) TextLocationId.GetValueOrDefault(); } }

		public bool StoreByName
		{
			get { return false;  }
		}

		public bool StoreByGroupId1
		{
			get { return false; }
		}

		public Guid CacheGroupId1
		{
			// Unlike PrimaryQuestion, the first group value here is the scheme's own id.
			// StoreByGroupId1 is false, so it is exposed but not used for grouping.
			get { return DataId; }
		}

		public bool StoreByGroupId2
		{
			get { return false; }
		}

		public Guid CacheGroupId2
		{
			get { return Guid.Empty; }
		}

		public string GroupId1Field { get { return ""; } }
		public string GroupId2Field { get { return ""; } }
		public string CacheNameField { get { return ""; } } 
	}
}
