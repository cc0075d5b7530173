/*
 * Holds one questionview row in memory as a cacheable object and converts it to and from the
 * record type QuestionViewRecord. Both query builders take their column list from
 * QuestionViewRecord.GetFieldNames(). Each returned column is then passed through SetValue, which
 * fills the matching property. ToBusinessData goes the other way, copying the properties into a
 * new QuestionViewRecord. The ICacheData members report false for name and group storage and
 * supply the catalogue id as the first group key.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    ///<summary>
    /// Category of Questions to be asked for different parts of the system
    ///</summary>
    [Serializable]
    [DataContract]
    public class QuestionView : CachedInstance, ICacheData
    {



        public QuestionView() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        public const string DatabaseTableName = "questionview";
        public const string DatabasePrimaryKeyName = "questionviewid";

        /// <summary>
        /// Name
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Gets or sets the AvailabilityId field value.
        ///</summary>
        [DataMember]
        public int? AvailabilityId { get; set; }

        /// <summary>
        /// Gets or sets the DisplayPosition field value.
        ///</summary>
        [DataMember]
        public int? DisplayPosition { get; set; }
        /// <summary>
        /// Gets or sets the Name field value.
        ///</summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the QuestionCatalogueId field value.
        ///</summary>
        [DataMember]
        public Guid? QuestionCatalogueId { get; set; }
        /// <summary>
        /// Gets or sets the viewnamelocalizedstringid field value.
        ///</summary>
        [DataMember]
        public Guid? viewnamelocalizedstringid { get; set; }
        /// <summary>
        /// Retrieves the query to retireve an object by its unique identifier. This is used to populate related data.
        /// </summary>
        /// <param name="id">The unique identifier of the entity.</param>
        /// <returns></returns>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The column list includes questionviewid, which lets SetValue fill DataId from the
            // result; any column added here needs a matching SetValue case to be read.
            var dq = new DataQuery(DatabaseTableName, QuestionViewRecord.GetFieldNames());
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            // The And filter holds a single condition, primary key equals id, so at most one row
            // matches.
            dq.Filter = new DataFilter(LogicalOperator.And);

            dq.AddThisTableCondition(DatabasePrimaryKeyName,
                ConditionOperatorType.Equal, id);
            return dq;

        }

        /// <summary>
        /// Retrieves the query to return all fields.
        /// </summary>
        /// <returns></returns>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // No filter is set here, so the query carries only the table, the field list and the
            // key name.
            var dq = new DataQuery(DatabaseTableName, QuestionViewRecord.GetFieldNames());
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            return dq;
        }

        internal override void SetValue(string field, object value)
        {
            // A null column returns early, so the property keeps whatever value it already had
            // instead of being cleared.
            if (value == null) return;

            // Names are lower-cased before matching, so "Name" and "name" both hit the same case.
            // Names with no case, such as inactive, are ignored.
            switch (field.ToLower())
            {
                case "availabilityid":
                    // A direct cast needs a boxed int or int?; a boxed long, for example, throws
                    // InvalidCastException.
                    AvailabilityId = (int?)value;
                    break;
                case "displayposition":
                    DisplayPosition = (int?)value;
                    break;
                case "name":
                    Name = (string)value;
                    break;
                case "questioncatalogueid":
                    QuestionCatalogueId = ToGuid(value);
                    break;
                case "viewnamelocalizedstringid":
                    viewnamelocalizedstringid = ToGuid(value);
                    break;
                case "questionviewid":
                    // DataId and Id are set to the same key, so both identify this row.
                    this.DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }

        }

        public override T ToBusinessData<T>()
        {
            var record = new QuestionViewRecord();
            record["availabilityid"] = this.AvailabilityId;
            record["displayposition"] = this.DisplayPosition;
            record["name"] = this.Name;
            record["questioncatalogueid"] = this.QuestionCatalogueId;
            record["viewnamelocalizedstringid"] = this.viewnamelocalizedstringid;

            // The key is written only when DataId is not Guid.Empty, so an instance never loaded
            // from a row yields a record without a primary key.
            if (!this.DataId.Equals(Guid.Empty))
            {
               record[DatabasePrimaryKeyName] = this.DataId;
            }

            // The "as" cast gives null when T is not QuestionViewRecord or one of its base types.
            return record as T;
        }
        /// <summary>
        /// A null AvailabilityId falls back to DocumentAvailability.Global.
        /// </summary>
        public DocumentAvailability Availability { get { return (DocumentAvailability)AvailabilityId.GetValueOrDefault((int)DocumentAvailability.Global); } }

        public bool StoreByName
        {
            get
            {
                return false;
            }
        }

        public bool StoreByGroupId1
        {
            get
            {
                return false;
            }
        }

        public Guid CacheGroupId1
        {
            get
            {
                // Reading Value throws InvalidOperationException when QuestionCatalogueId is null.
                return this.QuestionCatalogueId.Value;
            }
        }

        public bool StoreByGroupId2
        {
            get
            {
                return false;
            }
        }

        public Guid CacheGroupId2    {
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
    }
}
