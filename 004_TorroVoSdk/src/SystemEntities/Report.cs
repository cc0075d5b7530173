/*
 * Represents a report as a cached instance: it is filled from report rows through SetValue, builds
 * its own queries and converts back into a ReportRecord. GetUrl turns the stored report URL into a
 * link by substituting user and record placeholders. The cache properties expose only the record
 * id as a group key and turn off storage by name and by both group ids.
 */
#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class Report : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "report";
        public const string DatabasePrimaryKeyName = "reportid";
        public const string PrimaryFieldName = "title";

        public string Name { get { return Title; } }

        /// <summary>
        /// The first cache group id is the record's own DataId; the second is always Guid.Empty,
        /// and all three store flags are false.
        /// </summary>
        public Guid CacheGroupId1 { get { return DataId; } }

        public bool StoreByName { get { return false; } }

        public bool StoreByGroupId1 { get { return false; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return string.Empty; } }

        public string GroupId2Field { get { return string.Empty; } }

        public string CacheNameField { get { return string.Empty; } }

        /// <summary>
        /// Each placeholder is replaced only when its flag allows it, using ordinal, case-sensitive
        /// matching. For example, with PassUserInformation true and PassRecordParameters false,
        /// "r?u=$$UserId$$&amp;id=$$RecordId$$" gets the user id in guid form but keeps
        /// $$RecordId$$. ReportURL must be set whenever a flag applies, because Replace is called
        /// on it.
        /// </summary>
        public string GetUrl( Guid userId, Guid? recordId, string recordType )
        {
            string url = ReportURL;
            if ( PassUserInformation.GetValueOrDefault() )
            {
                url = url.Replace( "$$UserId$$", userId.ToString() );
            }

            if ( PassRecordParameters.GetValueOrDefault() && recordId.HasValue )
            {
                url = url.Replace( "$$RecordId$$", recordId.ToString() );
            }

            if ( PassRecordParameters.GetValueOrDefault() && recordType.IsNotEmpty() )
            {
                url = url.Replace( "$$RecordType$$", recordType );
            }

            return url;
        }

        public Report() : base( DatabaseTableName, DatabasePrimaryKeyName )
        {
        }

        [DataMember]
        public Guid? CategoryId { get; set; }
        [DataMember]
        public bool? Inactive { get; set; }
        [DataMember]
        public bool? PassRecordParameters { get; set; }
        [DataMember]
        public bool? PassUserInformation { get; set; }
        [DataMember]
        public Guid? RecordTypeId { get; set; }
        [DataMember]
        public string ReportURL { get; set; }
        [DataMember]
        public string Title { get; set; }

        internal override DataQuery RetrieveByIdQuery( Guid id )
        {
            // Uses ReportRecord's column list, so both classes read the same columns.
            var query = new DataQuery( DatabaseTableName, ReportRecord.GetFieldNames() )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter( LogicalOperator.And )
            };
            query.AddThisTableCondition( DatabasePrimaryKeyName, ConditionOperatorType.Equal, id );
            return query;
        }

        /// <summary>
        /// Inactive reports are returned only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery( bool includeInactive )
        {
            var query = new DataQuery( DatabaseTableName, ReportRecord.GetFieldNames() )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
            if ( !includeInactive ) query.AddThisTableCondition( "inactive", ConditionOperatorType.Equal, false );
            return query;
        }

        /// <summary>
        /// Null values are ignored, so an earlier value stays in place. Field names match
        /// case-insensitively, and unknown names are ignored.
        /// </summary>
        internal override void SetValue( string field, object value )
        {
            if ( value == null )
            {
                return;
            }

            switch ( field.ToLower() )
            {
                case "categoryid":
                    CategoryId = ToGuid( value );
                    break;
                case "inactive":
                    // The direct casts expect the value boxed as a bool or a string and throw
                    // InvalidCastException for other types.
                    Inactive = (bool?)value;
                    break;
                case "passrecordparameters":
                    PassRecordParameters = (bool?)value;
                    break;
                case "passuserinformation":
                    PassUserInformation = (bool?)value;
                    break;
                case "recordtypeid":
                    RecordTypeId = ToGuid( value );
                    break;
                case "reporturl":
                    ReportURL = (string)value;
                    break;
                case PrimaryFieldName:
                    Title = (string)value;
                    break;
                // The key sets both DataId and Id. ToGuid must produce a value here, since reading
                // Value on an empty result throws.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid( value ).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies each property into a new ReportRecord. The key is written only when DataId is
        /// set, so a report without an id goes out with no reportid. The as cast returns null when
        /// T cannot hold a ReportRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new ReportRecord();
            record["categoryid"] = CategoryId;
            record["inactive"] = Inactive;
            record["passrecordparameters"] = PassRecordParameters;
            record["passuserinformation"] = PassUserInformation;
            record["recordtypeid"] = RecordTypeId;
            record["reporturl"] = ReportURL;
            record[PrimaryFieldName] = Title;
            if ( DataId != Guid.Empty )
            {
                record[DatabasePrimaryKeyName] = DataId;
            }

            return record as T;
        }
    }
}
