/*
 * Maps a form definition between database rows, serializers and in-memory lists. Rows come in one
 * column at a time through SetValue and go out as a DataFormRecord through ToBusinessData. The
 * DataQuery objects built here are passed by RetrieveById and RetrieveAll to the platform
 * DbContext for caching. Scalar columns are plain properties. The form's navigation, tabs,
 * sections, fields, scripts and events are stored as JSON text columns, and list properties parse
 * that text on first read and keep the result. After that, the JSON strings and the lists can
 * drift apart if either one is changed.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JsonSerializer = LorvoVia.Foundation.Helpers.JsonSerializer;


namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The class carries both [Serializable] and [DataContract]. DataContract serialization picks
    /// up only the [DataMember] properties, and Newtonsoft.Json applies the same opt-in rule to a
    /// DataContract type. That is why the JSON text properties further down need [JsonProperty] to
    /// be included.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataForm : MetadataBase, ICacheData
    {
        #region Property Definitions

        /// <summary>
        /// Name is the default sort key in the list query and the column matched by SearchBy.
        /// Unlike the nullable properties below, it has no ShouldSerialize method, so no
        /// per-property rule leaves it out of the output.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public Guid? InstructionsId { get; set; }

        [DataMember]
        public bool? ShowInstructions { get; set; }

        [DataMember]
        public bool? SystemCreated { get; set; }

        /// <summary>
        /// Holds the form type as a raw int. The DataFormType property casts it to the enum, and
        /// the formatted list query looks up its display text in an option set.
        /// </summary>
        [DataMember]
        public int? FormType { get; set; }

        [DataMember]
        public bool? AvailableOffline { get; set; }

        [DataMember]
        public Guid? BannerId { get; set; }

        [DataMember]
        public bool? ShowSummaryDashboard { get; set; }

        [DataMember]
        public Guid? BannerFieldId { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        [DataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public Guid? SecurityProfileId { get; set; }

        /// <summary>
        /// Like FormType, this int is resolved to display text only through the option set join in
        /// the formatted list query.
        /// </summary>
        [DataMember]
        public int? DefaultDisplayModeId { get; set; }

        [DataMember]
        public bool? Visible { get; set; }

        [DataMember]
        public bool? IsRobotDefenceEnabled { get; set; }

        [DataMember]
        public bool? ShowLabel { get; set; }

        /// <summary>
        /// RetrieveMultipleQuery(false) adds a condition that this column equals false. RetrieveAll
        /// passes true, so the cache load includes inactive forms.
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// Raw JSON text read from its own column and parsed lazily by NavigationGroups.
        /// [XmlIgnore] keeps it out of XmlSerializer output, it has no [DataMember] so DataContract
        /// serialization skips it, and [JsonProperty] opts it into Newtonsoft output. The same
        /// pattern applies to every *Json property below.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string NavigationGroupsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string NavigationSubGroupsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string NavigationItemsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string NavigationItemPrivilegesJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string FormEventsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string FormFieldsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string FormSectionsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string FormTabsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string FormScriptsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string TabGroupsJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string TabSubGroupsJson { get; set; }

        #endregion

        #region Serialization Helpers

        /// <summary>
        /// Newtonsoft.Json (and XmlSerializer) call a public ShouldSerializeX method to decide
        /// whether to write property X. Each method here returns HasValue, so a null nullable
        /// property is left out of the output rather than written as null.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        public bool ShouldSerializeInstructionsId()
        {
            return InstructionsId.HasValue;
        }

        public bool ShouldSerializeShowInstructions()
        {
            return ShowInstructions.HasValue;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return SystemCreated.HasValue;
        }

        public bool ShouldSerializeFormType()
        {
            return FormType.HasValue;
        }

        public bool ShouldSerializeAvailableOffline()
        {
            return AvailableOffline.HasValue;
        }

        public bool ShouldSerializeBannerId()
        {
            return BannerId.HasValue;
        }

        public bool ShouldSerializeShowSummaryDashboard()
        {
            return ShowSummaryDashboard.HasValue;
        }

        public bool ShouldSerializeBannerFieldId()
        {
            return BannerFieldId.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public bool ShouldSerializeLabelId()
        {
            return LabelId.HasValue;
        }

        public bool ShouldSerializeSecurityProfileId()
        {
            return SecurityProfileId.HasValue;
        }

        public bool ShouldSerializeDefaultDisplayModeId()
        {
            return DefaultDisplayModeId.HasValue;
        }

        public bool ShouldSerializeVisible()
        {
            return Visible.HasValue;
        }

        public bool ShouldSerializeIsRobotDefenceEnabled()
        {
            return IsRobotDefenceEnabled.HasValue;
        }

        public bool ShouldSerializeShowLabel()
        {
            return ShowLabel.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        #endregion

        #region Database Definition

        /// <summary>
        /// These names are passed to the base constructor, restored in OnDeserializing, used as the
        /// query table and key, and matched as the key column in SetValue. Both must stay lower
        /// case, because SetValue lowercases the incoming field name before comparing.
        /// </summary>
        public const string DatabaseTableName = "dataform";
        public const string DatabasePrimaryKeyName = "dataformid";

        /// <summary>
        /// Fills one property from a database column value. The field name is compared
        /// case-insensitively by lowercasing it, and a name with no matching case is silently
        /// ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value returns early, so a null column leaves the property at its current
            // value instead of clearing it.
            if (value == null) return;

            // Each column name below must be in lower case to match. For example, "FormType"
            // becomes "formtype" and hits the FormType case.
            switch (field.ToLower())
            {
                case "name":
                    Name = (string)value;
                    break;
                case "businessobjectid":
                    BusinessObjectId = ToGuid(value);
                    break;
                case "instructionsid":
                    InstructionsId = ToGuid(value);
                    break;
                case "showinstructions":
                    // Casting object to bool? or int? is an unboxing conversion, so the value must
                    // already be a boxed bool or int. A boxed long or short arriving for an int
                    // column throws InvalidCastException.
                    ShowInstructions = (bool?)value;
                    break;
                case "systemcreated":
                    SystemCreated = (bool?)value;
                    break;
                case "formtype":
                    FormType = (int?)value;
                    break;
                case "availableoffline":
                    AvailableOffline = (bool?)value;
                    break;
                case "bannerid":
                    BannerId = ToGuid(value);
                    break;
                case "showsummarydashboard":
                    ShowSummaryDashboard = (bool?)value;
                    break;
                case "bannerfieldid":
                    BannerFieldId = ToGuid(value);
                    break;
                case "canbecustomized":
                    CanBeCustomized = (bool?)value;
                    break;
                // OriginatingProductId is not declared in this class. It is inherited, so the same
                // column name appears here, in GetIdValue and in ToBusinessData.
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "labelid":
                    LabelId = ToGuid(value);
                    break;
                case "securityprofileid":
                    SecurityProfileId = ToGuid(value);
                    break;
                case "defaultdisplaymodeid":
                    DefaultDisplayModeId = (int?)value;
                    break;
                case "visible":
                    Visible = (bool?)value;
                    break;
                case "isrobotdefenceenabled":
                    IsRobotDefenceEnabled = (bool?)value;
                    break;
                case "showlabel":
                    ShowLabel = (bool?)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "navigationgroupsjson":
                    NavigationGroupsJson = (string)value;
                    break;
                case "navigationsubgroupsjson":
                    NavigationSubGroupsJson = (string)value;
                    break;
                case "navigationitemsjson":
                    NavigationItemsJson = (string)value;
                    break;
                case "navigationitemprivilegesjson":
                    NavigationItemPrivilegesJson = (string)value;
                    break;
                case "formeventsjson":
                    FormEventsJson = (string)value;
                    break;
                case "formfieldsjson":
                    FormFieldsJson = (string)value;
                    break;
                case "formsectionsjson":
                    FormSectionsJson = (string)value;
                    break;
                case "formtabsjson":
                    FormTabsJson = (string)value;
                    break;
                case "formscriptsjson":
                    FormScriptsJson = (string)value;
                    break;
                case "tabgroupsjson":
                    TabGroupsJson = (string)value;
                    break;
                case "tabsubgroupsjson":
                    TabSubGroupsJson = (string)value;
                    break;
                // The primary key column sets both DataId and Id to the same Guid. ToBusinessData
                // later writes the key back only when DataId is not empty.
                case DatabasePrimaryKeyName:
                    DataId = (Guid)ToGuid(value);
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid held in a reference column named by fieldName, compared
        /// case-insensitively. Non-Guid columns and unknown names return null, as does a reference
        /// column that is unset.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch(fieldName.ToLower())
            {
                case "businessobjectid":
                    return BusinessObjectId;
                case "instructionsid":
                    return InstructionsId;
                case "bannerid":
                    return BannerId;
                case "bannerfieldid":
                    return BannerFieldId;
                case "originatingproductid":
                    return OriginatingProductId;
                case "businessmoduleid":
                    return BusinessModuleId;
                case "labelid":
                    return LabelId;
                case "securityprofileid":
                    return SecurityProfileId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Copies every column into a new DataFormRecord, keyed by the same lower-case names
        /// SetValue reads. Null properties are stored as null entries rather than omitted.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            DataFormRecord record = new DataFormRecord();
            record["name"] = Name;
            record["businessobjectid"] = BusinessObjectId;
            record["instructionsid"] = InstructionsId;
            record["showinstructions"] = ShowInstructions;
            record["systemcreated"] = SystemCreated;
            record["formtype"] = FormType;
            record["availableoffline"] = AvailableOffline;
            record["bannerid"] = BannerId;
            record["showsummarydashboard"] = ShowSummaryDashboard;
            record["bannerfieldid"] = BannerFieldId;
            record["canbecustomized"] = CanBeCustomized;
            record["originatingproductid"] = OriginatingProductId;
            record["businessmoduleid"] = BusinessModuleId;
            record["labelid"] = LabelId;
            record["securityprofileid"] = SecurityProfileId;
            record["defaultdisplaymodeid"] = DefaultDisplayModeId;
            record["visible"] = Visible;
            record["isrobotdefenceenabled"] = IsRobotDefenceEnabled;
            record["showlabel"] = ShowLabel;
            record["inactive"] = Inactive;
            record["navigationgroupsjson"] = NavigationGroupsJson;
            record["navigationsubgroupsjson"] = NavigationSubGroupsJson;
            record["navigationitemsjson"] = NavigationItemsJson;
            record["navigationitemprivilegesjson"] = NavigationItemPrivilegesJson;
            record["formeventsjson"] = FormEventsJson;
            record["formfieldsjson"] = FormFieldsJson;
            record["formsectionsjson"] = FormSectionsJson;
            record["formtabsjson"] = FormTabsJson;
            record["formscriptsjson"] = FormScriptsJson;
            record["tabgroupsjson"] = TabGroupsJson;
            record["tabsubgroupsjson"] = TabSubGroupsJson;

            // The key is added only for a form with an assigned id. A new form with DataId equal
            // to Guid.Empty produces a record with no dataformid entry.
            if (DataId != Guid.Empty) record[DatabasePrimaryKeyName] = DataId;

            // The as operator returns null when T is not a type that DataFormRecord can be
            // assigned to. Callers asking for an unrelated type get null, not an exception.
            return record as T;
        }


        /// <summary>
        /// Column list for the by-id and cache queries. It holds the primary key plus every data
        /// column, and none of the created or modified audit columns.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "availableoffline",
                "bannerfieldid",
                "bannerid",
                "businessmoduleid",
                "businessobjectid",
                "canbecustomized",
                "defaultdisplaymodeid",
                "formeventsjson",
                "formfieldsjson",
                "formscriptsjson",
                "formsectionsjson",
                "formtabsjson",
                "formtype",
                "inactive",
                "instructionsid",
                "isrobotdefenceenabled",
                "labelid",
                "name",
                "navigationgroupsjson",
                "navigationitemprivilegesjson",
                "navigationitemsjson",
                "navigationsubgroupsjson",
                "originatingproductid",
                "securityprofileid",
                "showinstructions",
                "showlabel",
                "showsummarydashboard",
                "systemcreated",
                "tabgroupsjson",
                "tabsubgroupsjson",
                "visible"
            };
        }

        /// <summary>
        /// Column list for the request-driven list query. It holds the same columns as GetFields
        /// plus createdby, createdon, modifiedby and modifiedon.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "availableoffline",
                "bannerfieldid",
                "bannerid",
                "businessmoduleid",
                "businessobjectid",
                "canbecustomized",
                "createdby",
                "createdon",
                DatabasePrimaryKeyName,
                "defaultdisplaymodeid",
                "formeventsjson",
                "formfieldsjson",
                "formscriptsjson",
                "formsectionsjson",
                "formtabsjson",
                "formtype",
                "inactive",
                "instructionsid",
                "isrobotdefenceenabled",
                "labelid",
                "modifiedby",
                "modifiedon",
                "name",
                "navigationgroupsjson",
                "navigationitemprivilegesjson",
                "navigationitemsjson",
                "navigationsubgroupsjson",
                "originatingproductid",
                "securityprofileid",
                "showinstructions",
                "showlabel",
                "showsummarydashboard",
                "systemcreated",
                "tabgroupsjson",
                "tabsubgroupsjson",
                "visible",
            };
        }

        /// <summary>
        /// The base class receives the table and key names here. Deserialization skips this
        /// constructor, so OnDeserializing sets the same values again.
        /// </summary>
        public DataForm()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }


        /// <summary>
        /// Builds an And-filtered query on the dataform table, using the GetFields columns, with a
        /// single condition: primary key equals id.
        /// </summary>
        internal override Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new Query.DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Builds the same column set with no key condition. When includeInactive is false, it adds
        /// inactive = false.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new Query.DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(LogicalOperator.And)
            };

            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        /// <summary>
        /// Builds the query behind paged and sorted list requests. It always reads all columns,
        /// including audit columns. With IncludeFormattedData, it also joins lookup tables to add
        /// display names for reference columns. importMode drops only the two joins on system
        /// users.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new Query.DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(LogicalOperator.And)
            };

            // Each added DataField reads one column from a joined table alias and exposes it under
            // a *_cwname alias. Each field's alias must match the alias given to its join further
            // down. All joins are left joins, so a form whose reference column is null is still
            // returned, with a null display name.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new Query.DataField("name", "dataformbannerbannerid", "bannerid_cwname"));
                query.Fields.Add(new Query.DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectfieldbannerfieldid", "bannerfieldid_cwname"));

                // In import mode the created-by and modified-by name fields are omitted, along
                // with their joins below. The createdby and modifiedby id columns from
                // GetAllFields are still selected.
                if (!importMode)
                    query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));

                if(!importMode)
                    query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new Query.DataField("simpletext", "localizedstringinstructionsid", "instructionsid_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
                query.Fields.Add(new Query.DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));

                // The first argument is the joined table, then its key column, then this table's
                // referencing column. The last argument is the alias used by the fields above.
                // localizedstring and systemuser are each joined twice under different aliases,
                // once per referencing column.
                query.AddThisTableRelationship("dataformbanner", "dataformbannerid", "bannerid", JoinOperator.LeftJoin, "dataformbannerbannerid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "bannerfieldid", JoinOperator.LeftJoin, "businessobjectfieldbannerfieldid");
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "instructionsid", JoinOperator.LeftJoin, "localizedstringinstructionsid");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                query.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");

                query.Fields.Add(new Query.DataField("text", "optionsetvaluedefaultdisplaymodeid", "defaultdisplaymodeid_cwname"));
                // Joins optionsetvalue rows limited to one fixed optionsetid, matching their
                // numericcode to this form's defaultdisplaymodeid. For example, a form with
                // defaultdisplaymodeid 2 gets the text of the value whose numericcode is 2 in that
                // set.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedefaultdisplaymodeid", "optionsetid", JoinOperator.LeftJoin, new Guid("691d2d4b-5b97-4a49-a9ba-b53833e12d21")).AddFieldJoin("numericcode", DatabaseTableName, "defaultdisplaymodeid");

                query.Fields.Add(new Query.DataField("text", "optionsetvalueformtype", "formtype_cwname"));
                // Same lookup for formtype, against a different fixed option set.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueformtype", "optionsetid", JoinOperator.LeftJoin, new Guid("720ad54c-fcab-40f1-8f83-f76dd275505d")).AddFieldJoin("numericcode", DatabaseTableName, "formtype");
            }

            // Name ascending is the default order, and it is kept only when the request supplies
            // no sort options.
            query.AddThisTableOrder("name", SortOrder.Ascending);

            // When UsePaging is true, PageNumber and RecordsPerPage must both be set. Reading
            // .Value on a null nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Request sort options replace the default name order entirely rather than being added
            // after it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is always appended as the final order. Rows that tie on every
            // earlier sort value then come back in the same order on each page.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // The search text is passed unchanged to a Like condition on Name, inside its own Or
            // group, so any wildcards must already be in SearchBy.
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
            }

            // A caller-supplied parent column name goes into the query. It is checked with
            // ThrowIfInvalidDatabaseObjectName before use, and that call throws on a name it
            // rejects.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // With a ParentId but no column name, the parent is taken to be the business
                // object. For example, ParentId G lists only forms whose BusinessObjectId is G.
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        /// <summary>
        /// Returns the first row matched by the by-id query, loaded through the cache-oriented
        /// retrieval method.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<DataForm>(RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Passes true, so the list built for the cache contains inactive forms as well as active
        /// ones.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var metadataList = new List<MetadataBase>();
            metadataList.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataForm>(RetrieveMultipleQuery(true)));
            return metadataList;
        }

        /// <summary>
        /// Lists the components this form refers to, each tagged with its component type. LabelId
        /// and InstructionsId are both recorded as LocalizedString. BusinessModuleId and
        /// OriginatingProductId are not included.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var components = new List<Component>();

            AppendDependency(components, this.BannerId, ProductComponentType.DataFormBanner);
            AppendDependency(components, this.LabelId, ProductComponentType.LocalizedString);
            AppendDependency(components, this.BannerFieldId, ProductComponentType.BusinessObjectField);
            AppendDependency(components, this.InstructionsId, ProductComponentType.LocalizedString);
            AppendDependency(components, this.BusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(components, this.SecurityProfileId, ProductComponentType.SecurityProfile);

            return components;
        }

        /// <summary>
        /// Runs before member data is read during DataContract or binary deserialization. Those
        /// serializers do not call the constructor, so without this step the base table and key
        /// names would stay unset.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #region ICacheData

        /// <summary>
        /// All of the ICacheData members report no grouping. Both group ids are Guid.Empty, every
        /// StoreBy flag is false, and the field names are empty strings.
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                return Guid.Empty;
            }
        }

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

        public bool StoreByGroupId2
        {
            get
            {
                return false;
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
        #region Convenience Properties

        /// <summary>
        /// Casts the stored int to the enum and returns Unknown only when FormType is null. An int
        /// with no matching enum member is returned as that numeric value, not as Unknown.
        /// </summary>
        public DataFormType DataFormType
        {
            get
            {
                if (FormType.HasValue)
                    return (DataFormType)FormType.Value;

                return DataFormType.Unknown;
            }
        }

        #endregion


        #region Data View

        /// <summary>
        /// Builds a new PublishedDataView on every read. A caller that edits the returned view does
        /// not change what the next read returns.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var view = new PublishedDataView();
                view.DefaultView = true;
                view.AddColumn(DataFormProperties.Name, "Name", 150, 1);
                view.AddColumn(DataFormProperties.FormTypeName, "Type", 200, 2, false);
                view.AddColumn(DataFormProperties.DefaultDisplayModeIdName, "Display", 250, 2, false);
                view.AddColumn(DataFormProperties.SecurityProfileIdName, "Security Profile", 150, 3, false);
                view.AddStandardColumns();
                return view;
            }
        }

        #endregion

        /// <summary>
        /// Caches for the lazily parsed JSON lists. Once one of these is non-null, its getter no
        /// longer looks at the matching *Json string.
        /// </summary>
        private List<NavigationGroupJson> _NavigationGroups;
        private List<NavigationSubGroupJson> _NavigationSubGroups;
        private List<NavigationItemJson> _NavigationItems;
        private List<NavigationItemPrivilegeJson> _NavigationItemPrivileges;
        private List<DataFormScriptFileJson> _DataFormScriptFiles;
        private List<PublishedDataFormEvent> _FormEvents;
        private List<DataFormTabJson> _DataFormTabs;
        private List<DataFormSectionJson> _DataFormSections;
        private List<DataFormFieldJson> _DataFormFields;
        private List<DataFormTabGroupJson> _TabGroups;
        private List<DataFormTabSubGroupJson> _TabSubGroups;

        /// <summary>
        /// Parses NavigationGroupsJson on the first read and returns the same list instance
        /// afterwards. Edits made to the returned list therefore stay on this object, but they are
        /// never written back to NavigationGroupsJson.
        /// </summary>
        public List<NavigationGroupJson> NavigationGroups 
        { 
            get
            {
                // An empty or missing JSON string skips parsing. The empty list created below is
                // then cached, so a JSON string assigned later is ignored by this getter.
                if(_NavigationGroups == null && NavigationGroupsJson.IsNotEmpty())
                {
                    // Sorting uses DisplayOrder with null treated as 0. LINQ OrderBy is stable, so
                    // DisplayOrder values 3, null, 1 come out as null, 1, 3, and ties keep their
                    // JSON order.
                    _NavigationGroups = JsonSerializer.Deserialize<List<NavigationGroupJson>>(NavigationGroupsJson).OrderBy(x => x.DisplayOrder.GetValueOrDefault()).ToList();
                }

                if (_NavigationGroups == null)
                    _NavigationGroups = new List<NavigationGroupJson>();

                return _NavigationGroups;
            }

            // Replaces the cached list without touching NavigationGroupsJson. Setting null makes
            // the next read parse the JSON again.
            set
            {
                _NavigationGroups = value;
            }
        }

        public List<NavigationSubGroupJson> NavigationSubGroups
        {
            get
            {
                if (_NavigationSubGroups == null && NavigationSubGroupsJson.IsNotEmpty())
                {
                    _NavigationSubGroups = JsonSerializer.Deserialize<List<NavigationSubGroupJson>>(NavigationSubGroupsJson).OrderBy(x => x.DisplayOrder.GetValueOrDefault()).ToList();
                }

                if (_NavigationSubGroups == null)
                    _NavigationSubGroups = new List<NavigationSubGroupJson>();

                return _NavigationSubGroups;
            }

            set
            {
                _NavigationSubGroups = value;
            }
        }

        public List<NavigationItemJson> NavigationItems
        {
            get
            {
                if (_NavigationItems == null && NavigationItemsJson.IsNotEmpty())
                {
                    _NavigationItems = JsonSerializer.Deserialize<List<NavigationItemJson>>(NavigationItemsJson).OrderBy(x => x.DisplayOrder.GetValueOrDefault()).ToList();
                }

                if (_NavigationItems == null)
                    _NavigationItems = new List<NavigationItemJson>();

                return _NavigationItems;
            }

            set
            {
                _NavigationItems = value;
            }
        }

        /// <summary>
        /// This list has no setter and is kept in JSON order with no sorting. The only way to
        /// change it is to edit the returned list.
        /// </summary>
        public List<NavigationItemPrivilegeJson> NavigationItemPrivileges
        {
            get
            {
                if (_NavigationItemPrivileges == null && NavigationItemPrivilegesJson.IsNotEmpty())
                {
                    _NavigationItemPrivileges = JsonSerializer.Deserialize<List<NavigationItemPrivilegeJson>>(NavigationItemPrivilegesJson);
                }

                if (_NavigationItemPrivileges == null)
                    _NavigationItemPrivileges = new List<NavigationItemPrivilegeJson>();

                return _NavigationItemPrivileges;
            }
        }

        /// <summary>
        /// Parsed from FormScriptsJson rather than a property of a matching name. The file order in
        /// the JSON is kept as is.
        /// </summary>
        public List<DataFormScriptFileJson> DataFormScriptFiles
        {
            get
            {
                if (_DataFormScriptFiles == null && FormScriptsJson.IsNotEmpty())
                {
                    _DataFormScriptFiles = JsonSerializer.Deserialize<List<DataFormScriptFileJson>>(FormScriptsJson);
                }

                if (_DataFormScriptFiles == null)
                    _DataFormScriptFiles = new List<DataFormScriptFileJson>();

                return _DataFormScriptFiles;
            }

            set
            {
                _DataFormScriptFiles = value;
            }
        }

        /// <summary>
        /// This list is read-only and built from FormEventsJson. It holds PublishedDataFormEvent
        /// objects converted from the JSON type, not the JSON type itself.
        /// </summary>
        public List<PublishedDataFormEvent> FormEvents
        {
            get
            {
                if (_FormEvents == null && FormEventsJson.IsNotEmpty())
                {
                    // Events are sorted by ExecuteOrder with null treated as 0. A missing Event
                    // value becomes 0 before the cast to FormEventType. Each converted object
                    // copies the field, function, rule id, order and rule version.
                    _FormEvents = JsonSerializer.Deserialize<List<DataFormEventJson>>(FormEventsJson).OrderBy(x => x.ExecuteOrder.GetValueOrDefault()).Select(x => new PublishedDataFormEvent()
                    {
                        BusinessObjectFieldId = x.BusinessObjectFieldId,
                        EventType = (FormEventType)x.Event.GetValueOrDefault(0),
                        FunctionName = x.FunctionName,
                        DataFormRuleId = x.DataFormRuleId,
                        ExecuteOrder = x.ExecuteOrder,
                        RuleVersion = x.RuleVersion
                    }).ToList();
                }

                if (_FormEvents == null)
                    _FormEvents = new List<PublishedDataFormEvent>();

                return _FormEvents;
            }
        }

        /// <summary>
        /// Tabs are sorted by DisplayOrder, with null treated as 0, in the same way as the
        /// navigation groups.
        /// </summary>
        public List<DataFormTabJson> DataFormTabs
        {
            get
            {
                if (_DataFormTabs == null && FormTabsJson.IsNotEmpty())
                {
                    _DataFormTabs = JsonSerializer.Deserialize<List<DataFormTabJson>>(FormTabsJson).OrderBy(x => x.DisplayOrder.GetValueOrDefault()).ToList();
                }

                if (_DataFormTabs == null)
                    _DataFormTabs = new List<DataFormTabJson>();

                return _DataFormTabs;
            }

            set
            {
                _DataFormTabs = value;
            }
        }

        /// <summary>
        /// Sections are parsed with no sorting, so any ordering rule has to be applied by the
        /// reader.
        /// </summary>
        public List<DataFormSectionJson> DataFormSections
        {
            get
            {
                if (_DataFormSections == null && FormSectionsJson.IsNotEmpty())
                {
                    _DataFormSections = JsonSerializer.Deserialize<List<DataFormSectionJson>>(FormSectionsJson);
                }

                if (_DataFormSections == null)
                    _DataFormSections = new List<DataFormSectionJson>();

                return _DataFormSections;
            }

            set
            {
                _DataFormSections = value;
            }
        }

        /// <summary>
        /// Fields are also left in JSON order. Like every list here, the setter replaces only the
        /// cache.
        /// </summary>
        public List<DataFormFieldJson> DataFormFields
        {
            get
            {
                if (_DataFormFields == null && FormFieldsJson.IsNotEmpty())
                {
                    _DataFormFields = JsonSerializer.Deserialize<List<DataFormFieldJson>>(FormFieldsJson);
                }

                if (_DataFormFields == null)
                    _DataFormFields = new List<DataFormFieldJson>();

                return _DataFormFields;
            }

            set
            {
                _DataFormFields = value;
            }
        }

        /// <summary>
        /// Tab groups have no setter and keep JSON order. A null or empty TabGroupsJson yields a
        /// cached empty list.
        /// </summary>
        public List<DataFormTabGroupJson> TabGroups
        {
            get
            {
                if (_TabGroups == null && TabGroupsJson.IsNotEmpty())
                {
                    _TabGroups = JsonSerializer.Deserialize<List<DataFormTabGroupJson>>(TabGroupsJson);
                }

                if (_TabGroups == null)
                    _TabGroups = new List<DataFormTabGroupJson>();

                return _TabGroups;
            }
        }

        /// <summary>
        /// Parsed unsorted from TabSubGroupsJson. The setter, unlike the TabGroups property, allows
        /// the cached list to be replaced or reset to null.
        /// </summary>
        public List<DataFormTabSubGroupJson> TabSubGroups
        {
            get
            {
                if (_TabSubGroups == null && TabSubGroupsJson.IsNotEmpty())
                {
                    _TabSubGroups = JsonSerializer.Deserialize<List<DataFormTabSubGroupJson>>(TabSubGroupsJson);
                }

                if (_TabSubGroups == null)
                    _TabSubGroups = new List<DataFormTabSubGroupJson>();

                return _TabSubGroups;
            }

            set
            {
                _TabSubGroups = value;
            }
        }
    }
}
