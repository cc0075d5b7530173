using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class UserDashboardRecord : BusinessData
    {
        public const string DatabaseTableName = "userdashboard";
        public const string DatabasePrimaryKeyName = "userdashboardid";

        private string[] GetFields()
        {
            return new string[] { "userdashboardid",
            "autorefresh",
            "inactive",
            "isdefault",
            "labelid",
            "layoutxml",
            "name",
            "owninguserid",
            "refreshtime",
            "validforexport" };
        }

        private string[] GetAllFields()
        {
            return new string[] { "autorefresh",
            "createdby",
            "createdon",
            "inactive",
            "isdefault",
            "labelid",
            "layoutxml",
            "modifiedby",
            "modifiedon",
            "name",
            "owninguserid",
            "refreshtime",
            "userdashboardid",
            "validforexport" };
        }
        public UserDashboardRecord() : base("userdashboard", "userdashboardid")
        {

        }
        /// <summary>
        /// The "isdefault" column.
        /// </summary>
        [IgnoreDataMember]
        public bool? IsDefault
        {
            get { return GetFieldValue<bool?>("isdefault"); }
            set { this["isdefault"] = value; }
        }

        /// <summary>
        /// The "layoutxml" column.
        /// </summary>
        [IgnoreDataMember]
        public string LayoutXml
        {
            get { return GetFieldValue<string>("layoutxml"); }
            set { this["layoutxml"] = value; }
        }

        /// <summary>
        /// The "owninguserid" column.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OwningUserId
        {
            get { return GetGuidValue("owninguserid"); }
            set { this["owninguserid"] = value; }
        }

        /// <summary>
        /// The "labelid" column.
        /// </summary>
        [IgnoreDataMember]
        public Guid? LabelId
        {
            get { return GetGuidValue("labelid"); }
            set { this["labelid"] = value; }
        }

        /// <summary>
        /// The "name" column.
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// The "inactive" column.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        /// <summary>
        /// The "validforexport" column.
        /// </summary>
        [IgnoreDataMember]
        public bool? ValidForExport
        {
            get { return GetFieldValue<bool?>("validforexport"); }
            set { this["validforexport"] = value; }
        }

        /// <summary>
        /// The "autorefresh" column.
        /// </summary>
        [IgnoreDataMember]
        public bool? AutoRefresh
        {
            get { return GetFieldValue<bool?>("autorefresh"); }
            set { this["autorefresh"] = value; }
        }

        /// <summary>
        /// The "refreshtime" column.
        /// </summary>
        [IgnoreDataMember]
        public int? RefreshTime
        {
            get { return GetFieldValue<int?>("refreshtime"); }
            set { this["refreshtime"] = value; }
        }

        [XmlIgnore]
        public bool IsDefaultHasChanged { get { return HasChanged("isdefault"); } }

        [XmlIgnore]
        public bool LayoutXmlHasChanged { get { return HasChanged("layoutxml"); } }

        [XmlIgnore]
        public bool OwningUserIdHasChanged { get { return HasChanged("owninguserid"); } }

        [XmlIgnore]
        public bool LabelIdHasChanged { get { return HasChanged("labelid"); } }

        [XmlIgnore]
        public bool NameHasChanged { get { return HasChanged("name"); } }

        [XmlIgnore]
        public bool InactiveHasChanged { get { return HasChanged("inactive"); } }

        [XmlIgnore]
        public bool ValidForExportHasChanged { get { return HasChanged("validforexport"); } }

        [XmlIgnore]
        public bool AutoRefreshHasChanged { get { return HasChanged("autorefresh"); } }

        [XmlIgnore]
        public bool RefreshTimeHasChanged { get { return HasChanged("refreshtime"); } }

        [XmlIgnore]
        public bool? IsDefaultOldValue { get { return GetPreviousFieldValue<bool?>("isdefault"); } }

        [XmlIgnore]
        public string LayoutXmlOldValue { get { return GetPreviousFieldValue<string>("layoutxml"); } }

        [XmlIgnore]
        public Guid? OwningUserIdOldValue { get { return GetPreviousGuidValue("owninguserid"); } }

        [XmlIgnore]
        public Guid? LabelIdOldValue { get { return GetPreviousGuidValue("labelid"); } }

        [XmlIgnore]
        public string NameOldValue { get { return GetPreviousFieldValue<string>("name"); } }

        [XmlIgnore]
        public bool? InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }

        [XmlIgnore]
        public bool? ValidForExportOldValue { get { return GetPreviousFieldValue<bool?>("validforexport"); } }

        [XmlIgnore]
        public bool? AutoRefreshOldValue { get { return GetPreviousFieldValue<bool?>("autorefresh"); } }

        [XmlIgnore]
        public int? RefreshTimeOldValue { get { return GetPreviousFieldValue<int?>("refreshtime"); } }

        public bool ShouldSerializeIsDefault()
        {
            return IsDefault.HasValue;
        }

        public bool ShouldSerializeOwningUserId()
        {
            return OwningUserId.HasValue;
        }

        public bool ShouldSerializeLabelId()
        {
            return LabelId.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        public bool ShouldSerializeAutoRefresh()
        {
            return AutoRefresh.HasValue;
        }

        public bool ShouldSerializeRefreshTime()
        {
            return RefreshTime.HasValue;
        }


#if (!PORTALCODE)
        // Lookup values

        [XmlIgnore, IgnoreDataMember]
        public string LabelIdName
        {
            get { return GetReferenceFieldValueName("labelid"); }
            set { SetReferenceFieldValueName("labelid", value); }
        }

        [XmlIgnore, IgnoreDataMember]
        public string OwningUserIdName
        {
            get { return GetReferenceFieldValueName("owninguserid"); }
            set { SetReferenceFieldValueName("owninguserid", value); }
        }

        [XmlIgnore]
        public bool LabelIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("labelid"); } }

        [XmlIgnore]
        public bool OwningUserIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("owninguserid"); } }

        [XmlIgnore]
        public string LabelIdNameOldValue { get { return GetPreviousReferenceFieldValueName("labelid"); } }

        [XmlIgnore]
        public string OwningUserIdNameOldValue { get { return GetPreviousReferenceFieldValueName("owninguserid"); } }
#endif
        public override DataQuery RetriveByIdQuery(Guid id, Boolean includeFormattedData)
        {
            DataQuery qry = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (includeFormattedData)
            {
                qry.AddThisTableFields(GetAllFields());
                qry.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                qry.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                qry.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                qry.Fields.Add(new DataField("fullname", "systemuserowninguserid", "owninguserid_cwname"));
                qry.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                qry.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                qry.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                qry.AddThisTableRelationship("systemuser", "systemuserid", "owninguserid", JoinOperator.LeftJoin, "systemuserowninguserid");
            }
            qry.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return qry;
        }

        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery qry = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            return qry;
        }

        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request)
        {
            DataQuery qry = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (request.IncludeFormattedData == true)
            {
                qry.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                qry.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                qry.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                qry.Fields.Add(new DataField("fullname", "systemuserowninguserid", "owninguserid_cwname"));
                qry.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                qry.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                qry.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                qry.AddThisTableRelationship("systemuser", "systemuserid", "owninguserid", JoinOperator.LeftJoin, "systemuserowninguserid");
            }
            qry.AddThisTableOrder("name", SortOrder.Ascending);
            if (request.UsePaging)
            {
                qry.PageNumber = request.PageNumber.Value;
                qry.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                qry.Orders.Clear();
                qry.Orders.AddRange(request.SortOptions);
            }

            qry.AddThisTableOrder(qry.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                DataFilter filter = qry.Filter.AddFilter(LogicalOperator.Or);
                filter.AddCondition(qry.TableAlias, "Name", ConditionOperatorType.Contain, request.SearchBy);
            }
            return qry;
        }
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", UserDashboardProperties.Name_MaxLength);
        }

        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();

            ValidateMaxLength();
        }
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();

            ValidateMaxLength();
        }

        [DataMember]
        public DashboardLayout DashboardLayout { get; set; }
    }

}
