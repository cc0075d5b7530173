using System;
using System.Runtime.Serialization;

using TorroVo.Sdk;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// A simple class to store Name, Id and Inactive value for some database records e.g. Ethnicity.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BusinessFeature : CachedInstance,ICacheData {
        /// <summary>
        /// The name of the database table where this record is stored.
        /// </summary>
        public const string DatabaseTableName = "businessfeature";
        /// <summary>
        /// The name of the database field that stores the unique identifier that relates to this record.  For example this will be "incidentid" for an Incident Record.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessfeatureid";
        /// <summary>
        /// Only the id, inactive flag and name are loaded into this cached instance. The full
        /// column list is not used by any query in this class.
        /// </summary>
        private string[] GetFields () {
          return new string[] {DatabasePrimaryKeyName, "inactive", "name"};
        }
        private string[] GetAllFields()
        {
          return new string[] { DatabasePrimaryKeyName, "createdby", "createdon", "inactive",  "modifiedby", "modifiedon", "name" };
        }
        /// <summary>
        /// Initialises a new instance of the BusinessFeature class. 
        /// </summary>
        public BusinessFeature() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        /// <summary>
        /// Gets the record name.  This is the alternate key, meaning the value is used to identify the database record.
        /// </summary>
        [DataMember]
        public string Name {
          get; 
          set;
        }
        /// <summary>
        /// Gets or sets whether the item is Inactive.
        /// </summary>
        [DataMember]
        public bool? Inactive {
          get; 
          set;
        }
        /// <summary>
        /// Method called when serializing.  Will return whether the Inactive value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeInactive () {
          return Inactive.HasValue;
        }
        /// <summary>
        /// Null values are ignored, so a null never clears a field that was already set.
        /// </summary>
        internal override void SetValue(string field, object value) {
          if (value == null) {
            return;
          }
          // The field name is lowercased before matching, so a field name in any letter case is
          // accepted. Fields that do not match are silently ignored.
          switch(field.ToLower()){
            case "name":
            Name = (string)value;
            break;
            case "inactive":
            Inactive = (bool?)value;
            break;
            case DatabasePrimaryKeyName:
            // The primary key sets both DataId and Id. Calling .Value throws if ToGuid returns
            // null.
            DataId = ToGuid(value).Value;
            Id = DataId;
            break;
          }
        }
        /// <summary>
        /// This type has no reference fields, so every lookup returns null.
        /// </summary>
        internal override Guid? GetIdValue (string fieldName) {
          switch (fieldName.ToLower()) {
            default:
              return null;
          }
        }
        /// <summary>
        /// Convert a value to a BusinessData object.  
        /// </summary>
        /// <remarks>This method is used to convert references to record into BusinessData objects</remarks>
        /// <typeparam name="T">The type of the BusinessData Object</typeparam>
        /// <returns>Business Data object instance</returns>
        public override T ToBusinessData<T> () {
          // Always builds a BusinessFeatureRecord. If T is some other type, "as" returns null
          // instead of throwing.
          var record = new BusinessFeatureRecord();
          record["name"] = this.Name;
          record["inactive"] = this.Inactive;
          // An empty Guid is never written, so a new instance becomes a record without a key.
          if(DataId != Guid.Empty) {
            record[DatabasePrimaryKeyName] = DataId;
          }
          return record as T;
        }
        internal override DataQuery RetrieveByIdQuery (Guid id) {
          DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
          query.PrimaryKeyName = DatabasePrimaryKeyName;
          query.Filter = new DataFilter(LogicalOperator.And);
          query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
          return query;
        }
        /// <summary>
        /// Inactive features are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery (bool includeInactive) {
          DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
          query.PrimaryKeyName = DatabasePrimaryKeyName;
          query.Filter = new DataFilter(LogicalOperator.And);
          if (!includeInactive)
            query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
          return query;
        }
        /// <summary>
        /// Method that is called when the class is being deserialized via a call to an Portal Web Service.
        /// This method sets the BusinessObjectName and PrimaryKeyName properties of the object
        /// </summary>
        /// <param name="c">The streaming context.</param>
        [OnDeserializing]
        private void OnDeserializing (StreamingContext c) {
          this.BusinessObjectName = DatabaseTableName;
          this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        /// <summary>
        /// Returning false and empty values opts this type out of name-based and group-based
        /// caching.
        /// </summary>
        public bool StoreByName {
          get {
            return false;
          }
        }
        public bool StoreByGroupId1 {
          get {
            return false;
          }
        }
        public bool StoreByGroupId2 {
          get {
            return false;
          }
        }
        public Guid CacheGroupId1 {
          get {
            return Guid.Empty;
          }
        }
        public Guid CacheGroupId2 {
          get {
            return Guid.Empty;
          }
        }
        public string GroupId1Field {
          get {
            return "";
          }
        }
        public string GroupId2Field {
          get {
            return "";
          }
        }
        public string CacheNameField {
          get {
            return "";
          }
        }
        
        /// <summary>
        /// Gets static Data View for model data grid views
        /// </summary>
        public static PublishedDataView DataView {
          // A new view is built on each read, so changes made by a caller are not shared.
          get {
            PublishedDataView view = new PublishedDataView();
            view.DefaultView = true;
            // Name is the first column and is the only column passed true here.
            view.AddColumn(BusinessFeatureProperties.Name, "Name", 200, 1, true);
            // The inactive column is flagged as Boolean.
            view.AddColumn("inactive", "Inactive", 200, 2,false, DataType.Boolean);
            view.AddStandardColumns();
            return view;
          }
        }
    }
}
