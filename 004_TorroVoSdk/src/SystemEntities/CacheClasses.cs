/*
 * Maps rows of three tables into cached objects and back into generic record objects. A loader
 * feeds each column to SetValue by name, which fills typed properties and takes the primary-key
 * column as the object's DataId and Id. ToBusinessData copies those properties into the matching
 * record class, using that class's Fields names as keys. RetrieveByIdQuery and
 * RetrieveMultipleQuery build the queries that pick the rows, with column lists taken from the
 * record classes' GetFieldNames. The ICacheData members state which keys the cache may store each
 * object under.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Cached form of a 'businessdatasetitem' row; BusinessDataSetItemRecord reuses these three
    /// constants, so a change here changes the record class as well.
    /// </summary>
    [DataContract()]
    public class BusinessDataSetItem : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "businessdatasetitem";
        public const string DatabasePrimaryKeyName = "businessdatasetitemid";
        public const string PrimaryFieldName = "name";
        /// <summary>
        /// The table and key names go to the base class, which keeps them for the instance.
        /// </summary>
        public BusinessDataSetItem() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// Selects every column in BusinessDataSetItemRecord.GetFieldNames, so a column missing
        /// from that list never reaches SetValue.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            //construct DataQuery object and query conditions
            DataQuery dataQuery = new DataQuery(DatabaseTableName, BusinessDataSetItemRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            // The filter is created with And first, so this key condition lands in an And group.
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return dataQuery;
        }

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            //construct DataQuery object and query conditions
            DataQuery dataQuery = new DataQuery(DatabaseTableName, BusinessDataSetItemRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return dataQuery;
        }

        /// <summary>
        /// Called once per column; the name is lowercased first, so "SyncOrder" and "syncorder"
        /// both reach the same case, and unknown columns fall through without effect.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null column is skipped rather than stored, so any value already held for that
            // property stays in place.
            if (value == null)
                return;

            string fieldKey = field.ToLower();
            switch (fieldKey)
            {
                case "businessdatasetid":
                    // Guid columns go through ToGuid, but the other cases cast directly, so their
                    // boxed value must already be that exact type; a boxed int sent to the decimal
                    // case throws InvalidCastException.
                    this.BusinessDataSetId = ToGuid(value);
                    break;

                case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                // PrimaryFieldName is "name", so this case matches the lowercased column name.
                case PrimaryFieldName:
                    this.Name = (string)value;
                    break;

                case "recordtypeid":
                    this.RecordTypeId = (int?)value;
                    break;

                case "syncdirectionid":
                    this.SyncDirectionId = (int?)value;
                    break;

                case "syncorder":
                    this.SyncOrder = (decimal?)value;
                    break;

                case DatabasePrimaryKeyName:
                    //this is used to set main id
                    this.DataId = ToGuid(value).Value;
                    // Id mirrors DataId, and the ICacheData members below read DataId or Id as the
                    // cache key.
                    this.Id = this.DataId;
                    break;

            }
        }

        /// <summary>
        /// Copies each typed property into a new record under its Fields key; because of "as", a T
        /// the record cannot be converted to gives null instead of throwing.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            //constructs Custom BusinessData clas and return
            BusinessDataSetItemRecord bdsi = new BusinessDataSetItemRecord();
            bdsi[BusinessDataSetItemRecord.Fields.BusinessDataSetId] = this.BusinessDataSetId;
            bdsi[BusinessDataSetItemRecord.Fields.BusinessObjectId] = this.BusinessObjectId;
            bdsi[BusinessDataSetItemRecord.Fields.Inactive] = this.Inactive;
            bdsi[BusinessDataSetItemRecord.Fields.Name] = this.Name;
            bdsi[BusinessDataSetItemRecord.Fields.RecordTypeId] = this.RecordTypeId;
            bdsi[BusinessDataSetItemRecord.Fields.SyncDirectionId] = this.SyncDirectionId;
            bdsi[BusinessDataSetItemRecord.Fields.SyncOrder] = this.SyncOrder;
            // An empty DataId means no key column was loaded, so the key field is left unset on
            // the record.
            if (this.DataId != Guid.Empty)
                bdsi[DatabasePrimaryKeyName] = this.DataId;
            return bdsi as T;
        }

        #region ICacheData

        /// <summary>
        /// Items are grouped by their own id, while the three StoreBy flags below are all false.
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                return DataId;
            }
        }
        public bool StoreByName { get { return false; } }
        public bool StoreByGroupId1 { get { return false; } }
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }
        public string GroupId1Field
        {
            get
            {
                return "";
            }
        }
        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }
        public string CacheNameField
        {
            get
            {
                return "";
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Not serialized; it is derived from RecordTypeId each time.
        /// </summary>
        [IgnoreDataMember]
        public OfflineRecordFilter RecordType
        {
            // Converting a null RecordTypeId to the enum throws InvalidOperationException, so
            // RecordTypeId must be set before this is read.
            get { return (OfflineRecordFilter)this.RecordTypeId; }
        }
        [DataMember]
        public Nullable<Guid> BusinessDataSetId { get; set; }

        [DataMember]
        public Nullable<Guid> BusinessObjectId { get; set; }

        [DataMember]
        public Nullable<bool> Inactive { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public Nullable<int> RecordTypeId { get; set; }

        [DataMember]
        public Nullable<int> SyncDirectionId { get; set; }

        [DataMember]
        public Nullable<decimal> SyncOrder { get; set; }


        #endregion



    }
    /// <summary>
    /// Same pattern as BusinessDataSetItem for 'businessdatasetitemfilter' rows, with the record's
    /// name column called "filtername".
    /// </summary>
    [DataContract()]
    public class BusinessDataSetItemFilter : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "businessdatasetitemfilter";
        public const string DatabasePrimaryKeyName = "businessdatasetitemfilterid";
        public const string PrimaryFieldName = "filtername";
        public BusinessDataSetItemFilter() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// Reads every column in BusinessDataSetItemFilterRecord.GetFieldNames for the one row
        /// whose key equals id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            //construct DataQuery object and query conditions
            DataQuery dataQuery = new DataQuery(DatabaseTableName, BusinessDataSetItemFilterRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return dataQuery;
        }

        /// <summary>
        /// When includeInactive is false, only filters whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            //construct DataQuery object and query conditions
            DataQuery dataQuery = new DataQuery(DatabaseTableName, BusinessDataSetItemFilterRecord.GetFieldNames())
            {

                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return dataQuery;
        }
        /// <summary>
        /// Lowercases the column name as the item class does; null values and unknown columns are
        /// ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;

            string fieldKey = field.ToLower();
            switch (fieldKey)
            {
                case "businessdatasetitemid":
                    this.BusinessDataSetItemId = ToGuid(value);
                    break;

                // The "dataquery" column is kept as plain text here.
                case "dataquery":
                    this.DataQuery = (string)value;
                    break;

                // Matches "filtername", the value of PrimaryFieldName.
                case PrimaryFieldName:
                    this.FilterName = (string)value;
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                // Sets both DataId and Id from the key column.
                case DatabasePrimaryKeyName:
                    //this is used to set main id
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;

            }
        }

        /// <summary>
        /// Writes the key only when DataId is not Guid.Empty.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            //constructs Custom BusinessData clas and return
            BusinessDataSetItemFilterRecord bdsif = new BusinessDataSetItemFilterRecord();
            bdsif[BusinessDataSetItemFilterRecord.Fields.BusinessDataSetItemId] = this.BusinessDataSetItemId;
            bdsif[BusinessDataSetItemFilterRecord.Fields.DataQuery] = this.DataQuery;
            bdsif[BusinessDataSetItemFilterRecord.Fields.FilterName] = this.FilterName;
            bdsif[BusinessDataSetItemFilterRecord.Fields.Inactive] = this.Inactive;
            if (this.DataId != Guid.Empty)
                bdsif[DatabasePrimaryKeyName] = this.DataId;
            return bdsif as T;
        }


        #region ICasheData
        public Guid CacheGroupId1
        {
            get
            {
                return DataId;
            }
        }
        public bool StoreByName { get { return false; } }
        public bool StoreByGroupId1 { get { return false; } }
        public bool StoreByGroupId2 { get { return false; } }
        /// <summary>
        /// This class has no stored name column for the cache, so the name is the id text; it is
        /// Guid.Empty's text until the key column is loaded.
        /// </summary>
        public string Name
        {
            get
            {
                return DataId.ToString();
            }
        }
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }
        public string GroupId1Field
        {
            get
            {
                return "";
            }
        }
        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }
        public string CacheNameField
        {
            get
            {
                return "";
            }
        }

        #endregion

        #region Properties
        [DataMember()]
        public Nullable<Guid> BusinessDataSetItemId { get; set; }

        [DataMember()]
        public String DataQuery { get; set; }

        [DataMember()]
        public String FilterName { get; set; }

        [DataMember()]
        public Nullable<bool> Inactive { get; set; }


        #endregion
    }


    /// <summary>
    /// Cached form of a 'businessunithierarchy' row, linking a business unit to a sub business
    /// unit; it has no PrimaryFieldName.
    /// </summary>
    [DataContract()]
    public class BusinessUnitHierarchy : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "businessunithierarchy";
        public const string DatabasePrimaryKeyName = "businessunithierarchyid";
        public BusinessUnitHierarchy() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            //construct DataQuery object and query conditions
            DataQuery dataQuery = new DataQuery(DatabaseTableName, BusinessUnitHierarchyRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return dataQuery;
        }

        /// <summary>
        /// Unlike RetrieveByIdQuery, no And filter is created before the optional inactive
        /// condition.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            //construct DataQuery object and query conditions
            DataQuery dataQuery = new DataQuery(DatabaseTableName, BusinessUnitHierarchyRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // Passing false keeps only rows whose inactive column equals false.
            if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return dataQuery;
        }
        /// <summary>
        /// Handles only the two unit ids, inactive and the key; every other column is dropped.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;

            string fieldKey = field.ToLower();
            switch (fieldKey)
            {
                case "businessunitid":
                    this.BusinessUnitId = ToGuid(value);
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                // Both unit ids go through ToGuid, like the key column.
                case "subbusinessunitid":
                    this.SubBusinessUnitId = ToGuid(value);
                    break;

                case DatabasePrimaryKeyName:
                    //this is used to set main id
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;

            }
        }

        /// <summary>
        /// Copies the two unit ids and inactive; the key is added only when DataId is not
        /// Guid.Empty.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            //constructs Custom BusinessData clas and return
            BusinessUnitHierarchyRecord buh = new BusinessUnitHierarchyRecord();
            buh[BusinessUnitHierarchyRecord.Fields.BusinessUnitId] = this.BusinessUnitId;
            buh[BusinessUnitHierarchyRecord.Fields.Inactive] = this.Inactive;
            buh[BusinessUnitHierarchyRecord.Fields.SubBusinessUnitId] = this.SubBusinessUnitId;
            if (this.DataId != Guid.Empty)
                buh[DatabasePrimaryKeyName] = this.DataId;
            return buh as T;
        }

        #region ICacheData

        /// <summary>
        /// Unlike the other two classes, this groups entries by the parent unit, and
        /// StoreByGroupId1 below is true.
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                // The cast throws InvalidOperationException when BusinessUnitId is null, so the
                // businessunitid column must have been loaded before the cache reads this.
                return (Guid)this.BusinessUnitId;
            }
        }
        public bool StoreByName { get { return false; } }
        public bool StoreByGroupId1 { get { return true; } }
        public string Name
        {
            get
            {
                // Name is the text of Id, which SetValue copies from DataId when the key column
                // arrives.
                return Id.Value.ToString();
            }
        }
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }
        public string GroupId1Field
        {
            get
            {
                return "";
            }
        }
        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }
        public string CacheNameField
        {
            get
            {
                return "";
            }
        }

        #endregion

        #region Properties
        [DataMember()]
        public Nullable<Guid> BusinessUnitId { get; set; }

        [DataMember()]
        public Nullable<bool> Inactive { get; set; }

        [DataMember()]
        public Nullable<Guid> SubBusinessUnitId { get; set; }


        #endregion

    }

}
