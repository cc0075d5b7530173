using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    ///<summary>
    /// Allows Access to a Question View to Applications
    ///</summary>
    [DataContract]
    public class QuestionViewApplicationAccessRecord : BusinessData
    {



        /// <summary>
        /// Each row links one application to one question view, and CanUpdate says whether that
        /// application may change it.
        /// </summary>
        public QuestionViewApplicationAccessRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";      //application
            public static readonly string CanUpdate = "canupdate";      //can update
            /// <summary>
            /// Inactive is declared but left out of GetFieldNames, so it is never fetched.
            /// </summary>
            public static readonly string Inactive = "inactive";      //inactive
            public static readonly string QuestionViewId = "questionviewid";      //question view
        }



        public const string DatabaseTableName = "questionviewapplicationaccess";
        public const string DatabasePrimaryKeyName = "questionviewapplicationaccessid";


        /// <summary>
        /// field names for data retrieval
        /// </summary>
        public static string[] GetFieldNames()
        {
            // This column list drives both the by-id and all-rows queries; any field left out of
            // it is not loaded.
            return new string[] {
                QuestionViewApplicationAccessRecord.Fields.ApplicationId,
                QuestionViewApplicationAccessRecord.Fields.CanUpdate,
                DatabasePrimaryKeyName,
                QuestionViewApplicationAccessRecord.Fields.QuestionViewId
            };
        }


        ///<summary>
        /// Gets or sets the ApplicationId field value.
        ///</summary>
        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            get
            {
                return this.GetGuidValue(QuestionViewApplicationAccessRecord.Fields.ApplicationId);
            }
            set
            {
                this[QuestionViewApplicationAccessRecord.Fields.ApplicationId] = value;
            }
        }

        ///<summary>
        /// Gets or sets the CanUpdate field value.
        ///</summary>
        [IgnoreDataMember]
        public bool? CanUpdate
        {
            get
            {
                // A null CanUpdate means no value is stored; the code does not turn it into false.
                return this.GetFieldValue<bool?>(QuestionViewApplicationAccessRecord.Fields.CanUpdate);
            }
            set
            {
                this[QuestionViewApplicationAccessRecord.Fields.CanUpdate] = value;
            }
        }

        ///<summary>
        /// Gets or sets the QuestionViewId field value.
        ///</summary>
        [IgnoreDataMember]
        public Guid? QuestionViewId
        {
            get
            {
                return this.GetGuidValue(QuestionViewApplicationAccessRecord.Fields.QuestionViewId);
            }
            set
            {
                this[QuestionViewApplicationAccessRecord.Fields.QuestionViewId] = value;
            }
        }

        ///<summary>
        /// Gets or sets the ApplicationIdName.
        ///</summary>
        [IgnoreDataMember]
        public string ApplicationIdName
        {
            get
            {
                // This display name is filled only when a query is run with display-name data
                // turned on.
                return this.GetReferenceFieldValueName(QuestionViewApplicationAccessRecord.Fields.ApplicationId);
            }
            set
            {
                this.SetReferenceFieldValueName(QuestionViewApplicationAccessRecord.Fields.ApplicationId, value);
            }
        }

        ///<summary>
        /// Gets or sets the QuestionViewIdName.
        ///</summary>
        [IgnoreDataMember]
        public string QuestionViewIdName
        {
            get
            {
                return this.GetReferenceFieldValueName(QuestionViewApplicationAccessRecord.Fields.QuestionViewId);
            }
            set
            {
                this.SetReferenceFieldValueName(QuestionViewApplicationAccessRecord.Fields.QuestionViewId, value);
            }
        }

        ///<summary>
        /// Gets the previous value of the ApplicationId field value.
        ///</summary>
        public Guid? PreviousApplicationId
        {
            get
            {
                // This gives the ApplicationId value from before the current change, read through
                // the Guid conversion.
                return this.GetPreviousGuidValue(QuestionViewApplicationAccessRecord.Fields.ApplicationId);
            }
        }

        ///<summary>
        /// Gets the previous value of the ApplicationIdName.
        ///</summary>
        public string PreviousApplicationIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName(QuestionViewApplicationAccessRecord.Fields.ApplicationId);
            }
        }

        ///<summary>
        /// Gets the previous value of the CanUpdate field value.
        ///</summary>
        public bool? PreviousCanUpdate
        {
            get
            {
                return this.GetPreviousFieldValue<bool?>(QuestionViewApplicationAccessRecord.Fields.CanUpdate);
            }
        }

        ///<summary>
        /// Gets the previous value of the QuestionViewId field value.
        ///</summary>
        public Guid? PreviousQuestionViewId
        {
            get
            {
                return this.GetPreviousGuidValue(QuestionViewApplicationAccessRecord.Fields.QuestionViewId);
            }
        }

        ///<summary>
        /// Gets the previous value of the QuestionViewIdName.
        ///</summary>
        public string PreviousQuestionViewIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName(QuestionViewApplicationAccessRecord.Fields.QuestionViewId);
            }
        }

        ///<summary>
        /// Returns true if the ApplicationId field changed.
        ///</summary>
        public bool ApplicationIdHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewApplicationAccessRecord.Fields.ApplicationId);
            }
        }

        ///<summary>
        /// Returns true if the CanUpdate field changed.
        ///</summary>
        public bool CanUpdateHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewApplicationAccessRecord.Fields.CanUpdate);
            }
        }

        ///<summary>
        /// Returns true if the QuestionViewId field changed.
        ///</summary>
        public bool QuestionViewIdHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewApplicationAccessRecord.Fields.QuestionViewId);
            }        
        }
        /// <summary>
        /// Retrieves the query to get an QuestionViewApplicationAccess entity by id.
        /// </summary>
        /// <param name="id">The primary key value.</param>
        /// <param name="includeDisplayNameData">Indicates if the query should retrieve the related data display value (name)</param>
        /// <param name="fields">List of fields to retrieve</param>
        /// <returns></returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The fields are passed through unchanged, so the caller decides which columns come
            // back.
            var dq = new DataQuery(DatabaseTableName,fields);
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            // The single key condition inside the And group limits the query to one row.
            dq.Filter = new DataFilter(LogicalOperator.And);
            dq.IncludeDisplayNameData = includeDisplayNameData;
            dq.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dq;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // The full field list is always used here, so this matches what RetriveMultipleQuery
            // loads.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // With no filter this returns every access row, inactive ones included.
            var dq = new DataQuery(DatabaseTableName, GetFieldNames());
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            return dq;
        }

    }
}
