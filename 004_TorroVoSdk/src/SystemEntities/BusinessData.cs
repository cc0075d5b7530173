using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JsonSerializer = LorvoVia.Foundation.Helpers.JsonSerializer;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Contains details about record.
	/// </summary>
	[Serializable]
	[DataContract]
	public class BusinessData : IBusinessData
	{
		/// <summary>
		/// Contains business object name.
		/// </summary>
		private string _businessObjectName;

		/// <summary>
		/// Contains record primary key field logical name.
		/// </summary>
		private string _primaryKeyName;

		/// <summary>
		/// Contains field collection.
		/// </summary>
		private NameValueDictionary<object> _fieldCollection;

		/// <summary>
		/// Initializes a new instance of the <see cref="BusinessData" /> class.
		/// </summary>
		public BusinessData()
		{
			FieldCollection = new NameValueDictionary<object>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BusinessData" /> class.
		/// </summary>
		/// <param name="record">BusinessData record.</param>
		public BusinessData(BusinessData record)
		{
			// The collections are shared with the source record, not copied. OldValueDictionary,
			// ChangedFieldDictionary and the multi-select fields are not carried over.
			FieldCollection = record.FieldCollection;
			BusinessObjectName = record.BusinessObjectName;
			PrimaryKeyName = record.PrimaryKeyName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BusinessData" /> class.
		/// </summary>
		/// <param name="businessObjectName">Business object name.</param>
		/// <param name="primaryKeyName">Primary key field name.</param>
		public BusinessData(string businessObjectName, string primaryKeyName)
		{
			FieldCollection = new NameValueDictionary<object>();
			BusinessObjectName = businessObjectName;
			PrimaryKeyName = primaryKeyName;
		}

		/// <summary>
		/// Gets or sets the fields with current values.
		/// </summary>
		/// <value>
		/// The value dictionary.
		/// </value>
		[XmlIgnore]
		[DataMember(Order = 1)]
		public NameValueDictionary<object> FieldCollection
		{
			get => _fieldCollection;
			set
			{
				// Null assignments are ignored, so FieldCollection stays non-null once it is set
				// by a constructor.
				if (value != null)
				{
					_fieldCollection = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the business object. e.g. Person.
		/// </summary>
		/// <value>
		/// The name of the business object.
		/// </value>
		[XmlAttribute("name")]
		[DataMember(Order = 2)]
		public string BusinessObjectName
		{
			get => _businessObjectName;
			set
			{
				// Empty names are ignored, so a value that has been set can never be cleared back
				// to empty.
				if (value.IsNotEmpty())
				{
					_businessObjectName = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets a primary key field name. e.g. PersonId .
		/// </summary>
		/// <value>
		/// The primary key field name.
		/// </value>
		[XmlAttribute("pk")]
		[DataMember(Order = 3)]
		public string PrimaryKeyName
		{
			get => _primaryKeyName;
			set
			{
				if (value.IsNotEmpty())
				{
					_primaryKeyName = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the operation source.
		/// </summary>
		/// <value>
		/// The operation source.
		/// </value>
		[XmlIgnore]
		[DataMember]
		public BusinessDataOperationSource OperationSource { get; set; }

		/// <summary>
		/// Gets or sets the old value dictionary.
		/// </summary>
		/// <value>
		/// The old value dictionary.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[DataMember]
		public NameValueDictionary<object> OldValueDictionary { get; set; }

		/// <summary>
		/// Gets or sets the changed field dictionary.
		/// </summary>
		/// <value>
		/// The changed field dictionary.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[DataMember]
		public NameValueDictionary<bool> ChangedFieldDictionary { get; set; }

		/// <summary>
		/// Gets or sets the primary key value of record.
		/// </summary>
		/// <value>
		/// The primary key value.
		/// </value>
		[IgnoreDataMember]
		public Guid? Id
		{
			// Id reads and writes the field named by PrimaryKeyName. Assigning null is a no-op and
			// never clears the key.
			get => GetGuidValue(_primaryKeyName);
			set
			{
				if (value != null)
				{
					this[_primaryKeyName] = value;
				}
			}
		}

		/// <summary>
		/// Gets the created by value.
		/// </summary>
		/// <value>
		///	The created by.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public Guid? CreatedBy
		{
			get => GetGuidValue("createdby");
			set
			{
				if (value != null)
				{
					this["createdby"] = value;
				}
			}
		}

		/// <summary>
		/// Gets the modified by value.
		/// </summary>
		/// <value>
		/// The modified by.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public Guid? ModifiedBy
		{
			get => GetGuidValue("modifiedby");
			set
			{
				if (value != null)
				{
					this["modifiedby"] = value;
				}
			}
		}
		
		private MultiSelectOptionSetDataDictionary _MultiSelectOptionSetFields;
		[XmlIgnore]
		[DataMember(Order = 5)]
		/// <summary>
		/// Gets or sets the optionset fields.
		/// </summary>
		/// <value>
		/// The value dictionary.
		/// </value>
		public MultiSelectOptionSetDataDictionary MultiSelectOptionSetFields
		{
			get => _MultiSelectOptionSetFields;
			set
			{
				if (value != null)
				{
					_MultiSelectOptionSetFields = value;
				}
			}
		}

		private MultiSelectBusinessObjectDataDictionary _MultiSelectBusinessObjectFields;
		[XmlIgnore]
		[DataMember(Order = 6)]
		/// <summary>
		/// Gets or sets the multi select business object fields.
		/// </summary>
		/// <value>
		/// The value dictionary.
		/// </value>
		public MultiSelectBusinessObjectDataDictionary MultiSelectBusinessObjectFields
		{
			get => _MultiSelectBusinessObjectFields;
			set
			{
				if (value != null)
				{
					_MultiSelectBusinessObjectFields = value;
				}
			}
		}

		private MultiSelectBusinessObjectDataDictionary _MultiSelectMultiLookupFields;
		[XmlIgnore]
		[DataMember(Order = 6)]
		/// <summary>
		/// Gets or sets the multi select multilookup fields.
		/// </summary>
		/// <value>
		/// The value dictionary.
		/// </value>
		public MultiSelectBusinessObjectDataDictionary MultiSelectMultiLookupFields
		{
			get => _MultiSelectMultiLookupFields;
			set
			{
				if (value != null)
				{
					_MultiSelectMultiLookupFields = value;
				}
			}
		}

		/// <summary>
		/// Gets the owner id.
		/// </summary>
		/// <value>
		/// The owner id.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public Guid? Owner
		{
			get => GetGuidValue("ownerid");
			set
			{
				if (value != null)
				{
					this["ownerid"] = value;
				}
			}
		}

		/// <summary>
		/// Gets the owning business unit id.
		/// </summary>
		/// <value>
		/// The owning business unit id.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public Guid? OwningBusinessUnit
		{
			get => GetGuidValue("owningbusinessunitid");
			set
			{
				if (value != null)
				{
					this["owningbusinessunitid"] = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the data restriction id.
		/// </summary>
		/// <value>
		/// The data restriction id.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public Guid? DataRestrictionId
		{
			get => GetGuidValue("datarestrictionid");
			set
			{
				if (value != null)
				{
					this["datarestrictionid"] = value;
				}
			}
		}

		/// <summary>
		/// If person record is undone or not
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public bool? RecordedInError => GetFieldValue<bool?>("recordedinerror");

        /// <summary>
        /// Gets or sets a value indicating whether record has edit restriction.
        /// </summary>
        /// <value>
        /// <c>true</c> if record has edit restriction; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [JsonIgnore]
        [XmlIgnore]
        public bool IsRecordRestricted { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is valid
		/// </summary>
		/// <value>
		///   <c>false</c> if this instance cannot be updated; otherwise, <c>true</c>.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public bool? IsValidRecordForUpdate { get; set; }

		/// <summary>
		/// Gets the name of the created by.
		/// </summary>
		/// <value>
		/// The name of the created by.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public string CreatedByName
		{
			get => GetReferenceFieldValueName("createdby");
			set => SetReferenceFieldValueName("createdby", value);
		}

		/// <summary>
		/// Gets the name of the modified by.
		/// </summary>
		/// <value>
		/// The name of the modified by.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public string ModifiedByName
		{
			get => GetReferenceFieldValueName("modifiedby");
			set => SetReferenceFieldValueName("modifiedby", value);
		}

		/// <summary>
		/// Gets the name of the owner.
		/// </summary>
		/// <value>
		/// The name of the owner.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public string OwnerName
		{
			get => GetReferenceFieldValueName("ownerid");
			set => SetReferenceFieldValueName("ownerid", value);
		}

		/// <summary>
		/// Gets or sets the field types.
		/// </summary>
		/// <value>
		/// The field types.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public NameValueDictionary<BusinessObjectFieldType> FieldTypes { get; set; }

		/// <summary>
		/// Gets or sets the created on.
		/// </summary>
		/// <value>
		/// The record created date.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public DateTime? CreatedOn
		{
			get => GetFieldValue<DateTime?>("createdon");
			set
			{
				if (value != null)
				{
					this["createdon"] = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the modified on.
		/// </summary>
		/// <value>
		/// The record modified date.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		public DateTime? ModifiedOn
		{
			get => GetFieldValue<DateTime?>("modifiedon");
			set
			{
				if (value != null)
				{
					this["modifiedon"] = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the modified by fields should not be set by import.
		/// </summary>
		/// <value>
		///   <c>true</c> if [ignore modified fields]; otherwise, <c>false</c>.
		/// </value>
		[XmlIgnore]
		[JsonIgnore]
		[IgnoreDataMember]
		internal bool IgnoreModifiedFields { get; set; }

		/// <summary>
		/// Gets date value in local time zone.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="userSetting">User setting.</param>
		/// <returns>
		/// Date value.
		/// </returns>
		public DateTime? GetLocalDateTimeValue(string fieldName, IUserSetting userSetting)
		{
			var dateTime = GetFieldValue<DateTime?>(fieldName);
			// Only values stamped as UTC are shifted into the user's zone. Unspecified or Local
			// values are treated as already local and returned as they are.
			if (dateTime == null || dateTime.Value.Kind != DateTimeKind.Utc)
			{
				return dateTime;
			}

			return userSetting.ConvertTimeFromUtc(dateTime, false);
		}

		/// <summary>
		/// Gets the formatted date time value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="userSetting">User setting.</param>
		/// <returns>Formatted local value for user.</returns>
		public string GetFormattedLocalDateTimeValue(string fieldName, IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue(fieldName, userSetting, false);
		}

		/// <summary>
		/// Gets the formatted date time value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="userSetting">User setting.</param>
		/// <param name="dataExportMode">Data export mode.</param>
		/// <returns>Formatted local value for user.</returns>
		public string GetFormattedLocalDateTimeValue(string fieldName, IUserSetting userSetting, bool dataExportMode)
		{
			var dateTime = GetLocalDateTimeValue(fieldName, userSetting);
			// Export mode uses a fixed, culture-independent layout. Display mode uses the user's
			// FullDateTimeFormat. A null value gives an empty string in both modes.
			if (dataExportMode && dateTime != null)
			{
				return dateTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			}
			if (dateTime == null)
			{
				return string.Empty;
			}

			return dateTime.Value.ToString(userSetting.FullDateTimeFormat);
		}

		/// <summary>
		/// Gets the UTC date value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="userSetting">User setting.</param>
		/// <returns>Date Value in UTC time zone.</returns>
		public DateTime? GetUtcDateTimeValue(string fieldName, IUserSetting userSetting)
		{
			var dateTime = GetFieldValue<DateTime?>(fieldName);
			if (dateTime != null)
			{
				if (dateTime.Value.Kind != DateTimeKind.Utc)
				{
					// Non-UTC values are read as wall-clock time in the user's zone. The Kind is
					// reset to Unspecified because ConvertTimeToUtc rejects a Local value whose
					// zone differs from the source zone. For a user at UTC+1, 10:00 becomes 09:00
					// UTC.
					return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dateTime.Value, DateTimeKind.Unspecified), userSetting.TimeZoneInfo);
				}

				return dateTime;
			}

			return null;
		}

		/// <summary>
		/// Convert date time string field to UTC date
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		/// <param name="userSetting">User setting.</param>
		internal void ConvertDateTimeToUtc(string fieldName, IUserSetting userSetting)
		{
			// Only fields present in the collection are converted. Both the current value and the
			// old value are shifted, so a later comparison by IsValueEqual compares UTC with UTC.
			if (!Contains(fieldName))
			{
				return;
			}

			var localDate = GetFieldValue<DateTime?>(fieldName);
			var previousLocalDate = GetPreviousFieldValue<DateTime?>(fieldName);
			if (localDate == null && previousLocalDate == null)
			{
				return;
			}

			// A value already stamped UTC is left alone, so calling this twice does not shift the
			// time twice.
			if (localDate != null)
			{
				if (localDate.Value.Kind != DateTimeKind.Utc)
				{
					FieldCollection[fieldName] = userSetting.ConvertTimeToUtc(localDate);
				}
			}


			if (previousLocalDate != null)
			{
				if (previousLocalDate.Value.Kind != DateTimeKind.Utc)
				{
					SetOldValue(fieldName, userSetting.ConvertTimeToUtc(previousLocalDate));
				}
			}
		}

		/// <summary>
		/// Gets the created on value.
		/// </summary>
		/// <returns>Date time.</returns>
		public DateTime? GetCreatedOnValue()
		{
			return GetFieldValue<DateTime?>("createdon");
		}

		/// <summary>
		/// Gets the modified on value.
		/// </summary>
		/// <returns>Date Time.</returns>
		public DateTime? GetModifiedOnValue()
		{
			return GetFieldValue<DateTime?>("modifiedon");
		}

		/// <summary>
		/// Gets the created on value.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <returns>Local date time.</returns>
		public DateTime? GetCreatedOnLocalDateTimeValue(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("createdon", userSetting);
		}

		/// <summary>
		/// Gets the formatted createdon field value.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <returns>Formatted string.</returns>
		public string GetFormattedCreatedOnValue(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("createdon", userSetting);
		}

		/// <summary>
		/// Gets the modified on value.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <returns>Local date time.</returns>
		public DateTime? GetModifiedOnLocalDateTimeValue(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("modifiedon", userSetting);
		}

		/// <summary>
		/// Gets the formatted modifiedon value.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <returns>Formatted string.</returns>
		public string GetFormattedModifiedOnValue(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("modifiedon", userSetting);
		}

		/// <summary>
		/// Gets or sets field value.
		/// </summary>
		/// <value>
		/// Field value.
		/// </value>
		public object this[string fieldName]
		{
			get => GetValue(fieldName);
			set
			{
				// Writes through the indexer mark the field changed. An empty name is ignored, and
				// any exception is only logged, so a failed write never reaches the caller.
				try
				{
					if (fieldName.IsEmpty())
					{
						return;
					}

					FieldCollection[fieldName] = value;
					SetChanged(fieldName);
				}
				catch (Exception exception)
				{
					Logger.TraceWarning(exception);
				}
			}
		}

		/// <summary>
		/// Gets the GUID value of field.
		/// </summary>
		/// <param name="fieldName">The field logical name.</param>
		/// <returns>GUID value.</returns>
		public Guid? GetGuidValue(string fieldName)
		{
			try
			{
				var value = GetValue(fieldName);
				if (value == null)
				{
					return null;
				}

				// When AppSettings.IsAWSMode is set, GUIDs may be held as text, so text values are
				// parsed. In any other mode a non-Guid value fails the cast and the method returns
				// null after logging.
				if (AppSettings.IsAWSMode && TypeHelper.GetType(value) == DataType.Text)
				{
					return value.ToString().ToGuid();
				}

				return (Guid?)value;
			}
			catch (Exception exception)
			{
				Logger.TraceWarning(exception.Message + ", Field:" + fieldName + ", Table:" + BusinessObjectName);
				return null;
			}
		}

		/// <summary>
		/// Gets the previous GUID value of field.
		/// </summary>
		/// <param name="fieldName">The field logical name.</param>
		/// <returns>GUID value.</returns>
		public Guid? GetPreviousGuidValue(string fieldName)
		{
			try
			{
				var value = GetPreviousValue(fieldName);
				if (value == null)
				{
					return null;
				}

				if (AppSettings.IsAWSMode && TypeHelper.GetType(value) == DataType.Text)
				{
					return value.ToString().ToGuid();
				}
				
				return (Guid?)value;
			}
			catch (Exception exception)
			{
				Logger.TraceError("Error:" + exception.Message + ", Field:" + fieldName + ", Table:" + BusinessObjectName);
				return null;
			}
		}

		/// <summary>
		/// Gets the field value.
		/// </summary>
		/// <typeparam name="T">Target type</typeparam>
		/// <param name="fieldName">Field logical name.</param>
		/// <returns>Value.</returns>
		public T GetFieldValue<T>(string fieldName)
		{
			try
			{
				var value = GetValue(fieldName);
				if (value == null)
				{
					return default;
				}

				// Only Guid and Guid? targets get the text-to-Guid parse. Any other mismatch fails
				// the cast, which rethrows in the development environment and otherwise logs and
				// returns default.
				if (AppSettings.IsAWSMode)
				{
					if (typeof(T).ToString() == "System.Guid" || typeof(T).ToString() == "System.Nullable`1[System.Guid]")
					{
						if (TypeHelper.GetType(value) == DataType.Text)
						{
							return (T)(object)value.ToString().ToGuid();
						}
					}
				}

				return (T)value;
			}
			catch (Exception exception)
			{
                // In the development environment type mismatches surface as exceptions. Elsewhere
                // they return default(T), which for a value type such as int is 0 and not an
                // error.
                if (AppSettings.IsLorvoViaDevelopmentEnvironment)
                {
                    throw;
                }

				Logger.TraceError("Error:" + exception.Message + ", Field:" + fieldName + ", Table:" + BusinessObjectName);
				return default;
			}
		}

		/// <summary>
		/// Gets the actual value of field.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <returns>Value.</returns>
		public object GetValue(string fieldName)
		{
			if (CheckFieldName(fieldName))
			{
				if (FieldCollection.TryGetValue(fieldName, out var value))
				{
					return value;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the type of the field value.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Data type.</returns>
		public DataType GetFieldValueType(string fieldName)
		{
			var value = GetValue(fieldName);
			if (value == null)
			{
				value = GetPreviousValue(fieldName);
			}

			return TypeHelper.GetType(value);
		}

		/// <summary>
		/// Sets the old value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="value">Previous value.</param>
		public void SetOldValue(string fieldName, object value)
		{
			if (OldValueDictionary == null)
			{
				OldValueDictionary = new NameValueDictionary<object>();
			}

			OldValueDictionary[fieldName] = value;
		}

		/// <summary>
		/// Sets the field value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="value">New value.</param>
		/// <param name="oldValue">Current value.</param>
		public void SetFieldValue(string fieldName, object value, object oldValue)
		{
			FieldCollection[fieldName] = value;
			SetOldValue(fieldName, oldValue);
		}

		/// <summary>
		/// Gets the previous value of field.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <returns>Value.</returns>
		public object GetPreviousValue(string fieldName)
		{
			if (OldValueDictionary == null)
			{
				return null;
			}
			
			if (OldValueDictionary.TryGetValue(fieldName, out var value))
			{
				return value;
			}

			return null;
		}

		/// <summary>
		/// Gets the previous field value.
		/// </summary>
		/// <typeparam name="T">Value type.</typeparam>
		/// <param name="fieldName">Field name.</param>
		/// <returns>The value.</returns>
		public T GetPreviousFieldValue<T>(string fieldName)
		{
			try
			{
				if (OldValueDictionary == null)
				{
					return default;
				}

				if (OldValueDictionary.TryGetValue(fieldName, out var value) && value != null)
				{
					if (AppSettings.IsAWSMode)
					{
						if (typeof(T).ToString() == "System.Guid" || typeof(T).ToString() == "System.Nullable`1[System.Guid]")
						{
							if (TypeHelper.GetType(value) == DataType.Text)
							{
								return (T)(object)value.ToString().ToGuid();
							}
						}
					}

					return (T)value;
				}

				return default;
			}
			catch (Exception exception)
			{
                if (AppSettings.IsLorvoViaDevelopmentEnvironment)
                {
                    throw;
                }

				Logger.TraceError(exception.Message + ", Field:" + fieldName + ", Table:" + BusinessObjectName);
				return default;
			}
		}

		/// <summary>
		/// Gets the time string value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="timeFormat">time format.</param>
		/// <returns>String value.</returns>
		public string GetTimeStringValue(string fieldName, string timeFormat)
		{
			var value = GetValue(fieldName);
			if (value == null)
			{
				return string.Empty;
			}

			return value.ToTimeString(timeFormat);
		}

		/// <summary>
		/// Gets reference field display value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <returns>
		/// Formatted string.
		/// </returns>
		public string GetReferenceFieldValueName(string fieldName)
		{
			// The name is normalised to end in _cwname, so both "ownerid" and "ownerid_cwname"
			// read the same display value. A localized _loc variant is preferred when it is
			// non-empty.
			if(!fieldName.EndsWith("_cwname"))
			{
				fieldName += "_cwname";
			}
			var localizedValue = GetFieldValue<string>(fieldName + "_loc");
			if (localizedValue.IsNotEmpty())
			{
				return localizedValue;
			}
			return GetFieldValue<string>(fieldName);
		}

		/// <summary>
		/// Gets snomed display value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <returns>Display value.</returns>
		public string GetSnomedDisplayValue(string fieldName)
		{
			return GetFieldValue<string>(fieldName + "name");
		}

		/// <summary>
		/// Gets the multilookup display value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <returns>
		/// Multilookup display value.
		/// </returns>
		public string GetMultilookupDisplayValue(string fieldName)
		{
			if (!fieldName.EndsWith("name"))
			{
				fieldName += "name";
			}

			return GetFieldValue<string>(fieldName);
		}

		/// <summary>
		/// Sets the multi lookup value.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="value">The value.</param>
		/// <param name="displayValue">The display value.</param>
		/// <param name="businessObjectName">Name of the business object.</param>
		public void SetMultilookupValue(string fieldName, Guid? value, string displayValue, string businessObjectName)
		{
			this[fieldName] = value;
			SetMultilookupDisplayValue(fieldName, displayValue);
			SetMultilookupBusinessObjectName(fieldName, businessObjectName);
		}
		
		/// <summary>
		/// Sets the lookup value.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="value">The value.</param>
		/// <param name="displayValue">The display value.</param>
		public void SetLookpValue(string fieldName, Guid? value, string displayValue)
		{
			this[fieldName] = value;
			SetReferenceFieldValueName(fieldName, displayValue);
		}

		/// <summary>
		/// Sets the multilookup display value.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="value">The value.</param>
		public void SetMultilookupDisplayValue(string fieldName, string value)
		{
			if (fieldName.IsEmpty())
			{
				return;
			}

			// The companion name is lower-cased before the suffix is added, for example
			// "RegardingId" becomes "regardingidname". The getters add the suffix without
			// lower-casing.
			fieldName = $"{fieldName.ToLower()}{"name"}";

			this[fieldName] = value;
		}

		/// <summary>
		/// Sets the reference field display value.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="value">The value.</param>
		public void SetReferenceFieldValueName(string fieldName, string value)
		{
			if (fieldName.IsEmpty())
			{
				return;
			}

			fieldName = $"{fieldName.ToLower()}{"_cwname"}";

			this[fieldName] = value;
		}

		/// <summary>
		/// Gets the multilookup business object name.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>Business object name.</returns>
		public string GetMultilookupBusinessObjectName(string fieldName)
		{
			return GetFieldValue<string>(fieldName + "tablename");
		}

		/// <summary>
		/// Sets the multilookup business object name.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <param name="value">The value.</param>
		public void SetMultilookupBusinessObjectName(string fieldName, string value)
		{
			if (fieldName.IsEmpty())
			{
				return;
			}

			fieldName = $"{fieldName.ToLower()}{"tablename"}";

			this[fieldName] = value;
		}

		/// <summary>
		/// Gets the previous reference field value name.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>The value.</returns>
		public string GetPreviousReferenceFieldValueName(string fieldName)
		{
			return GetPreviousFieldValue<string>(fieldName + "_cwname");
		}

		/// <summary>
		/// Gets the previous multi lookup display value.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>The value.</returns>
		public string GetPreviousMultilookupDisplayValue(string fieldName)
		{
			return GetPreviousFieldValue<string>(fieldName + "name");
		}

		/// <summary>
		/// Gets the previous multilookup business object name.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>The value.</returns>
		public string GetPreviousMultilookupBusinessObjectName(string fieldName)
		{
			return GetPreviousFieldValue<string>(fieldName + "tablename");
		}

		/// <summary>
		/// Gets the previous multilookup display value.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Previous display value.</returns>
		public string GetPreviousSnomedDisplayValue(string fieldName)
		{
			return GetPreviousFieldValue<string>(fieldName + "name");
		}

		/// <summary>
		/// Determines whether field is already available in the dictionary or not.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>
		///   <c>true</c> if [contains] [the specified field name]; otherwise, <c>false</c>.
		/// </returns>
		public bool Contains(string fieldName)
		{
			if (CheckFieldName(fieldName))
			{
				return FieldCollection.ContainsKey(fieldName);
			}

			return false;
		}

		/// <summary>
		/// Determines whether field has any non-empty value.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>
		///   <c>true</c> if the specified field name has value; otherwise, <c>false</c>.
		/// </returns>
		public bool HasValue(string fieldName)
		{
			var availableValue = GetValue(fieldName);
			if (availableValue != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether field has any non-empty value.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>
		///   <c>true</c> if the specified field name has value; otherwise, <c>false</c>.
		/// </returns>
		public bool HasPreviousValue(string fieldName)
		{
			var previousValue = GetPreviousValue(fieldName);
			if (previousValue != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the specified field name has changed.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>
		///   <c>true</c> if the specified field name has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasChanged(string fieldName)
		{
			// A field with no entry in ChangedFieldDictionary counts as changed. A record built
			// without change tracking therefore reports every field it holds as changed. An
			// explicit false entry is the only way to mark a field unchanged.
			if (this.Contains(fieldName))
			{
				if (ChangedFieldDictionary == null)
				{
					return true;
				}

				if (ChangedFieldDictionary.TryGetValue(fieldName, out var value))
				{
					return value;
				}
				else
				{
					return true;
				}
			}
			// Multi-select fields live outside FieldCollection. They are checked in the order
			// multilookup, business object, then option set, with the same default-to-changed
			// rule. A name found in none of these returns false.
			if (MultiSelectMultiLookupFields?.Count > 0 && MultiSelectMultiLookupFields.TryGetValue(fieldName, out var multilookupDictionary)) 
			{
				if (ChangedFieldDictionary == null)
				{
					return true;
				}

				if (ChangedFieldDictionary.TryGetValue(fieldName, out var value))
				{
					return value;
				}
				else
				{
					return true;
				}
			}
			if (MultiSelectBusinessObjectFields?.Count > 0 && MultiSelectBusinessObjectFields.TryGetValue(fieldName, out var businessObjectDictionary))
			{
				if (ChangedFieldDictionary == null)
				{
					return true;
				}

				if (ChangedFieldDictionary.TryGetValue(fieldName, out var value))
				{
					return value;
				}
				else
				{
					return true;
				}
			}
			if (MultiSelectOptionSetFields?.Count > 0 && MultiSelectOptionSetFields.TryGetValue(fieldName, out var optionCollection))
			{
				if (ChangedFieldDictionary == null)
				{
					return true;
				}

				if (ChangedFieldDictionary.TryGetValue(fieldName, out var value))
				{
					return value;
				}
				else
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Determines whether [has reference field value name changed] [the specified field name].
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>
		///   <c>true</c> if [has reference field value name changed] [the specified field name]; otherwise, <c>false</c>.
		/// </returns>
		public bool HasReferenceFieldValueNameChanged(string fieldName)
		{
			return this.HasChanged(fieldName + "_cwname");
		}

		/// <summary>
		/// Gets the pick list code.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>String code value</returns>
		public string GetPickListCode(string fieldName)
		{
			return GetFieldValue<string>(fieldName + "_cwcode");
		}

		/// <summary>
		/// Gets the pick list code.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>System code value.</returns>
		public int GetNumericPickListCode(string fieldName)
		{
			return GetFieldValue<int>(fieldName + "_cwintcode");
		}

		/// <summary>
		/// Gets the name of the file.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>Name of the file.</returns>
		public string GetFileName(string fieldName)
		{
			return GetFieldValue<string>(fieldName + "_cwname");
		}

		/// <summary>
		/// Gets the size of the file.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>File size.</returns>
		public string GetFileSize(string fieldName)
		{
			// A missing size reads as 0 and is passed to FileHelper.FileSize as 0.
			return FileHelper.FileSize(GetFieldValue<int>(fieldName + "_cwfsize"));
		}

		/// <summary>
		/// Gets the formatted value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="setting">User setting</param>
		/// <returns>Formatted value.</returns>
		public string GetFormattedValueByDataType(string fieldName, IUserSetting setting)
		{
			var value = GetValue(fieldName);
			switch (TypeHelper.GetType(value))
			{
				case DataType.Boolean:
					return GetFormattedValue(fieldName, setting, BusinessObjectFieldType.Boolean);

				case DataType.DateTime:
					var dateTime = GetFieldValue<DateTime?>(fieldName);
					// Non-UTC values at exactly midnight are shown as date only, in the user's
					// short format. Any time of day, or a UTC value, uses the full local date-time
					// format.
					if (dateTime != null && dateTime.Value.Kind != DateTimeKind.Utc  && dateTime.Value.Hour == 0 && dateTime.Value.Minute == 0)
					{
						return dateTime.Value.ToString(setting.ShortDateFormat);
					}
					return value != null ? GetFormattedValue(fieldName, setting, BusinessObjectFieldType.DateTime) : string.Empty;

				case DataType.Time:
					return value != null ? GetFormattedValue(fieldName, setting, BusinessObjectFieldType.Time) : string.Empty;

				case DataType.Money:
					return value != null ? GetFormattedValue(fieldName, setting, BusinessObjectFieldType.Money) : string.Empty;

				case DataType.Decimal:
					return value != null ? GetFormattedValue(fieldName, setting, BusinessObjectFieldType.Decimal) : string.Empty;

				case DataType.Integer:
					// Integer values first try a reference display name, for option sets. Only
					// when none is present is the number itself formatted.
					var cwname = GetReferenceFieldValueName(fieldName);
					return cwname.IsNotEmpty() ? cwname : GetFormattedValue(fieldName, setting, BusinessObjectFieldType.WholeNumber);

				case DataType.Text:
					if (AppSettings.IsAWSMode)
					{
						var cwName = GetReferenceFieldValueName(fieldName);
						if (cwName.IsNotEmpty())
						{
							return cwName;
						}
					}
					return value != null ? GetFormattedValue(fieldName, setting, BusinessObjectFieldType.SingleLineText) : string.Empty;

				case DataType.UniqueIdentifier:
					// GUIDs show the lookup display name, falling back to the multilookup "name"
					// companion.
					var cwnameNameId = GetReferenceFieldValueName(fieldName);
					return cwnameNameId.IsNotEmpty() ? cwnameNameId : GetMultilookupDisplayValue(fieldName);

				default:
					return GetFieldValue<string>(fieldName);
			}
		}

		/// <summary>
		/// Gets the formatted value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="setting">User setting.</param>
		/// <param name="fieldType">Field type.</param>
		/// <returns>
		/// Formatted value.
		/// </returns>
		public string GetFormattedValue(string fieldName, IUserSetting setting, BusinessObjectFieldType fieldType)
		{
			return GetFormattedValue(fieldName, fieldType, setting, false);
		}

		/// <summary>
		/// Gets the formatted value.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="fieldType">Field type.</param>
		/// <param name="setting">User setting.</param>
		/// <param name="dataExportMode">Data export mode.</param>
		/// <returns>Formatted value.</returns>
		public string GetFormattedValue(string fieldName, BusinessObjectFieldType fieldType, IUserSetting setting, bool dataExportMode)
		{
			switch (fieldType)
			{
				case BusinessObjectFieldType.Boolean:
					if (GetFieldValue<bool?>(fieldName) != null)
					{
						// Booleans display as fixed English "Yes" or "No" text and are not
						// localized. A null value gives an empty string.
						if (GetFieldValue<bool?>(fieldName) == false)
						{
							return "No";
						}
						return "Yes";
					}

					return "";

				case BusinessObjectFieldType.DateOnly:
					var dateValue = GetFieldValue<DateTime?>(fieldName);
					if (dateValue == null)
					{
						return string.Empty;
					}
					if (!dataExportMode)
					{
						return dateValue.Value.ToString(setting.ShortDateFormat);
					}
					return dateValue.Value.ToString("yyyy-MM-dd");

				case BusinessObjectFieldType.Decimal:
					if (GetFieldValue<decimal?>(fieldName) == null)
					{
						return string.Empty;
					}
					return GetFieldValue<decimal>(fieldName).ToString(setting.CurrentCulture);

				case BusinessObjectFieldType.WholeNumber:
				case BusinessObjectFieldType.OwnerIdUniqueidentifier:
					var wholeNumber = GetFieldValue<int?>(fieldName);
					if (wholeNumber == null)
					{
						return string.Empty;
					}

					return GetFieldValue<int>(fieldName).ToString();

				case BusinessObjectFieldType.Money:
					if (GetFieldValue<decimal?>(fieldName) == null)
					{
						return string.Empty;
					}
					if (!dataExportMode)
					{
						return setting.FormatCurrency(GetFieldValue<decimal>(fieldName), null);
					}
					return GetFieldValue<decimal>(fieldName).ToString(setting.CurrentCulture);

				case BusinessObjectFieldType.NotApplicable:
					return string.Empty;

				case BusinessObjectFieldType.DateTime:
					return GetFormattedLocalDateTimeValue(fieldName, setting, dataExportMode);

				case BusinessObjectFieldType.Email:
				case BusinessObjectFieldType.SingleLineText:
				case BusinessObjectFieldType.MultipleLineText:
				case BusinessObjectFieldType.RichText:
				case BusinessObjectFieldType.Snomed:
				case BusinessObjectFieldType.PhoneNumber:
				case BusinessObjectFieldType.WebAddress:
					return GetFieldValue<string>(fieldName);

				case BusinessObjectFieldType.Time:
					return GetTimeStringValue(fieldName, setting.TimeFormat);

				case BusinessObjectFieldType.Encrypted:
					return string.Empty;

				case BusinessObjectFieldType.Lookup:
				case BusinessObjectFieldType.Owner:
				case BusinessObjectFieldType.OptionSet:
					if (HasValue(fieldName))
					{
						return GetReferenceFieldValueName(fieldName);
					}

					return "";


				case BusinessObjectFieldType.Multilookup:
					if (HasValue(fieldName))
					{
						return GetMultilookupDisplayValue(fieldName);
					}

					return "";
				case BusinessObjectFieldType.AlternateKey:
					return string.Empty;

				default:
					return GetValue(fieldName)?.ToString();
			}
		}

		/// <summary>
		/// Gets the group by value.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <param name="setting">The setting.</param>
		/// <returns>Group by value.</returns>
		public object GetGroupByValue(string fieldName, IUserSetting setting)
		{
			var value = GetValue(fieldName);
			// A missing value groups under the boxed integer 0, and a missing decimal under
			// decimal zero, so empty values share one group.
			if (value == null)
			{
				return 0;
			}

			if (setting == null)
			{
				return value;
			}

			if (TypeHelper.GetType(value) == DataType.Decimal)
			{
				return GetFieldValue<decimal?>(fieldName) != null ? GetFieldValue<decimal>(fieldName) : decimal.Zero;
			}
			return value;
		}

		/// <summary>
		/// Gets the value as string value recursive.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="setting">User setting.</param>
		/// <returns>String value.</returns>
		public string GetAsStringValue(string fieldName, IUserSetting setting)
		{
			if (!Contains(fieldName))
			{
				return string.Empty;
			}

			if (GetValue(fieldName) == null)
			{
				return string.Empty;
			}

			switch (TypeHelper.GetType(GetValue(fieldName)))
			{
				case DataType.Boolean:
					return GetFieldValue<bool?>(fieldName).GetValueOrDefault().ToString().ToLower();

				case DataType.Decimal:
				case DataType.Money:
					if (GetFieldValue<decimal?>(fieldName) == null)
					{
						return string.Empty;
					}

					return GetFieldValue<decimal>(fieldName).ToString(setting.CurrentCulture);

				case DataType.Integer:
					if (GetFieldValue<int?>(fieldName) == null)
					{
						return string.Empty;
					}

					return GetFieldValue<int>(fieldName).ToString();

				case DataType.DateTime:
					var actualDateTime = GetFieldValue<DateTime?>(fieldName);
					// A non-UTC value at midnight is emitted as date only, for example 2020-03-05.
					// All other values are converted to the user's zone and written as ISO text
					// without an offset.
					if (actualDateTime != null && actualDateTime.Value.Kind != DateTimeKind.Utc)
					{
						if (actualDateTime.Value.Hour == 0 && actualDateTime.Value.Minute == 0)
						{
							return actualDateTime.Value.ToString("yyyy-MM-dd");
						}
					}

					var dateValue = GetLocalDateTimeValue(fieldName, setting);
					if (dateValue == null)
					{
						return string.Empty;
					}

					return dateValue.Value.ToString("yyyy-MM-ddTHH:mm:ss");

				case DataType.UniqueIdentifier:
					return GetFieldValue<Guid?>(fieldName).GetStringValueOrEmpty();

				case DataType.Text:
				default:
					return GetValue(fieldName).ToString();
			}
		}

		/// <summary>
		/// Gets the value as string value recursive.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <param name="setting">User setting.</param>
		/// <param name="fieldType">Business object field type.</param>
		/// <returns>String value.</returns>
		public string GetAsStringValue(string fieldName, IUserSetting setting, BusinessObjectFieldType fieldType)
		{
			if (!CheckFieldName(fieldName) || !FieldCollection.TryGetValue(fieldName, out var value))
			{
				return string.Empty;
			}

			if (value == null)
			{
				return string.Empty;
			}

			switch (fieldType)
			{
				case BusinessObjectFieldType.Boolean:
					return GetFieldValue<bool?>(fieldName).GetValueOrDefault().ToString().ToLower();

				case BusinessObjectFieldType.DateOnly:
					var dateValue = GetFieldValue<DateTime?>(fieldName);
					if (dateValue != null)
					{
						return dateValue.Value.ToString("yyyy-MM-dd");
					}

					return string.Empty;

				case BusinessObjectFieldType.Decimal:
					if (GetFieldValue<decimal?>(fieldName) == null)
					{
						return string.Empty;
					}

					return GetFieldValue<decimal>(fieldName).ToString(setting.CurrentCulture);

				case BusinessObjectFieldType.WholeNumber:
				case BusinessObjectFieldType.OwnerIdUniqueidentifier:
					if (GetFieldValue<int?>(fieldName) == null)
					{
						return string.Empty;
					}

					return GetFieldValue<int>(fieldName).ToString();

				case BusinessObjectFieldType.Money:
					if (GetFieldValue<decimal?>(fieldName) == null)
					{
						return string.Empty;
					}

					return GetFieldValue<decimal>(fieldName).ToString(setting.CurrentCulture);

				case BusinessObjectFieldType.DateTime:
					var dateTimeValue = GetLocalDateTimeValue(fieldName, setting);
					if (dateTimeValue == null)
					{
						return "";
					}

					return dateTimeValue.Value.ToString("yyyy-MM-ddTHH:mm:ss");

				case BusinessObjectFieldType.Customer:
				case BusinessObjectFieldType.Lookup:
				case BusinessObjectFieldType.Owner:
				case BusinessObjectFieldType.Multilookup:
					return GetFieldValue<Guid?>(fieldName).GetStringValueOrEmpty();

				case BusinessObjectFieldType.OptionSet:
					if (GetFieldValue<int?>(fieldName) == null)
					{
						return string.Empty;
					}

					return GetFieldValue<int>(fieldName).ToString();

				case BusinessObjectFieldType.SingleLineText:
				case BusinessObjectFieldType.MultipleLineText:
				case BusinessObjectFieldType.RichText:
				case BusinessObjectFieldType.Email:
				case BusinessObjectFieldType.WorkflowId:
				case BusinessObjectFieldType.PhoneNumber:
				case BusinessObjectFieldType.Snomed:
				case BusinessObjectFieldType.WebAddress:
					return GetFieldValue<string>(fieldName);

				case BusinessObjectFieldType.Unknown:
				default:
					return value.ToString();
			}
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="fieldAlias">Field alias.</param>
		/// <param name="value">Value.</param>
		/// <param name="fieldType">Field type.</param>
		public void SetValue(string fieldAlias, object value, BusinessObjectFieldType fieldType)
		{
			if (fieldAlias.IsEmpty())
			{
				return;
			}

			// Aliases are lower-cased here but not in the indexer, so callers mixing both paths
			// rely on NameValueDictionary matching keys the same way.
			fieldAlias = fieldAlias.ToLower();
			
			// The raw value is stored first so that a null value, or any type not converted below,
			// still ends up in the collection. This path writes directly and does not mark the
			// field changed.
			FieldCollection[fieldAlias] = value;
			if (value == null)
			{
				return;
			}

			// Whole-number fields are stored as int. Long and decimal values are converted by way
			// of their string form, so a decimal such as 5.0 depends on ToInt handling its text.
			if (fieldType == BusinessObjectFieldType.WholeNumber && TypeHelper.GetType(value) == DataType.Long)
			{
				FieldCollection[fieldAlias] = value.ToString().ToInt();
				return;
			}

			if (fieldType == BusinessObjectFieldType.WholeNumber && TypeHelper.GetType(value) == DataType.Decimal)
			{
				FieldCollection[fieldAlias] = value.ToString().ToInt();
				return;
			}

			// DateTime values for DateTime fields, or for fields of Unknown type, are stamped as
			// UTC without shifting the clock value. A stored 14:00 stays 14:00 and only its Kind
			// changes. DateOnly values keep their original Kind.
			if ((fieldType == BusinessObjectFieldType.Unknown && TypeHelper.GetType(value) == DataType.DateTime) || (fieldType == BusinessObjectFieldType.DateTime && TypeHelper.GetType(value) == DataType.DateTime))
			{
				FieldCollection[fieldAlias] = DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc);
			}
		}

		/// <summary>
		/// Sets the values.
		/// </summary>
		/// <param name="data">Business data.</param>
		public void SetValues(BusinessData data)
		{
			// Copies every field except the primary key together with its field type, using the
			// indexer so each copied field is marked changed. Multi-select entries are merged key
			// by key, and later values replace earlier ones.
			data.GetFieldCollection().Where(x => !x.Equals(PrimaryKeyName)).ForEach(x =>
			{
				this[x] = data.GetValue(x);
				SetFieldType(x, data.GetFieldType(x));
			});

			if (data.MultiSelectBusinessObjectFields?.Any() == true)
			{
				if (MultiSelectBusinessObjectFields == null)
				{
					MultiSelectBusinessObjectFields = new MultiSelectBusinessObjectDataDictionary();
				}
				
				data.MultiSelectBusinessObjectFields.ForEach(x =>
				{
					MultiSelectBusinessObjectFields[x.Key] = x.Value;
				});
			}

			if (data.MultiSelectMultiLookupFields?.Any() == true)
			{
				if (MultiSelectMultiLookupFields == null)
				{
					MultiSelectMultiLookupFields = new MultiSelectBusinessObjectDataDictionary();
				}
				
				data.MultiSelectMultiLookupFields.ForEach(x =>
				{
					MultiSelectMultiLookupFields[x.Key] = x.Value;
				});
			}

			if (data.MultiSelectOptionSetFields?.Any() == true)
			{
				if (MultiSelectOptionSetFields == null)
				{
					MultiSelectOptionSetFields = new MultiSelectOptionSetDataDictionary();
				}
				
				data.MultiSelectOptionSetFields.ForEach(x =>
				{
					MultiSelectOptionSetFields[x.Key] = x.Value;
				});
			}
		}

		/// <summary>
		/// Gets the file extension field name.
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		/// <returns>File extension field name.</returns>
		public string GetFileExt(string fieldName)
		{
			return GetFieldValue<string>(fieldName + "_cwfext");
		}

		/// <summary>
		/// Gets the refernce record images name.
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		/// <returns>Refernce record image.</returns>
		public string GetReferenceBusinessObjectIcon(string fieldName)
		{
			return GetFieldValue<string>(fieldName + "tablename_cwicon");
		}
		

		/// <summary>
		/// Contains the multi select optionset fields.
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		/// <returns>Field exists or not.</returns>
		public bool ContainsMultiSelectOptionSetField(string fieldName)
		{
			if (MultiSelectOptionSetFields == null)
			{
				return false;
			}
			return MultiSelectOptionSetFields.ContainsKey(fieldName);
		}
		
		/// <summary>
		/// Contains the multi select businessobject fields.
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		/// <returns>Field exists or not.</returns>
		public bool ContainsMultiSelectBusinessObjectField(string fieldName)
		{
			if (MultiSelectBusinessObjectFields == null)
			{
				return false;
			}
			return MultiSelectBusinessObjectFields.ContainsKey(fieldName);
		}

		/// <summary>
		/// Contains the multi select multilookup fields.
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		/// <returns>Field exists or not.</returns>
		public bool ContainsMultiSelectMultiLookupField(string fieldName)
		{
			if (MultiSelectMultiLookupFields == null)
			{
				return false;
			}
			return MultiSelectMultiLookupFields.ContainsKey(fieldName);
		}

		/// <summary>
		/// Gets the changed field list.
		/// </summary>
		/// <param name="createdMode">Created flag.</param>
		/// <param name="excludeRecordProperties">To exclude the changed properties on createdby, modifiedon, modifiedby.</param>
		/// <returns>Changed field list.</returns>
		public List<string> GetChangedFields(bool createdMode, bool excludeRecordProperties = true)
		{
			var resultFields = new List<string>();
			// A field is returned when it passes the create or update rules, which both require
			// HasChanged. With excludeRecordProperties, modifiedby, modifiedon and
			// importupdatesequence are left out; createdby and createdon are not affected by this
			// flag.
			foreach (var current in FieldCollection)
			{
				if (createdMode)
				{
					if (!IsValidForCreate(current.Key))
					{
						continue;
					}
				}
				else
				{
					if (!IsValidForUpdate(current.Key))
					{
						continue;
					}
				}

				if (excludeRecordProperties)
				{
					if (current.Key.Equals("modifiedby", StringComparison.OrdinalIgnoreCase) || current.Key.Equals("modifiedon", StringComparison.OrdinalIgnoreCase) || current.Key.Equals("importupdatesequence", StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
				}

				resultFields.Add(current.Key);
			}

			return resultFields;
		}

		/// <summary>
		/// Gets the field collection.
		/// </summary>
		/// <returns>Field collection.</returns>
		public ICollection<string> GetFieldCollection()
		{
			var list = FieldCollection.Keys;
			return list.ToList();
		}

		/// <summary>
		/// Sets changed state to true.
		/// </summary>
		/// <param name="fieldName">Field name.</param>
		/// <param name="changed">Changed state.</param>
		public void SetChanged(string fieldName, bool changed = true)
		{
			// Change flags are recorded only for fields already in FieldCollection. Flags for
			// multi-select fields must be set with SetChangedMultiSelect.
			if (this.Contains(fieldName))
			{
				if (ChangedFieldDictionary == null)
				{
					ChangedFieldDictionary = new NameValueDictionary<bool>();
				}

				ChangedFieldDictionary[fieldName] = changed;
			}

		}

		/// <summary>
		/// Sets the changed multi select.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="changed">if set to <c>true</c> [is changed].</param>
		public void SetChangedMultiSelect(string fieldName, bool changed = true)
		{
			if (ChangedFieldDictionary == null)
			{
				ChangedFieldDictionary = new NameValueDictionary<bool>();
			}

			ChangedFieldDictionary[fieldName] = changed;
		}

		/// <summary>
		/// Resets the changed flag.
		/// </summary>
		/// <param name="changed">if set to <c>true</c> [changed].</param>
		public void ResetChangedFlag(bool changed)
		{
			if (ChangedFieldDictionary == null)
			{
				ChangedFieldDictionary = new NameValueDictionary<bool>();
			}

			// Sets the same flag on every field currently in the collection. Flags for fields
			// already removed remain as they are.
			foreach (var current in FieldCollection)
			{
				ChangedFieldDictionary[current.Key] = changed;
			}
		}

		/// <summary>
		/// Retains the specified fields only in the current record.
		/// </summary>
		/// <param name="fieldsToKeep">Fields to retain.</param>
		public void EmptyRecord(params string[] fieldsToKeep)
		{
			FieldCollection.RemoveNotInList(fieldsToKeep.ToList());
		}

		/// <summary>
		/// Removes the field.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		public void RemoveField(string fieldName)
		{
			// The value, old value and change flag are removed together, so the field no longer
			// counts as changed. HasChanged then returns false unless the name is a multi-select
			// field.
			FieldCollection.Remove(fieldName);
			OldValueDictionary?.Remove(fieldName);
			ChangedFieldDictionary?.Remove(fieldName);
		}

		/// <summary>
		/// Determines whether [is value equal] [the specified field name].
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>If value is equal or not.</returns>
		public bool IsValueEqual(string fieldName)
		{
			var value = GetValue(fieldName);
			var previousValue = GetPreviousValue(fieldName);
			
			return TypeHelper.IsEqualTo(value, previousValue);
		}

		/// <summary>
		/// Fixes the value types.
		/// </summary>
		/// <param name="fieldTypes">Field Types.</param>
		public void FixValueTypes(NameValueDictionary<BusinessObjectFieldType> fieldTypes)
		{
			foreach (var type in fieldTypes)
			{
				if (Contains(type.Key))
				{
					FieldCollection[type.Key] = ResolveValue(type.Value, FieldCollection[type.Key]);
				}
			}
		}

		/// <summary>
		/// Resolves the value.
		/// </summary>
		/// <param name="fieldType">Type of the field.</param>
		/// <param name="value">The value.</param>
		/// <returns>Object.</returns>
		private object ResolveValue(BusinessObjectFieldType fieldType, object value)
		{
			// Coerces a value to the CLR type of its field type. On any conversion failure the
			// original value is returned and a warning is logged, so a bad value stays in the
			// collection with its old type.
			if (value == null)
			{
				return value;
			}

			try
			{
				switch (fieldType)
				{
					case BusinessObjectFieldType.Boolean:
						return value.ToString().ToBool();

					case BusinessObjectFieldType.DateOnly:
					case BusinessObjectFieldType.DateTime:
						if (value is DateTime)
						{
							return value;
						}

						// Unparseable date text is kept as text, not replaced with a default date.
						return DateTime.TryParse(value.ToString(), out var dateTime) ? dateTime : value;

					case BusinessObjectFieldType.Decimal:
					case BusinessObjectFieldType.Money:
						// Decimal and money values that cannot be parsed fall back to zero.
						return value.ToString().ToDecimal(null, decimal.Zero);

					case BusinessObjectFieldType.Customer:
					case BusinessObjectFieldType.Lookup:
					case BusinessObjectFieldType.Owner:
						return value.ToString().ToGuid();

					case BusinessObjectFieldType.WholeNumber:
					case BusinessObjectFieldType.OwnerIdUniqueidentifier:
					case BusinessObjectFieldType.OptionSet:
						return value.ToString().ToInt();

					case BusinessObjectFieldType.Time:
						return value.ToString().ToTimeSpan();

					default:
						return value;
				}
			}
			catch (Exception exception)
			{
				Logger.TraceWarning(exception);
				return value;
			}
		}

		/// <summary>
		/// To the business data.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns>The type.</returns>
		public T ToBusinessData<T>() where T : IBusinessData, new()
		{
			// When the runtime type already matches, this same instance is returned. Otherwise the
			// new object shares this record's dictionaries rather than copying them, so edits to
			// either one are seen by both.
			if (GetType() == typeof(T))
			{
				return (T)Convert.ChangeType(this, typeof(T));
			}

			var businessData = new T
			{
				OperationSource = OperationSource,
				FieldCollection = FieldCollection,
				ChangedFieldDictionary = ChangedFieldDictionary,
				OldValueDictionary = OldValueDictionary,
				FieldTypes = FieldTypes,
				MultiSelectOptionSetFields = MultiSelectOptionSetFields,
				MultiSelectBusinessObjectFields = MultiSelectBusinessObjectFields,
				MultiSelectMultiLookupFields = MultiSelectMultiLookupFields,
				BusinessObjectName = BusinessObjectName,
				PrimaryKeyName = PrimaryKeyName
			};


			return businessData;
		}

		/// <summary>
		/// To the json with field type.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <returns>BusinessdataJson.</returns>
		public BusinessDataJson ToBusinessDataJson(IUserSetting userSetting)
		{
			return ToBusinessDataJson(userSetting, null);
		}

		/// <summary>
		/// To the json with field type.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <param name="fieldTypes">Field types.</param>
		/// <returns>BusinessdataJson.</returns>
		public BusinessDataJson ToBusinessDataJson(IUserSetting userSetting, NameValueDictionary<BusinessObjectFieldType> fieldTypes)
		{
			var data = new BusinessDataJson
			{
				Id = Id.Value
			};
			foreach (var current in FieldCollection)
			{
				if (fieldTypes != null && fieldTypes.TryGetValue(current.Key, out var fieldType))
				{
					data.Add(current.Key, current.Value, GetFormattedValue(current.Key, userSetting, fieldType));
				}
				else
				{
					data.Add(current.Key, current.Value, GetFormattedValueByDataType(current.Key, userSetting));
				}
			}

			return data;
		}

		/// <summary>
		/// Converts data to json.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <param name="fieldTypes">Fields types.</param>
		/// <param name="fieldTables">Field tables.</param>
		/// <param name="orderResultByFieldName">Boolean indicating that resut table cells should be ordered by field name.</param>
		/// <returns>Json object.</returns>
		public JObject ToJsonForExternalApi(IUserSetting userSetting, NameValueDictionary<BusinessObjectFieldType> fieldTypes, List<FieldTableAlias> fieldTables, bool orderResultByFieldName)
		{
			var jsonResultTable = new JObject();
			// A null Id is written as an empty string.
			jsonResultTable.Add("id", Id.ToString());
			if (orderResultByFieldName)
			{
				foreach (var current in FieldCollection.OrderBy(x => x.Key))
				{
					ResolveJsonField(jsonResultTable, current, fieldTypes, fieldTables, userSetting);
				}
			}
			else
			{
				foreach (var current in FieldCollection)
				{
					ResolveJsonField(jsonResultTable, current, fieldTypes, fieldTables, userSetting);
				}
			}

			return jsonResultTable;
		}

		/// <summary>
		/// Resolves the json field.
		/// </summary>
		/// <param name="data">Child object to append.</param>
		/// <param name="field">Field alias.</param>
		/// <param name="fieldTypes">Field types.</param>
		/// <param name="fieldTables">Field tables.</param>
		/// <param name="userSetting">User setting.</param>
		private void ResolveJsonField(JObject data, KeyValuePair<string, object> field, NameValueDictionary<BusinessObjectFieldType> fieldTypes, List<FieldTableAlias> fieldTables, IUserSetting userSetting)
		{
			// The primary key is left out because it is already written as "id". Fields blocked
			// for the external API, fields with no known type or of Unknown type, and _cwname
			// display companions are also skipped.
			if (field.Key.Equals(PrimaryKeyName, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}

			if (!IsValidForExternalApi(field.Key))
			{
				return;
			}

			if (!fieldTypes.TryGetValue(field.Key, out var fieldType) || fieldType == BusinessObjectFieldType.Unknown)
			{
				return;
			}

			if (field.Key.EndsWith("_cwname"))
			{
				return;
			}

			switch (fieldType)
			{
				case BusinessObjectFieldType.WorkflowId:
					return;

				case BusinessObjectFieldType.Lookup:
					// The lookup's target table comes from the field-table alias registered for
					// the field's _cwname companion. When no alias matches, the type is null.
					var sameRecord = fieldTables?.FirstOrDefault(x => x.FieldAlias.Equals(field.Key + "_cwname", StringComparison.OrdinalIgnoreCase));
					AppendReferenceJObject(data, field.Key, field.Value, GetReferenceFieldValueName(field.Key), sameRecord?.BusinessObjectName);
					return;

				case BusinessObjectFieldType.Owner:
					// Owner references are always reported with the type "team", whatever the
					// owner's record actually is.
					AppendReferenceJObject(data, field.Key, field.Value, GetReferenceFieldValueName(field.Key), "team");
					return;

				case BusinessObjectFieldType.File:
				case BusinessObjectFieldType.Image:
				case BusinessObjectFieldType.MultipleLineTextFile:
					AppendFileJObject(data, field.Key, field.Value);
					return;

				case BusinessObjectFieldType.Multilookup:
					AppendReferenceJObject(data, field.Key, field.Value, GetMultilookupDisplayValue(field.Key), GetMultilookupBusinessObjectName(field.Key));
					return;

				case BusinessObjectFieldType.OptionSet:
					AppendPicklistJObject(data, field.Key, field.Value, GetReferenceFieldValueName(field.Key));
					return;

				case BusinessObjectFieldType.SystemUserId:
					AppendReferenceJObject(data, field.Key, field.Value, GetReferenceFieldValueName(field.Key));
					return;

				case BusinessObjectFieldType.Boolean:
					if (field.Value != null)
					{
						data.Add(field.Key, field.Value.ToString().ToLower());
					}
					return;

				case BusinessObjectFieldType.DateOnly:
					if (field.Value != null && field.Value is DateTime)
					{
						var val = (DateTime)field.Value;
						data.Add(field.Key, val.ToString("yyyy-MM-dd"));
					}
					return;

				case BusinessObjectFieldType.DateTime:
					if (field.Value != null && field.Value is DateTime)
					{
						var val = (DateTime)field.Value;
						// DateTime values are converted to UTC before the Z suffix is appended. A
						// value whose Kind is Unspecified is treated as local machine time by
						// ToUniversalTime.
						data.Add(field.Key, val.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
					}
					return;

				// These types are skipped in the output, while any type not listed above is
				// written as formatted text.
				case BusinessObjectFieldType.NotApplicable:
				case BusinessObjectFieldType.Encrypted:
				case BusinessObjectFieldType.BusinessObjectId:
				case BusinessObjectFieldType.AlternateKey:
					break;

				default:
					data.Add(field.Key, GetFormattedValue(field.Key, userSetting, fieldType));
					break;
			}
		}

		/// <summary>
		/// Fills the object from json result.
		/// </summary>
		/// <param name="data">The data.</param>
		public void FromJObject(JObject data)
		{
			foreach (var child in data)
			{
				if (child.Key.Equals("id", StringComparison.OrdinalIgnoreCase))
				{
					// The id is applied through the Id setter. A null Guid leaves the current id
					// unchanged, and every other key goes through the indexer and is marked
					// changed.
					Id = child.Value.ToString().ToGuid();
				}
				else
				{
					// Scalar tokens are stored as strings, and empty text is stored as null.
					// Nested objects are read as references: their "id" is stored under the field
					// and their "type" under the field name plus "tablename". Arrays are ignored.
					if (!child.Value.HasValues)
					{
						if (child.Value.ToString().IsEmpty())
						{
							this[child.Key] = null;
						}
						else
						{
							this[child.Key] = child.Value.ToString();
						}
					}
					else
					{
						if (child.Value is JObject jObject)
						{
							this[child.Key] = GetIdFromJObject(jObject);
							this[child.Key + "tablename"] = GetIdTypeFromJObject(jObject);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Serializes to json.
		/// </summary>
		/// <param name="userSetting">User setting.</param>
		/// <returns>Json object.</returns>
		public JObject ToJson(IUserSetting userSetting)
		{
			// Throws when Id is null because Value is read directly. Fields are written in key
			// order.
			var jsonObject = new JObject {{"id", Id.Value}};
			foreach (var current in FieldCollection.OrderBy(x => x.Key))
			{
				jsonObject.Add(current.Key, GetJsonValue(current.Value, current.Key, userSetting));
			}

			return jsonObject;
		}

		/// <summary>
		/// To the json string.
		/// </summary>
		/// <returns>Json string.</returns>
		public string ToJsonString()
		{
			return JsonSerializer.SerializeObject(this);
		}

		/// <summary>
		/// Gets the instance from json string.
		/// </summary>
		/// <param name="jsonString">Json string.</param>
		/// <param name="fieldManager">Field manager.</param>
		/// <returns>BusinessData.</returns>
		public static BusinessData FromJsonString(string jsonString, IBusinessObjectFieldManager fieldManager)
		{
			return FromJsonString(jsonString, fieldManager, null);
		}

		/// <summary>
		/// Gets the instance from json string.
		/// </summary>
		/// <param name="jsonString">Json string.</param>
		/// <param name="fieldManager">Field manager.</param>
		/// <param name="jsonSettings">Json settings.</param>
		/// <returns>BusinessData</returns>
		public static BusinessData FromJsonString(string jsonString, IBusinessObjectFieldManager fieldManager, JsonSerializerSettings jsonSettings)
		{
			// Deserialized values arrive as strings or JSON primitives. The field metadata is used
			// to turn them back into Guid, TimeSpan or int. Values that fail to parse, and fields
			// missing from the metadata, keep the type they had after deserialization.
			var data = JsonSerializer.Deserialize<BusinessData>(jsonString, jsonSettings);
			var bof = fieldManager.GetByNameJsonDictionary(data.BusinessObjectName);
			foreach (var field in data.GetFieldCollection())
			{
				var value = data.GetValue(field);
				if (value == null)
				{
					continue;
				}

				if (bof.TryGetValue(field, out var bofValue))
				{
					switch (bofValue.BusinessObjectFieldType)
					{
						case BusinessObjectFieldType.Customer:
						case BusinessObjectFieldType.Lookup:
						case BusinessObjectFieldType.Owner:
						case BusinessObjectFieldType.BusinessObjectId:
						case BusinessObjectFieldType.File:
						case BusinessObjectFieldType.Multilookup:
						case BusinessObjectFieldType.Image:
						case BusinessObjectFieldType.MultipleLineTextFile:
						case BusinessObjectFieldType.SystemUserId:
						case BusinessObjectFieldType.UniqueIdentifier:
							if (Guid.TryParse(value.ToString(), out var lookupId))
							{
								data.FieldCollection[field] = lookupId;
							}

							break;

						case BusinessObjectFieldType.Time:
							if (TimeSpan.TryParse(value.ToString(), out var time))
							{
								data.FieldCollection[field] = time;
							}

							break;

						case BusinessObjectFieldType.WholeNumber:
						case BusinessObjectFieldType.OwnerIdUniqueidentifier:
						case BusinessObjectFieldType.OptionSet:
							if (int.TryParse(value.ToString(), out var intValue))
							{
								data.FieldCollection[field] = intValue;
							}

							break;

						default:
							break;
					}
				}
			}

			return data;
		}

		/// <summary>
		/// Gets the GUID value from json object.
		/// </summary>
		/// <param name="refData">The reference data.</param>
		/// <returns>The id.</returns>
		private string GetIdFromJObject(JObject refData)
		{
			foreach (var child in refData)
			{
				if (child.Key.Equals("id"))
				{
					return child.Value.ToString();
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the type value from json object.
		/// </summary>
		/// <param name="refData">The reference data.</param>
		/// <returns>Record type.</returns>
		private string GetIdTypeFromJObject(JObject refData)
		{
			foreach (var child in refData)
			{
				if (child.Key.Equals("type"))
				{
					return child.Value.ToString();
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the json value.
		/// </summary>
		/// <param name="fieldValue">The field value.</param>
		/// <param name="fieldName">The field name.</param>
		/// <param name="setting">The setting.</param>
		/// <returns>String.</returns>
		private string GetJsonValue(object fieldValue, string fieldName, IUserSetting setting)
		{
			if (fieldValue == null)
			{
				return string.Empty;
			}

			if (setting == null)
			{
				return fieldValue.ToString();
			}

			// Dates, decimals, money and time are formatted for the user. Other types use
			// ToString, and a null user setting also falls back to ToString.
			switch (TypeHelper.GetType(fieldValue))
			{
				case DataType.DateTime:
				case DataType.Decimal:
				case DataType.Money:
				case DataType.Time:
					return GetFormattedValueByDataType(fieldName, setting);
				default:
					return fieldValue.ToString();
			}
		}

		/// <summary>
		/// Appends the referece jObject.
		/// </summary>
		/// <param name="record">The record.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="id">The identifier.</param>
		/// <param name="name">The name.</param>
		/// <param name="type">The type.</param>
		private void AppendReferenceJObject(JObject record, string fieldName, object id, string name, string type)
		{
			if (id == null)
			{
				return;
			}

			record.Add(fieldName, new JObject
			{
				{"id", id.ToString()},
				{"name", name},
				{"type", type}
			});
		}
		
		/// <summary>
		/// Appends the referece jObject.
		/// </summary>
		/// <param name="record">The record.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="id">The identifier.</param>
		/// <param name="name">The name.</param>
		private void AppendReferenceJObject(JObject record, string fieldName, object id, string name)
		{
			if (id == null)
			{
				return;
			}

			record.Add(fieldName, new JObject
			{
				{"id", id.ToString()},
				{"name", name}
			});
		}

		/// <summary>
		/// Appends the picklist jObject.
		/// </summary>
		/// <param name="record">The record.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="id">The identifier.</param>
		/// <param name="name">The name.</param>
		private void AppendPicklistJObject(JObject record, string fieldName, object id, string name)
		{
			if (id == null)
			{
				return;
			}

			// The option-set code comes from the field's _cwcode companion.
			record.Add(fieldName, new JObject
			{
				{"id", id.ToString()},
				{"name", name},
				{"code", GetPickListCode(fieldName)}
			});
		}

		/// <summary>
		/// Appends the file jObject.
		/// </summary>
		/// <param name="record">The record.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="id">The identifier.</param>
		private void AppendFileJObject(JObject record, string fieldName, object id)
		{
			if (id == null)
			{
				return;
			}

			// The download uri is built from the table name and the file id. Name and size come
			// from the _cwname and _cwfsize companions.
			record.Add(fieldName, new JObject
			{
				{"id", id.ToString()},
				{"name", GetFileName(fieldName)},
				{"size", GetFileSize(fieldName)},
				{"uri", $"/api/files/download-url/{BusinessObjectName}/{id}"}
			});
		}

		/// <summary>
		/// Clones the current instance with new business data.
		/// </summary>
		/// <typeparam name="T">Business data.</typeparam>
		/// <param name="excludedFields">Field names which need to be retained.</param>
		/// <returns>Cloned business data.</returns>
		public T Clone<T>(string[] excludedFields) where T : BusinessData, new()
		{
			if (excludedFields == null)
			{
				excludedFields = new string[] {};
			}

			// The primary key, audit fields and data restriction are never copied, so the clone
			// starts as a new record. Copied fields go through the indexer and are marked changed.
			// Old values and multi-select fields are not copied.
			var internalFields = new string[] { PrimaryKeyName, "createdon", "createdby", "modifiedon", "modifiedby", "datarestrictionid" };
			var retVal = new T
			{
				BusinessObjectName = BusinessObjectName,
				PrimaryKeyName = PrimaryKeyName
			};

			foreach (var field in FieldCollection.Where(p => !excludedFields.Contains(p.Key) && !internalFields.Contains(p.Key)))
			{
				retVal[field.Key] = field.Value;
			}

			return retVal;
		}

		/// <summary>
		/// Sets the system date time values.
		/// </summary>
		/// <param name="operation">Audit operation.</param>
		internal void SetTimeStampValues(AuditOperation operation)
		{
			// On create, createdon is replaced only when it is missing or in the future, so
			// imported records keep a past creation time. modifiedon is reset when it is missing,
			// in the future, or earlier than createdon. With createdon at 10:00 and modifiedon at
			// 09:00, modifiedon becomes now.
			if (operation == AuditOperation.Create)
			{
				var createdOn = GetFieldValue<DateTime?>("createdOn");
				if (createdOn == null || createdOn.Value > DateTime.UtcNow)
				{
					this["createdon"] = DateTime.UtcNow;
				}

				SetChanged("createdon");

				// A null IsValidRecordForUpdate counts as true. Only an explicit false leaves
				// modifiedon untouched on create.
				if(IsValidRecordForUpdate.GetValueOrDefault(true))
				{
					var modifiedOn = GetFieldValue<DateTime?>("modifiedon");
					var createdOnValue = GetFieldValue<DateTime?>("createdOn");
					if (modifiedOn == null || modifiedOn.Value > DateTime.UtcNow || modifiedOn.Value < createdOnValue.Value)
					{
						this["modifiedon"] = DateTime.UtcNow;
					}
				}
			}
			else
			{
				// On every operation other than create, modifiedon is always overwritten with the
				// current UTC time.
				this["modifiedon"] = DateTime.UtcNow;
			}

			// modifiedon is marked changed only when modified fields are not ignored and the
			// record is valid for update. Otherwise the flag is forced to false so the value is
			// not written, even though it was set above.
			if(!IgnoreModifiedFields)
			{
				if (IsValidRecordForUpdate.GetValueOrDefault(true))
				{
					SetChanged("modifiedon");
					return;
				}
			}

			SetChanged("modifiedon", false);
		}
		
		/// <summary>
		/// Merges the specified previous business data.
		/// </summary>
		/// <param name="preBusinessData">The previous business data.</param>
		/// <param name="setNull">if set to <c>true</c> [set null].</param>
		/// <param name="ignoredFieldsForNull">The ignored fields for null.</param>
		internal void Merge(BusinessData preBusinessData, bool setNull = false, params string[] ignoredFieldsForNull)
		{
			Merge(preBusinessData, setNull, ignoredFieldsForNull, null, null);
		}

		/// <summary>
		/// Merges the specified previous business data.
		/// </summary>
		/// <param name="preBusinessData">The previous business data.</param>
		/// <param name="setNull">if set to <c>true</c> [set null].</param>
		/// <param name="ignoredFieldsForNull">The ignored fields for null.</param>
		/// <param name="changedFields">The changed fields.</param>
		/// <param name="excludeChanges">The exclude changes fields.</param>
		internal void Merge(BusinessData preBusinessData, bool setNull, string[] ignoredFieldsForNull, string[] changedFields, string[] excludeChanges)
		{
			// Copies the stored record's values into this one so that unchanged fields carry their
			// old values. A field present in both records gets the stored value as its old value.
			// It is flagged changed only when the two values differ by TypeHelper.IsEqualTo. A
			// field named in excludeChanges keeps the stored value and is flagged unchanged.
			foreach (var current in preBusinessData.FieldCollection)
			{
				if (this.Contains(current.Key))
				{
					this.SetOldValue(current.Key, current.Value);
					if (excludeChanges != null && excludeChanges.Contains(current.Key))
					{
						// Keys are lower-cased only on the write into FieldCollection. SetOldValue
						// and SetChanged receive the key as stored, so mixed-case keys rely on
						// NameValueDictionary matching names the same way.
						this.FieldCollection[current.Key.ToLower()] = current.Value;
						this.SetOldValue(current.Key, current.Value);
						this.SetChanged(current.Key, false);
					}
					else
					{
						this.SetChanged(current.Key, !TypeHelper.IsEqualTo(current.Value, this.GetValue(current.Key)));
					}
				}
				else if (current.Value != null)
				{
					if (setNull && changedFields != null && IsValidateCreateUpdate(current.Key))
					{
						if (ignoredFieldsForNull == null || !ignoredFieldsForNull.Contains(current.Key.ToLower()))
						{
							if (changedFields.Contains(current.Key.ToLower()))
							{
								this.FieldCollection[current.Key.ToLower()] = null;
								this.SetChanged(current.Key);
							}
							else
							{
								this.FieldCollection[current.Key.ToLower()] = current.Value;
								this.SetOldValue(current.Key, current.Value);
								this.SetChanged(current.Key, false);
							}

							continue;
						}
					}

					// With setNull but no changedFields list, every missing field that is not
					// ignored is cleared to null and marked changed. This is how a partial update
					// turns omitted fields into explicit nulls.
					if (setNull && IsValidateCreateUpdate(current.Key))
					{
						if (ignoredFieldsForNull == null || !ignoredFieldsForNull.Contains(current.Key.ToLower()))
						{
							this.FieldCollection[current.Key.ToLower()] = null;
							this.SetChanged(current.Key);
							continue;
						}
					}

					// This is the default path: the missing field is filled from the stored
					// record, recorded as its own old value, and marked unchanged. It is therefore
					// sent only if later code changes it.
					this.FieldCollection[current.Key.ToLower()] = current.Value;
					this.SetOldValue(current.Key, current.Value);
					this.SetChanged(current.Key, false);
				}
			}
		}

		/// <summary>
		/// Determines whether business data is valid for update.
		/// </summary>
		/// <returns></returns>
		internal bool ShouldUpdate()
		{
			// Any non-empty multi-select collection triggers an update even when no plain field
			// has changed, because those collections carry no per-item change flag here.
			var changedFields = GetChangedFields(false);
			if (changedFields.Count > 0)
			{
				return true;
			}

			if (MultiSelectOptionSetFields?.Count > 0)
			{
				return true;
			}

			if (MultiSelectBusinessObjectFields?.Count > 0)
			{
				return true;
			}

			if (MultiSelectMultiLookupFields?.Count > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Sets the type of the field.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="fieldType">Type of the field.</param>
		internal void SetFieldType(string fieldName, BusinessObjectFieldType fieldType)
		{
			if (FieldTypes == null)
			{
				FieldTypes = new NameValueDictionary<BusinessObjectFieldType>();
			}

			FieldTypes[fieldName] = fieldType;
		}

		/// <summary>
		/// Gets the type of the field.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Business object field type.</returns>
		internal BusinessObjectFieldType GetFieldType(string fieldName)
		{
			if (FieldTypes == null)
			{
				return BusinessObjectFieldType.Unknown;
			}

			// An unknown name yields the enum's default value.
			FieldTypes.TryGetValue(fieldName, out var type);
			return type;
		}

		/// <summary>
		/// Removes invalid characters.
		/// </summary>
		internal void RemoveInvalidFields()
		{
			var names = new List<string>();
			foreach (var current in FieldCollection)
			{
				if (!StringExtension.IsValidDBObjectName(current.Key))
				{
					names.Add(current.Key);
				}
			}
			if (names.Any())
			{
				foreach (var name in names)
				{
					RemoveField(name);
				}
			}
		}

		public void AddMultiSelectOptionSetValue(string fieldName, int value, string displayName)
		{
			if (MultiSelectOptionSetFields == null)
			{
				MultiSelectOptionSetFields = new MultiSelectOptionSetDataDictionary();
			}

			if (!MultiSelectOptionSetFields.TryGetValue(fieldName, out var dictionary))
			{
				dictionary = new MultiSelectOptionSetDataCollection();
				MultiSelectOptionSetFields.Add(fieldName, dictionary);
			}

			// A value of 0 still creates the field's empty collection, so the field exists and is
			// treated as changed, but no option is added. This allows an explicit empty selection.
			if (value == 0)
			{
				return;
			}

			dictionary.Add(new MultiSelectOptionSetData
			{
				OptionSetValue = value,
				OptionSetText = displayName
			});
		}

		
		public void AddMultiSelectBusinessObjectValue(string fieldName, Guid? id, string displayName)
		{
			if (MultiSelectBusinessObjectFields == null)
			{
				MultiSelectBusinessObjectFields = new MultiSelectBusinessObjectDataDictionary();
			}

			if (!MultiSelectBusinessObjectFields.TryGetValue(fieldName, out var dictionary))
			{
				dictionary = new MultiSelectBusinessObjectDataCollection();
				MultiSelectBusinessObjectFields.Add(fieldName, dictionary);
			}

			// A null id likewise registers an empty collection for the field without adding an
			// entry.
			if(id.HasValue)
			{
				dictionary.Add(new MultiSelectBusinessObjectData
				{
					ReferenceId = id.Value,
					ReferenceName = displayName
				});
			}
		}

		public void AddMultiSelectMultiLookupValue(string fieldName, Guid? id, string displayName, string typeName)
		{
			if (MultiSelectMultiLookupFields == null)
			{
				MultiSelectMultiLookupFields = new MultiSelectBusinessObjectDataDictionary();
			}

			if (!MultiSelectMultiLookupFields.TryGetValue(fieldName, out var dictionary))
			{
				dictionary = new MultiSelectBusinessObjectDataCollection();
				MultiSelectMultiLookupFields.Add(fieldName, dictionary);
			}

			if (id.HasValue)
			{
				dictionary.Add(new MultiSelectBusinessObjectData
				{
					ReferenceId = id.Value,
					ReferenceName = displayName,
					ReferenceIdTableName = typeName
				});
			}
		}
		/// <summary>
		/// Checks the name of the field.
		/// </summary>
		/// <param name="fieldName">Field logical name.</param>
		/// <returns>True if not empty; otherwise false.</returns>
		private bool CheckFieldName(string fieldName)
		{
			return fieldName.IsNotEmpty();
		}

		/// <summary>
		/// Determines whether field is valid for create or update.
		/// </summary>
		/// <param name="field">Field logical name.</param>
		/// <returns>
		///   <c>true</c> if [is validate create update] [the specified field]; otherwise, <c>false</c>.
		/// </returns>
		private bool IsValidateCreateUpdate(string field)
		{
			// Display and metadata companions of a field carry these suffixes. They are never
			// written on create or update, and they are never cleared by Merge.
			if (field.EndsWith("_cwname", StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			if (field.EndsWith("_cwcode", StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			if (field.EndsWith("_cwicon", StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			if (field.EndsWith("_cwfsize", StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			if (field.EndsWith("_cwname_loc", StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Sets the create update common values.
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <param name="userFullName">Full name of the user.</param>
		/// <param name="operation">The operation.</param>
		internal virtual void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
		{
			// Timestamps are set first. The block below then applies the same IgnoreModifiedFields
			// and IsValidRecordForUpdate rules to modifiedby that SetTimeStampValues applies to
			// modifiedon.
			SetTimeStampValues(operation);

			if (operation == AuditOperation.Create)
			{

				// createdby is set only on create. The property setter already marks it changed,
				// and the explicit SetChanged call keeps that true.
				this.CreatedBy = userId;
				this.CreatedByName = userFullName;
				this.SetChanged("createdby");
			}

			if (!this.IgnoreModifiedFields)
			{
				if (IsValidRecordForUpdate.GetValueOrDefault(true))
				{
					this.ModifiedBy = userId;
					this.ModifiedByName = userFullName;
					this.SetChanged("modifiedby");
					return;
				}
			}

			// When modified fields are ignored or the record is not valid for update, modifiedby
			// keeps any existing value but is excluded from the changed set.
			SetChanged("modifiedby", false);
		}

		/// <summary>
		/// Determines whether field is valid for create or update.
		/// </summary>
		/// <param name="field">The logical name of field.</param>
		/// <returns>
		///   <c>true</c> valid for create.
		///   <c>false</c> otherwise.
		/// </returns>
		internal virtual bool IsValidForCreate(string field)
		{
			if (!this.IsValidateCreateUpdate(field))
			{
				return false;
			}

			if (!HasChanged(field))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Determines whether field is valid for update.
		/// </summary>
		/// <param name="field">The logical name of field.</param>
		/// <returns>
		///   <c>true</c> valid for update.
		///   <c>false</c> otherwise.
		/// </returns>
		internal virtual bool IsValidForUpdate(string field)
		{
			if (!IsValidateCreateUpdate(field))
			{
				return false;
			}

			// On update the primary key and the creation audit fields are never written, even when
			// they are marked changed.
			if (PrimaryKeyName.Equals(field, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			if (field.Equals("createdby", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			if (field.Equals("createdon", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			if (!HasChanged(field))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Validates the current instance.
		/// </summary>
		internal virtual void Validate()
		{
			// Requires a table name, a primary key name, a non-empty Id and at least one field.
			ParameterHandler.ThrowIfEmpty(BusinessObjectName, "TableName", "BaseEntity");
			ParameterHandler.ThrowIfEmpty(PrimaryKeyName, "PrimaryKeyName", "BaseEntity");
			ParameterHandler.ThrowIfNull(Id, "Id", "BaseEntity");
			ParameterHandler.ThrowIfGuidEmpty(Id.Value, "Id", "BaseEntity");
			ParameterHandler.ThrowIfNull(FieldCollection, "FieldCollection", "BaseEntity");
			ParameterHandler.ThrowIfNotPositive(FieldCollection.Count, "FieldCollection", "BaseEntity");
		}

		/// <summary>
		/// Validates the current instance for create a new record.
		/// </summary>
		internal virtual void ValidateForCreate()
		{
			ParameterHandler.ThrowIfNull(Id, "Id", "Validation");
		}

		/// <summary>
		/// Validates the current instance for creating delete query.
		/// </summary>
		internal virtual void ValidateForDelete()
		{
			ParameterHandler.ThrowIfNull(Id, "Id", "Validation");
		}

		/// <summary>
		/// Validates the current instance for updating existing record.
		/// </summary>
		internal virtual void ValidateForUpdate()
		{
			ParameterHandler.ThrowIfNull(Id, "Id", "Validation");
		}

		/// <summary>
		/// Prepares data query to retrieve single record.
		/// </summary>
		/// <param name="id">Record id.</param>
		/// <param name="includeFormattedData">if set to <c>true</c> then data as well as system calculated fields returned from server otherwise only actual data will be returned.</param>
		/// <returns>
		/// DataQuery.
		/// </returns>
		public virtual DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var dataQuery = new DataQuery(BusinessObjectName)
			{
				PrimaryKeyName = PrimaryKeyName,
				IncludeDisplayNameData = includeFormattedData,
				Filter = new DataFilter(LogicalOperator.And)
			};
			dataQuery.AddThisTableCondition(PrimaryKeyName, ConditionOperatorType.Equal, id);

			return dataQuery;
		}

		/// <summary>
		/// Prepares data query to retrieve multiple records.
		/// </summary>
		/// <returns>Data query.</returns>
		public virtual DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(BusinessObjectName)
			{
				PrimaryKeyName = PrimaryKeyName
			};
		}

		/// <summary>
		/// Builds the data query for retrieve multiple records.
		/// </summary>
		/// <param name="request">The request.</param>
		internal virtual DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			var dataQuery = new DataQuery(BusinessObjectName);
			return dataQuery;
		}
		/// <summary>
		/// Determines whether the field may be exposed through the external api.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>System.Boolean.</returns>
		public static bool IsValidForExternalApi(string fieldName)
		{
			// The match is ordinal and case-sensitive, so only the lower-case spellings are
			// blocked.
			switch (fieldName)
			{
				case "importcreatesequence":
				case "importupdatesequence":
				case "owningbusinessunitid":
				case "legacyid":
				case "validforexport":
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Names of the standard columns that every record table holds.
		/// </summary>
		public static class Fields
		{
			public static readonly string CreatedBy = "createdby";
			public static readonly string CreatedOn = "createdon";
			public static readonly string ModifiedBy = "modifiedby";
			public static readonly string ModifiedOn = "modifiedon";
			public static readonly string ValidForExport = "validforexport";
		}

	}
}
