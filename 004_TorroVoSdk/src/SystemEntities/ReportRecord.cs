/*
 * Represents a report row as BusinessData whose typed properties read and write named entries in
 * the underlying field store, keyed by lowercase column names. It also supplies the report's
 * column list, the Fields name constants, and the queries that fetch one report by key or all
 * reports. GetUrl builds the same placeholder-substituted link as Report, but from the stored
 * field values.
 */
#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ReportRecord : BusinessData
    {
        public const string DatabaseTableName = "report";
        public const string DatabasePrimaryKeyName = "reportid";
        public const string PrimaryFieldName = "title";

        /// <summary>
        /// Substitution matches Report.GetUrl: $$UserId$$ is replaced only with
        /// PassUserInformation, and $$RecordId$$ and $$RecordType$$ only with PassRecordParameters
        /// plus a supplied id or non-empty type. A null flag counts as false.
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

        /// <summary>
        /// Returns a fresh array on each call. It includes columns such as ownerid and
        /// validforexport that have no typed property here, and Report uses it for its queries too.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new[]
            {
            "categoryid",
            "createdby",
            "createdon",
            "inactive",
            "modifiedby",
            "modifiedon",
            "ownerid",
            "owningbusinessunitid",
            "passrecordparameters",
            "passuserinformation",
            "recordtypeid",
            "reportid",
            "reporturl",
            "title",
            "validforexport"
            };
        }

        public ReportRecord() : base( DatabaseTableName, DatabasePrimaryKeyName )
        {
        }

        /// <summary>
        /// Each getter reads the same field entry that its setter writes; the Guid properties go
        /// through GetGuidValue.
        /// </summary>
        [IgnoreDataMember]
        public Guid? CategoryId
        {
            get { return GetGuidValue( "categoryid" ); }
            set { this["categoryid"] = value; }
        }
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>( "inactive" ); }
            set { this["inactive"] = value; }
        }
        [IgnoreDataMember]
        public bool? PassRecordParameters
        {
            get { return GetFieldValue<bool?>( "passrecordparameters" ); }
            set { this["passrecordparameters"] = value; }
        }
        [IgnoreDataMember]
        public bool? PassUserInformation
        {
            get { return GetFieldValue<bool?>( "passuserinformation" ); }
            set { this["passuserinformation"] = value; }
        }
        [IgnoreDataMember]
        public Guid? RecordTypeId
        {
            get { return GetGuidValue( "recordtypeid" ); }
            set { this["recordtypeid"] = value; }
        }
        [IgnoreDataMember]
        public string ReportURL
        {
            get { return GetFieldValue<string>( "reporturl" ); }
            set { this["reporturl"] = value; }
        }
        [IgnoreDataMember]
        public string Title
        {
            get { return GetFieldValue<string>( PrimaryFieldName ); }
            set { this[PrimaryFieldName] = value; }
        }
        /// <summary>
        /// Reads and writes the display name kept with the categoryid reference, not the id itself.
        /// </summary>
        [IgnoreDataMember]
        public string CategoryIdName
        {
            get { return GetReferenceFieldValueName( "categoryid" ); }
            set { SetReferenceFieldValueName( "categoryid", value ); }
        }
        [IgnoreDataMember]
        public string RecordTypeIdName
        {
            get { return GetReferenceFieldValueName( "recordtypeid" ); }
            set { SetReferenceFieldValueName( "recordtypeid", value ); }
        }

        /// <summary>
        /// These names match the keys the properties use, so callers can address fields without
        /// repeating the strings.
        /// </summary>
        public static class Fields
        {
            public static readonly string CategoryId = "categoryid";
            public static readonly string Inactive = "inactive";
            public static readonly string PassRecordParameters = "passrecordparameters";
            public static readonly string PassUserInformation = "passuserinformation";
            public static readonly string RecordTypeId = "recordtypeid";
            public static readonly string ReportURL = "reporturl";
            public static readonly string Title = "title";
        }

        /// <summary>
        /// Selects only the columns passed in fields. includeDisplayNameData only sets the query's
        /// IncludeDisplayNameData flag; no joins are added here.
        /// </summary>
        public static DataQuery RetriveByIdQuery( Guid id, bool includeDisplayNameData, params string[] fields )
        {
            var query = new DataQuery( DatabaseTableName, fields )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter( LogicalOperator.And ),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition( DatabasePrimaryKeyName, ConditionOperatorType.Equal, id );
            return query;
        }

        /// <summary>
        /// Selects every column from GetFieldNames and passes includeFormattedData on as the
        /// display-name flag.
        /// </summary>
        public override DataQuery RetriveByIdQuery( Guid id, bool includeFormattedData )
        {
            return RetriveByIdQuery( id, includeFormattedData, GetFieldNames() );
        }

        /// <summary>
        /// Has no filter, order or paging, so it covers every report, including inactive ones.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery( DatabaseTableName, GetFieldNames() )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }
    }
}
