/*
 * Maps one row of the productresourcefile table onto a BusinessData record. Typed properties read
 * fields through GetFieldValue and write them through the base indexer, and the base's change
 * tracking backs the HasChanged and OldValue members. Three query builders produce DataQuery
 * objects. When formatted data is requested they add left joins to systemuser, product and an
 * option set, so display names come back in columns ending in _cwname. Create validation checks
 * the name, the numeric file type and the name's extension for that type. Updates are refused for
 * the name field.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Helpers;

namespace TorroVo.Sdk.SystemEntities
{
    #region [ ProductResourceFile ]
    /// <summary>
    /// Table and key names are passed to the base at construction and set again on deserialization,
    /// so every field access and query targets productresourcefile.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProductResourceFileRecord : BusinessData
    {
          
        #region [ Business Rules ]

        public const string DatabaseTableName = "productresourcefile";
        public const string DatabasePrimaryKeyName = "productresourcefileid";

        /// <summary>
        /// Narrow column list, without the audit columns, description and filecontent; it is used
        /// by the parameterless multiple-record query and as the starting point for the by-id
        /// query.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {	DatabasePrimaryKeyName,
            "displayname",
            "filetype",
            "inactive",
            "isscriptmodule",
            "name",
            "originatingproductid",
            "relativefilepath",
            "userelativepath"
        };
        }

        /// <summary>
        /// Full column list: the narrow list plus createdby, createdon, description, filecontent,
        /// modifiedby and modifiedon. The paged listing query always selects these, so listed
        /// records carry their file content.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "createdby",
                "createdon",
                "description",
            	"displayname",
            	"filecontent",
            	"filetype",
            	"inactive",
            	"isscriptmodule",
            "modifiedby",
            "modifiedon",
            "name",
            	"originatingproductid",
            	DatabasePrimaryKeyName,
            	"relativefilepath",
            	"userelativepath"
            };
        }

        #endregion

        #region [ Constructors ]

        public ProductResourceFileRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        #endregion

        #region [ Properties ]

        [IgnoreDataMember]
        public string Name
        {
            // Writes go through the indexer against the same field name the getter reads, so each
            // set is seen by the matching HasChanged and OldValue members below.
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        [IgnoreDataMember]
        public string DisplayName
        {
            get { return GetFieldValue<string>("displayname"); }
            set { this["displayname"] = value; }
        }

        [IgnoreDataMember]
        public int? FileType
        {
            get { return GetFieldValue<int?>("filetype"); }
            set { this["filetype"] = value; }
        }

        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            // Guid fields use GetGuidValue instead of GetFieldValue; the matching old value
            // likewise uses GetPreviousGuidValue.
            get { return this.GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public bool? UseRelativePath
        {
            get { return GetFieldValue<bool?>("userelativepath"); }
            set { this["userelativepath"] = value; }
        }

        [IgnoreDataMember]
        public string RelativeFilePath
        {
            get { return GetFieldValue<string>("relativefilepath"); }
            set { this["relativefilepath"] = value; }
        }

        [IgnoreDataMember]
        public bool? IsScriptModule
        {
            get { return GetFieldValue<bool?>("isscriptmodule"); }
            set { this["isscriptmodule"] = value; }
        }
        #endregion

        #region [ Methods ]

        [XmlIgnore]
        public bool NameHasChanged
        {
            // HasChanged compares the field with the previous value the base keeps; the OldValue
            // members return that kept value rather than the current one.
            get { return this.HasChanged("name"); }
        }

        [XmlIgnore]
        public bool DisplayNameHasChanged
        {
            get { return this.HasChanged("displayname"); }
        }

        [XmlIgnore]
        public bool FileTypeHasChanged
        {
            get { return this.HasChanged("filetype"); }
        }

        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return this.HasChanged("originatingproductid"); }
        }

        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }

        [XmlIgnore]
        public bool UseRelativePathHasChanged
        {
            get { return this.HasChanged("userelativepath"); }
        }

        [XmlIgnore]
        public bool RelativeFilePathHasChanged
        {
            get { return this.HasChanged("relativefilepath"); }
        }

        [XmlIgnore]
        public bool IsScriptModuleHasChanged
        {
            get { return this.HasChanged("isscriptmodule"); }
        }

        [XmlIgnore]
        public string NameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("name"); }
        }

        [XmlIgnore]
        public string DisplayNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("displayname"); }
        }

        [XmlIgnore]
        public int? FileTypeOldValue
        {
            get { return this.GetPreviousFieldValue<int?>("filetype"); }
        }

        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return this.GetPreviousGuidValue("originatingproductid"); }
        }

        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("inactive"); }
        }

        [XmlIgnore]
        public bool? UseRelativePathOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("userelativepath"); }
        }

        [XmlIgnore]
        public string RelativeFilePathOldValue
        {
            get { return this.GetPreviousFieldValue<string>("relativefilepath"); }
        }

        [XmlIgnore]
        public bool? IsScriptModuleOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("isscriptmodule"); }
        }

        #region "Serialize Methods"

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeFileType()
        {
            // Follows the XmlSerializer ShouldSerialize naming pattern, so a null FileType is left
            // out of XML output instead of being written as an empty element.
            return FileType.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeUseRelativePath()
        {
            return UseRelativePath.HasValue;
        }

        /// <summary>
        /// Determine whether this field should be included or excluded during serialization.
        /// </summary>
        /// <returns>true means to serialize this field, false means to ignore this field during serialization</returns>
        public bool ShouldSerializeIsScriptModule()
        {
            return IsScriptModule.HasValue;
        }

        #endregion

        #endregion

        #region [ Reference field helper methods and properties ]


        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            // Holds a display name for the originatingproductid reference apart from the Guid
            // itself, and the two members below track changes to that name separately from the
            // Guid.
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }

        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("originatingproductid"); }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string FileTypeName
        {
            // Display name for the filetype reference, stored through the same reference-name
            // helpers as OriginatingProductIdName.
            get { return GetReferenceFieldValueName("filetype"); }
            set { SetReferenceFieldValueName("filetype", value); }
        }

        #endregion

        #region [ Data Query Methods ]

        /// <summary>
        /// RetriveByIdQuery is virtual method can be override by inherited implementation
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Starts from the narrow column list with an empty AND filter; the primary key
            // condition is added at the end whatever the flag, so the query matches only the
            // record with that id.
            var businessDataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            if (includeFormattedData == true)
            {
                // With formatted data the full column list is added first, then the joined display
                // columns.
                businessDataQuery.AddThisTableFields(GetAllFields());

                // Each _cwname column reads from a join alias declared a few lines below; the
                // alias strings must match those joins exactly.
                businessDataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                businessDataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                businessDataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // Left joins keep the record when createdby, modifiedby or originatingproductid is
                // empty or matches no row; the related _cwname column is then empty instead.
                businessDataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                businessDataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                businessDataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                businessDataQuery.Fields.Add(new DataField("text", "optionsetvaluefiletype", "filetype_cwname"));


                // The option set join is filtered on optionsetid to one fixed id, and AddFieldJoin
                // then ties optionsetvalue.numericcode to this table's filetype. As a result
                // filetype_cwname holds the text of the option whose numeric code equals the
                // stored file type.
                var optionSetValueJoinOnFileTypeCondition = businessDataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluefiletype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("425E39D0-A7BC-4B8D-AB58-4BDE8F7F3529"));
                optionSetValueJoinOnFileTypeCondition.AddFieldJoin("numericcode", DatabaseTableName, "filetype");
            }

            businessDataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return businessDataQuery;
        }

        /// <summary>
        /// RetriveMultipleQuery is virtual method can be override by inherited implementation
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // Bare query with the narrow columns and an empty AND filter; callers add their own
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
            // Unlike the by-id query, this starts from the full column list whether or not
            // formatted data is requested.
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                dataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluefiletype", "filetype_cwname"));


                var optionSetValueJoinOnFileTypeCondition = dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluefiletype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("425E39D0-A7BC-4B8D-AB58-4BDE8F7F3529"));
                optionSetValueJoinOnFileTypeCondition.AddFieldJoin("numericcode", DatabaseTableName, "filetype");
            }

            // Default order by name, which is dropped when the request supplies sort options.
            dataQuery.AddThisTableOrder("name");

            if (request.UsePaging == true)
            {
                // PageNumber and RecordsPerPage must both have values when UsePaging is true,
                // since .Value is read on each.
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // The caller's sort options replace the default name order entirely rather than
                // being added after it.
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }

            // The primary key goes last in every case, as a tie-breaker, so rows with equal sort
            // values keep a fixed order from one page to the next.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName);

            if (request.SearchBy.IsNotEmpty())
            {
                // Search terms go into a nested OR group inside the top-level AND filter. A record
                // matches when name or displayname is like SearchBy, and any conditions on the
                // outer filter still apply.
                var innerFilter = dataQuery.Filter.AddFilter(LogicalOperator.Or);
                innerFilter.AddCondition(dataQuery.TableAlias, "name", ConditionOperatorType.Like, request.SearchBy);
                innerFilter.AddCondition(dataQuery.TableAlias, "displayname", ConditionOperatorType.Like, request.SearchBy);
            }

            return dataQuery;
        }

        #endregion

        #region [ Serialization, DeSerializing events ]

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // DataContractSerializer does not run constructors, so the table and key names the
            // base constructor would set are restored here before members are read.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        public ResourceFileType ResourceFileType
        {
            // A null FileType becomes the enum value 0. Any other number is cast as it stands; for
            // example, 3 gives (ResourceFileType)3.
            get { return (ResourceFileType)(FileType.GetValueOrDefault()); }
            // Assigning ResourceFileType.Null is ignored, so this property never clears FileType;
            // only setting FileType itself to null does that.
            set { if (value != ResourceFileType.Null) FileType = (int)value; }
        }

        internal override bool IsValidForUpdate(string field)
        {
            // Field names are compared ignoring case, so "name" and "NAME" are both refused. Every
            // other field falls through to the base rule.
            if (new[] { ProductResourceFileProperties.Name }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;

            return base.IsValidForUpdate(field);
        }

        internal override void ValidateForCreate()
        {
            // The base checks run first; if they throw, none of the checks below run.
            base.ValidateForCreate();

            ParameterHandler.ThrowIfEmpty(Name, nameof(Name), "Validation");
            ParameterHandler.ThrowIfNotPositive(FileType, nameof(FileType), "Validation");
            ParameterHandler.ThrowIfInValidEnumValue(FileType, nameof(FileType), "Validation", typeof(ResourceFileType));

            // GetResourceFileExtension returns a comma-separated string that is split into the
            // allowed extensions; for example, "a,b" gives the list a and b, and Name must be a
            // valid file name for that list. This check reads FileType.Value, so it has to come
            // after the FileType checks.
            if (!ValidationHelper.IsValidFileName(Name,
                FileValidationHelper.GetResourceFileExtension(FileType.Value).Split(',').ToList()))
            {
                // Raised as a business-rule incident with validation as its area, wrapping an
                // ArgumentException that carries the same message.
                throw new TorroVoException("UnknownError", "Please enter a valid product resource name", "Validation",
                    ExceptionCategory.BusinessRule, ExceptionSeverity.Incident,
                    new ArgumentException("Please enter a valid product resource name", Name));
            }
        }
    }
    #endregion
}
