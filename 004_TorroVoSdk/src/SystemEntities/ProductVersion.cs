/*
 * Describes the productversion table in two ways. ProductVersionProperties holds its field names
 * as static strings, plus a length of 20 for versionname. ProductVersion maps one row onto typed
 * string and int properties of BusinessData. Setters write through the base indexer, whose change
 * tracking backs the HasChanged and OldValue members. The query builders select the version-number
 * columns and join systemuser for creator and modifier names when formatted data is requested. The
 * paged query orders by versionname and then the primary key, and searches on versionname.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Field-name strings for callers that build filters or updates by name; PrimaryFieldName and
    /// VersionName both hold "versionname".
    /// </summary>
    public static class ProductVersionProperties
    {
        public static readonly string DatabaseTableName = "productversion";
        public static readonly string DatabasePrimaryKeyName = "productversionid";
        public static readonly string PrimaryFieldName = "versionname";
        public static readonly string VersionName = "versionname";
        public static readonly string MajorVersion = "majorversion";
        public static readonly string MinorVersion = "minorversion";
        public static readonly string RevisionNumber = "revisionnumber";
        public static readonly string HotfixNumber = "hotfixnumber";
        public static readonly string BuildNumber = "buildnumber";

        /// <summary>
        /// Length limit given for versionname values.
        /// </summary>
        public static readonly int VersionName_MaxLength = 20;
    }

    #region [ ProductVersion ]
    /// <summary>
    /// The table and key names go to the base constructor and are set again on deserialization, so
    /// queries and field access always target productversion.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProductVersion : BusinessData
    {
          
        #region [ Business Rules ]

        public const string DatabaseTableName = "productversion";
        public const string DatabasePrimaryKeyName = "productversionid";

        /// <summary>
        /// Narrow column list without the audit columns; it is the base of the by-id query and of
        /// the parameterless multiple-record query.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {	DatabasePrimaryKeyName,
            "buildnumber",
            "hotfixnumber",
            "majorversion",
            "minorversion",
            "revisionnumber",
            "versionname"
        };
        }

        /// <summary>
        /// The narrow columns plus createdby, createdon, modifiedby and modifiedon; the paged query
        /// always selects these.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "buildnumber",
                "createdby",
                "createdon",
            	"hotfixnumber",
            	"majorversion",
            	"minorversion",
            "modifiedby",
            "modifiedon",
            	DatabasePrimaryKeyName,
            	"revisionnumber",
            	"versionname"
            };
        }

        #endregion

        #region [ Constructors ]

        public ProductVersion()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        #endregion

        #region [ Properties ]

        [IgnoreDataMember]
        public string VersionName
        {
            // Each setter writes under the same field name its getter reads, which is what the
            // HasChanged and OldValue members below look up.
            get { return GetFieldValue<string>("versionname"); }
            set { this["versionname"] = value; }
        }

        [IgnoreDataMember]
        public int? MajorVersion
        {
            // Version parts are nullable, so an unset part reads as null rather than 0.
            get { return GetFieldValue<int?>("majorversion"); }
            set { this["majorversion"] = value; }
        }

        [IgnoreDataMember]
        public int? MinorVersion
        {
            get { return GetFieldValue<int?>("minorversion"); }
            set { this["minorversion"] = value; }
        }

        [IgnoreDataMember]
        public int? RevisionNumber
        {
            get { return GetFieldValue<int?>("revisionnumber"); }
            set { this["revisionnumber"] = value; }
        }

        [IgnoreDataMember]
        public int? HotfixNumber
        {
            get { return GetFieldValue<int?>("hotfixnumber"); }
            set { this["hotfixnumber"] = value; }
        }

        [IgnoreDataMember]
        public int? BuildNumber
        {
            get { return GetFieldValue<int?>("buildnumber"); }
            set { this["buildnumber"] = value; }
        }
        #endregion

        #region [ Methods ]

        [XmlIgnore]
        public bool VersionNameHasChanged
        {
            // HasChanged compares the field with the previous value held by the base; the OldValue
            // members return that held value.
            get { return this.HasChanged("versionname"); }
        }

        [XmlIgnore]
        public bool MajorVersionHasChanged
        {
            get { return this.HasChanged("majorversion"); }
        }

        [XmlIgnore]
        public bool MinorVersionHasChanged
        {
            get { return this.HasChanged("minorversion"); }
        }

        [XmlIgnore]
        public bool RevisionNumberHasChanged
        {
            get { return this.HasChanged("revisionnumber"); }
        }

        [XmlIgnore]
        public bool HotfixNumberHasChanged
        {
            get { return this.HasChanged("hotfixnumber"); }
        }

        [XmlIgnore]
        public bool BuildNumberHasChanged
        {
            get { return this.HasChanged("buildnumber"); }
        }

        [XmlIgnore]
        public string VersionNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("versionname"); }
        }

        [XmlIgnore]
        public int? MajorVersionOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("majorversion"); }
        }

        [XmlIgnore]
        public int? MinorVersionOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("minorversion"); }
        }

        [XmlIgnore]
        public int? RevisionNumberOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("revisionnumber"); }
        }

        [XmlIgnore]
        public int? HotfixNumberOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("hotfixnumber"); }
        }

        [XmlIgnore]
        public int? BuildNumberOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("buildnumber"); }
        }

        #region "Serialize Methods"

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeMajorVersion()
        {
            // A null part is left out of XML output by the XmlSerializer ShouldSerialize
            // convention; VersionName has no such method.
            return MajorVersion.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeMinorVersion()
        {
            return MinorVersion.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeRevisionNumber()
        {
            return RevisionNumber.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeHotfixNumber()
        {
            return HotfixNumber.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeBuildNumber()
        {
            return BuildNumber.HasValue;
        }

        #endregion

        #endregion

        #region [ Data Query Methods ]

        /// <summary>
        /// RetriveByIdQuery is virtual method can be override by inherited implementation
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Starts with the narrow columns and an empty AND filter; the id condition is added
            // whatever the flag.
            var businessDataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            if (includeFormattedData == true)
            {
                // Formatted data widens the select to the full list before the joined name columns
                // are added.
                businessDataQuery.AddThisTableFields(GetAllFields());

                // These columns read from the aliases systemusercreatedby and
                // systemusermodifiedby, which the joins below must declare with exactly those
                // names.
                businessDataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                businessDataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                // Left joins keep the version when createdby or modifiedby matches no user; the
                // _cwname column is then empty.
                businessDataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                businessDataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            // An equality test on the primary key, so at most one record matches.
            businessDataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return businessDataQuery;
        }

        /// <summary>
        /// RetriveMultipleQuery is virtual method can be override by inherited implementation
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // Bare query with the narrow columns and an empty AND filter, ready for callers to add
            // conditions and orders.
            return new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };
        }

        /// <summary>
        /// RetrieveMultipleQuery is virtual method can be override by inherited implementation
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // The paged query always selects the full column list, audit columns included.
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            // Default order by versionname; it is cleared if the request supplies its own sort
            // options.
            dataQuery.AddThisTableOrder("versionname");

            if (request.UsePaging == true)
            {
                // UsePaging set to true requires both PageNumber and RecordsPerPage to have
                // values, because .Value is read on each.
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Supplied sort options replace the default order rather than following it.
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }

            // The primary key is appended after whichever order is in force, so ties are broken
            // the same way on every page.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName);


            if (request.SearchBy.IsNotEmpty())
            {
                // The search sits in a nested OR group under the top-level AND filter and tests
                // only versionname with Like.
                var innerFilter = dataQuery.Filter.AddFilter(LogicalOperator.Or);
                innerFilter.AddCondition(dataQuery.TableAlias, "versionname", ConditionOperatorType.Like, request.SearchBy);
            }

            return dataQuery;
        }

        #endregion

        #region [ Serialization, DeSerializing events ]

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // DataContractSerializer skips constructors, so the table and key names are restored
            // here before the members are filled in.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion
    }
    #endregion
}
