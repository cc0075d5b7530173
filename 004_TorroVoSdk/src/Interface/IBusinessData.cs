using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Represents an entity record that belongs to a <seealso cref="BusinessObject"/>
    /// </summary>
    public interface IBusinessData
    {
        /// <summary>
        /// Id is nullable, so null stays distinct from an empty Guid.
        /// </summary>
        Guid? Id { get; set; }
        string BusinessObjectName { get; set; }
        string PrimaryKeyName { get; set; }

        /// <summary>
        /// Callers can use this to check for a field before reading it with GetValue or
        /// GetFieldValue.
        /// </summary>
        bool Contains(string fieldName);
        
        /// <summary>
        /// The caller picks the type argument T for the field value.
        /// </summary>
        T GetFieldValue<T>(string fieldName);
        object GetValue(string fieldName);
        string GetReferenceFieldValueName(string fieldName);
        /// <summary>
        /// Takes the IUserSetting used to turn the stored value into a local DateTime, and may
        /// return null.
        /// </summary>
        DateTime? GetLocalDateTimeValue(string fieldName, IUserSetting userSetting);
        string GetTimeStringValue(string fieldName, string timeFormat);
        string GetFileExt(string fieldName);
        string GetFormattedValue(string fieldName, IUserSetting setting, BusinessObjectFieldType fieldType);
        string GetFormattedLocalDateTimeValue(string fieldName, IUserSetting userSetting);
        object GetGroupByValue(string fieldName, IUserSetting setting);
        string GetAsStringValue(string fieldName, IUserSetting setting, BusinessObjectFieldType fieldType);
        /// <summary>
        /// The field type is passed in with the value. The comments below describe how this call
        /// feeds ChangedFieldDictionary and OldValueDictionary.
        /// </summary>
        void SetValue(string fieldAlias, object value, BusinessObjectFieldType fieldType);
        //SECURITY
        Guid? Owner { get; set; }
        string OwnerName { get; }
        Guid? OwningBusinessUnit { get; set; }
        /// <summary>
        /// Read-only through this interface; only the record itself sets it.
        /// </summary>
        Guid? DataRestrictionId { get; }
        bool IsRecordRestricted { get; set; }

        /// <summary>
        /// Three-state: null stays distinct from false, so test HasValue before reading Value.
        /// </summary>
        bool? RecordedInError { get; }

        /// <summary>
        /// Empties all fields except Id, Owner and OwningBusinessUnit.
        /// </summary>
        void EmptyRecord(params string[] fieldsToKeep);

        /// <summary>
        /// Settable, so callers can mark where the current operation on the record came from.
        /// </summary>
        BusinessDataOperationSource OperationSource { get; set; }
        NameValueDictionary<object> FieldCollection { get; set; }
        /// <summary>
        /// Contains an entry of all fields in the collection set to True if the value when field was <seealso cref="SetValue(string, object, BusinessObjectFieldType)"/>
        /// is different from the current value.
        /// </summary>

        NameValueDictionary<bool> ChangedFieldDictionary { get; set; }
        /// <summary>
        /// Contains an entry of all fields in the collection with their old value if the value when field was <seealso cref="SetValue(string, object, BusinessObjectFieldType)"/>
        /// is different from the current value.
        /// </summary>

        NameValueDictionary<object> OldValueDictionary { get; set; }
        /// <summary>
        /// Field types keyed by name, matching the type argument SetValue takes.
        /// </summary>
        NameValueDictionary<BusinessObjectFieldType> FieldTypes { get; set; }
        MultiSelectOptionSetDataDictionary MultiSelectOptionSetFields { get; set; }
        MultiSelectBusinessObjectDataDictionary MultiSelectBusinessObjectFields { get; set; }
        /// <summary>
        /// Same dictionary type as MultiSelectBusinessObjectFields, kept as a separate property for
        /// multi-lookup fields.
        /// </summary>
        MultiSelectBusinessObjectDataDictionary MultiSelectMultiLookupFields { get; set; }
    }
}
