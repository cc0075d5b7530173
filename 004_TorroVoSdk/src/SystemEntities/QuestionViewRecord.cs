using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    ///<summary>
    /// Category of Questions to be asked for different parts of the system
    ///</summary>
    [DataContract]
    public class QuestionViewRecord : BusinessData
    {



        /// <summary>
        /// Both the table name and the primary key name are handed to the base, so every field
        /// lookup and query on this record runs against the questionview table keyed by
        /// questionviewid.
        /// </summary>
        public QuestionViewRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// These are the lowercase column names used as keys into the record's field values;
        /// SetValue and ToBusinessData in QuestionView repeat the same strings by hand, so a rename
        /// has to be made in both places.
        /// </summary>
        public static class Fields
        {
            public static readonly string AvailabilityId = "availabilityid";      //available in all locations
            public static readonly string DisplayPosition = "displayposition";      //displayposition
            /// <summary>
            /// Inactive is declared here but is left out of GetFieldNames, so queries built from
            /// that list never return it.
            /// </summary>
            public static readonly string Inactive = "inactive";      //inactive
            public static readonly string Name = "name";      //name
            public static readonly string QuestionCatalogueId = "questioncatalogueid";      //category of questions
            /// <summary>
            /// This member keeps its lowercase name as it stands, and the matching properties and
            /// change flags follow that spelling.
            /// </summary>
            public static readonly string viewnamelocalizedstringid = "viewnamelocalizedstringid";      //view name translations
        }



        public const string DatabaseTableName = "questionview";
        public const string DatabasePrimaryKeyName = "questionviewid";

        /// <summary>
        /// Name
        /// </summary>
        public const string PrimaryFieldName = "name";


        /// <summary>
        /// field names for data retrieval
        /// </summary>
        public static string[] GetFieldNames()
        {
            // This list sets which columns the by-id and all-rows queries fetch, and QuestionView
            // builds its queries from it too; a column missing here comes back unset in both
            // classes.
            return new string[] {
                QuestionViewRecord.Fields.AvailabilityId,
                QuestionViewRecord.Fields.DisplayPosition,
                QuestionViewRecord.Fields.Name,
                QuestionViewRecord.Fields.QuestionCatalogueId,
                DatabasePrimaryKeyName,
                QuestionViewRecord.Fields.viewnamelocalizedstringid
            };
        }


        ///<summary>
        /// Gets or sets the AvailabilityId field value.
        ///</summary>
        [IgnoreDataMember]
        public int? AvailabilityId
        {
            get
            {
                // GetFieldValue with int? gives null when the field holds no value, and
                // AvailabilityIdHasChanged and PreviousAvailabilityId track it by the same key.
                return this.GetFieldValue<int?>(QuestionViewRecord.Fields.AvailabilityId);
            }
            set
            {
                this[QuestionViewRecord.Fields.AvailabilityId] = value;
            }
        }

        ///<summary>
        /// Gets or sets the DisplayPosition field value.
        ///</summary>
        [IgnoreDataMember]
        public int? DisplayPosition
        {
            get
            {
                return this.GetFieldValue<int?>(QuestionViewRecord.Fields.DisplayPosition);
            }
            set
            {
                this[QuestionViewRecord.Fields.DisplayPosition] = value;
            }
        }

        ///<summary>
        /// Gets or sets the Name field value.
        ///</summary>
        [IgnoreDataMember]
        public string Name
        {
            get
            {
                return this.GetFieldValue<string>(QuestionViewRecord.Fields.Name);
            }
            set
            {
                this[QuestionViewRecord.Fields.Name] = value;
            }
        }

        ///<summary>
        /// Gets or sets the QuestionCatalogueId field value.
        ///</summary>
        [IgnoreDataMember]
        public Guid? QuestionCatalogueId
        {
            get
            {
                // Guid-typed fields are read through GetGuidValue and not through GetFieldValue,
                // so the stored value goes through the base class's Guid conversion.
                return this.GetGuidValue(QuestionViewRecord.Fields.QuestionCatalogueId);
            }
            set
            {
                this[QuestionViewRecord.Fields.QuestionCatalogueId] = value;
            }
        }

        ///<summary>
        /// Gets or sets the viewnamelocalizedstringid field value.
        ///</summary>
        [IgnoreDataMember]
        public Guid? viewnamelocalizedstringid
        {
            get
            {
                return this.GetGuidValue(QuestionViewRecord.Fields.viewnamelocalizedstringid);
            }
            set
            {
                this[QuestionViewRecord.Fields.viewnamelocalizedstringid] = value;
            }
        }

        ///<summary>
        /// Gets or sets the AvailabilityIdName.
        ///</summary>
        [IgnoreDataMember]
        public string AvailabilityIdName
        {
            get
            {
                // The Name properties read and write the display text kept for a reference field
                // under the same key; it is filled only when a query asks for display-name data.
                return this.GetReferenceFieldValueName(QuestionViewRecord.Fields.AvailabilityId);
            }
            set
            {
                this.SetReferenceFieldValueName(QuestionViewRecord.Fields.AvailabilityId, value);
            }
        }

        ///<summary>
        /// Gets the AvailabilityIdCode of type int.
        ///</summary>
        [IgnoreDataMember]
        public string AvailabilityIdCode
        {
            get
            {
                // AvailabilityId is treated as a pick-list value here, so this returns its code as
                // a string, and there is no setter.
                return this.GetPickListCode(QuestionViewRecord.Fields.AvailabilityId);
            }
        }

        ///<summary>
        /// Gets or sets the QuestionCatalogueIdName.
        ///</summary>
        [IgnoreDataMember]
        public string QuestionCatalogueIdName
        {
            get
            {
                return this.GetReferenceFieldValueName(QuestionViewRecord.Fields.QuestionCatalogueId);
            }
            set
            {
                this.SetReferenceFieldValueName(QuestionViewRecord.Fields.QuestionCatalogueId, value);
            }
        }

        ///<summary>
        /// Gets or sets the viewnamelocalizedstringidName.
        ///</summary>
        [IgnoreDataMember]
        public string viewnamelocalizedstringidName
        {
            get
            {
                return this.GetReferenceFieldValueName(QuestionViewRecord.Fields.viewnamelocalizedstringid);
            }
            set
            {
                this.SetReferenceFieldValueName(QuestionViewRecord.Fields.viewnamelocalizedstringid, value);
            }
        }

        ///<summary>
        /// Gets the previous value of the AvailabilityId field value.
        ///</summary>
        public int? PreviousAvailabilityId
        {
            get
            {
                // This returns the value the field had before the current change, which lets
                // callers compare old and new without reloading.
                return this.GetPreviousFieldValue<int?>(QuestionViewRecord.Fields.AvailabilityId);
            }
        }

        ///<summary>
        /// Gets the previous value of the AvailabilityIdName.
        ///</summary>
        public string PreviousAvailabilityIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName(QuestionViewRecord.Fields.AvailabilityId);
            }
        }

        ///<summary>
        /// Gets the previous value of the DisplayPosition field value.
        ///</summary>
        public int? PreviousDisplayPosition
        {
            get
            {
                return this.GetPreviousFieldValue<int?>(QuestionViewRecord.Fields.DisplayPosition);
            }
        }

        ///<summary>
        /// Gets the previous value of the Name field value.
        ///</summary>
        public string PreviousName
        {
            get
            {
                return this.GetPreviousFieldValue<string>(QuestionViewRecord.Fields.Name);
            }
        }

        ///<summary>
        /// Gets the previous value of the QuestionCatalogueId field value.
        ///</summary>
        public Guid? PreviousQuestionCatalogueId
        {
            get
            {
                return this.GetPreviousGuidValue(QuestionViewRecord.Fields.QuestionCatalogueId);
            }
        }

        ///<summary>
        /// Gets the previous value of the QuestionCatalogueIdName.
        ///</summary>
        public string PreviousQuestionCatalogueIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName(QuestionViewRecord.Fields.QuestionCatalogueId);
            }
        }

        ///<summary>
        /// Gets the previous value of the viewnamelocalizedstringid field value.
        ///</summary>
        public Guid? Previousviewnamelocalizedstringid
        {
            get
            {
                return this.GetPreviousGuidValue(QuestionViewRecord.Fields.viewnamelocalizedstringid);
            }
        }

        ///<summary>
        /// Gets the previous value of the viewnamelocalizedstringidName.
        ///</summary>
        public string PreviousviewnamelocalizedstringidName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName(QuestionViewRecord.Fields.viewnamelocalizedstringid);
            }
        }

        ///<summary>
        /// Returns true if the AvailabilityId field changed.
        ///</summary>
        public bool AvailabilityIdHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewRecord.Fields.AvailabilityId);
            }
        }

        ///<summary>
        /// Returns true if the DisplayPosition field changed.
        ///</summary>
        public bool DisplayPositionHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewRecord.Fields.DisplayPosition);
            }
        }

        ///<summary>
        /// Returns true if the Name field changed.
        ///</summary>
        public bool NameHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewRecord.Fields.Name);
            }
        }

        ///<summary>
        /// Returns true if the QuestionCatalogueId field changed.
        ///</summary>
        public bool QuestionCatalogueIdHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewRecord.Fields.QuestionCatalogueId);
            }
        }

        ///<summary>
        /// Returns true if the viewnamelocalizedstringid field changed.
        ///</summary>
        public bool viewnamelocalizedstringidHasChanged
        {
            get
            {
                return this.HasChanged(QuestionViewRecord.Fields.viewnamelocalizedstringid);
            }        
        }
        /// <summary>
        /// Retrieves the query to get an QuestionView entity by id.
        /// </summary>
        /// <param name="id">The primary key value.</param>
        /// <param name="includeDisplayNameData">Indicates if the query should retrieve the related data display value (name)</param>
        /// <param name="fields">List of fields to retrieve</param>
        /// <returns></returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The caller's field list is used as given, so passing no fields sends an empty column
            // list to DataQuery.
            var dq = new DataQuery(DatabaseTableName,fields);
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            // The filter is an And group, so the primary key condition added below is the only
            // thing that limits the query to one row.
            dq.Filter = new DataFilter(LogicalOperator.And);
            // When this is true the query also brings back display names for reference fields, and
            // those fill the Name properties.
            dq.IncludeDisplayNameData = includeDisplayNameData;
            dq.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dq;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // This override always asks for the full GetFieldNames list, so results fetched by id
            // and for all rows hold the same columns.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is set here, so the query returns every row of the table, inactive rows
            // included.
            var dq = new DataQuery(DatabaseTableName, GetFieldNames());
            dq.PrimaryKeyName = DatabasePrimaryKeyName;
            return dq;
        }

    }
}
