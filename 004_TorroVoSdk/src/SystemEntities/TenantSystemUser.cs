/*
 * Represents a row of the systemuser table as a BusinessData record and builds the DataQuery
 * objects used to fetch it. Typed properties read and write the base field store by column key.
 * The query overrides choose a column set and can add left joins that bring in display names under
 * _cwname aliases. They then add a key condition, or ordering, paging and a name search. Because
 * the type can be deserialized without running its constructor, an OnDeserializing hook restores
 * the table and key names. TenantSystemUserProperties repeats the keys and aliases as static
 * strings.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Both DataContract and Serializable. Typed properties are IgnoreDataMember, and the Name
    /// companions are also XmlIgnore, so those serializers skip the views.
    /// </summary>
    [DataContract]
    [Serializable]
    public class TenantSystemUser : BusinessData
    {
        public TenantSystemUser() :
            base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        public const string DatabaseTableName = "systemuser";

        public const string DatabasePrimaryKeyName = "systemuserid";

        [IgnoreDataMember()]
        public string UserName
        {
            get
            {
                return this.GetFieldValue<string>("username");
            }
            set
            {
                this["username"] = value;
            }
        }

        [IgnoreDataMember()]
        public string FullName
        {
            get
            {
                return this.GetFieldValue<string>("fullname");
            }
            set
            {
                this["fullname"] = value;
            }
        }

        [IgnoreDataMember()]
        public string WorkEmail
        {
            get
            {
                return this.GetFieldValue<string>("workemail");
            }
            set
            {
                this["workemail"] = value;
            }
        }

        [IgnoreDataMember()]
        public Nullable<bool> IsAccountLocked
        {
            get
            {
                return this.GetFieldValue<Nullable<bool>>("isaccountlocked");
            }
            set
            {
                this["isaccountlocked"] = value;
            }
        }

        /// <summary>
        /// A Guid reference read with GetGuidValue. Its display name comes back in the formatted
        /// queries as authenticationproviderid_cwname.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<Guid> AuthenticationProviderId
        {
            get
            {
                return this.GetGuidValue("authenticationproviderid");
            }
            set
            {
                this["authenticationproviderid"] = value;
            }
        }

        [IgnoreDataMember()]
        public string TimeZoneId
        {
            get
            {
                return this.GetFieldValue<string>("timezoneid");
            }
            set
            {
                this["timezoneid"] = value;
            }
        }

        [IgnoreDataMember()]
        public Nullable<bool> Inactive
        {
            get
            {
                return this.GetFieldValue<Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }

        [IgnoreDataMember()]
        public Nullable<int> UserNumber
        {
            get
            {
                return this.GetFieldValue<Nullable<int>>("usernumber");
            }
            set
            {
                this["usernumber"] = value;
            }
        }

        /// <summary>
        /// employeetypeid is an integer code, not a Guid; the formatted queries resolve it by
        /// matching it against optionsetvalue.numericcode.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<int> EmployeeTypeId
        {
            get
            {
                return this.GetFieldValue<Nullable<int>>("employeetypeid");
            }
            set
            {
                this["employeetypeid"] = value;
            }
        }

        [IgnoreDataMember()]
        public Nullable<bool> CanLogin
        {
            get
            {
                return this.GetFieldValue<Nullable<bool>>("canlogin");
            }
            set
            {
                this["canlogin"] = value;
            }
        }

        [IgnoreDataMember()]
        public string AdvancedId
        {
            get
            {
                return this.GetFieldValue<string>("advancedid");
            }
            set
            {
                this["advancedid"] = value;
            }
        }

        #region " Custom Getter/Setter methods "

        /// <summary>
        /// owningbusinessunitid and defaultteamid have only these Name properties here, with no
        /// typed id property. The formatted queries still join on those columns and alias the names
        /// as owningbusinessunitid_cwname and defaultteamid_cwname.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [IgnoreDataMember()]
        public string OwningBusinessUnitIdName
        {
            get { return this.GetReferenceFieldValueName("owningbusinessunitid"); }
            set
            {
                this.SetReferenceFieldValueName("owningbusinessunitid", value);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [IgnoreDataMember()]
        public string DefaultTeamIdName
        {
            get { return this.GetReferenceFieldValueName("defaultteamid"); }
            set
            {
                this.SetReferenceFieldValueName("defaultteamid", value);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [IgnoreDataMember()]
        public string AuthenticationProviderIdName
        {
            get { return this.GetReferenceFieldValueName("authenticationproviderid"); }
            set
            {
                this.SetReferenceFieldValueName("authenticationproviderid", value);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [IgnoreDataMember()]
        public string EmployeeTypeIdName
        {
            get { return this.GetReferenceFieldValueName("employeetypeid"); }
            set
            {
                this.SetReferenceFieldValueName("employeetypeid", value);
            }
        }



        #endregion


        #region " Query Methods "

        /// <summary>
        /// The 12 columns the plain queries select, primary key first. It leaves out the created
        /// and modified audit columns that GetAllFields adds.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                "systemuserid",
                "advancedid",
                "authenticationproviderid",
                "canlogin",
                "employeetypeid",
                "fullname",
                "inactive",
                "isaccountlocked",
                "timezoneid",
                "username",
                "usernumber",
                "workemail"
            };
        }

        /// <summary>
        /// All 16 columns: the GetFields set plus createdby, createdon, modifiedby and modifiedon,
        /// in alphabetical order.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "advancedid",
                "authenticationproviderid",
                "canlogin",
                "createdby",
                "createdon",
                "employeetypeid",
                "fullname",
                "inactive",
                "isaccountlocked",
                "modifiedby",
                "modifiedon",
                "systemuserid",
                "timezoneid",
                "username",
                "usernumber",
                "workemail"
            };
        }

        /// <summary>
        /// Builds a single-record query from the plain column set, an And filter and an equality
        /// condition on systemuserid. When includeFormattedData is set, it widens to all columns
        /// and adds joins that return names under _cwname aliases.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // The second argument of each DataField repeats the alias passed last to the matching
            // AddThisTableRelationship call, for example businessunitowningbusinessunitid. The two
            // strings must stay equal.
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                query.Fields.Add(new DataField("name", "businessunitowningbusinessunitid", "owningbusinessunitid_cwname"));
                query.Fields.Add(new DataField("name", "teamdefaultteamid", "defaultteamid_cwname"));
                query.Fields.Add(new DataField("name", "authenticationproviderauthenticationproviderid", "authenticationproviderid_cwname"));
                // These are left joins, so a user whose owningbusinessunitid, defaultteamid or
                // authenticationproviderid is null is still returned, with a null name.
                query.AddThisTableRelationship("businessunit", "businessunitid", "owningbusinessunitid", JoinOperator.LeftJoin, "businessunitowningbusinessunitid");
                query.AddThisTableRelationship("team", "teamid", "defaultteamid", JoinOperator.LeftJoin, "teamdefaultteamid");
                query.AddThisTableRelationship("authenticationprovider", "authenticationproviderid", "authenticationproviderid", JoinOperator.LeftJoin, "authenticationproviderauthenticationproviderid");

                // Employee type is resolved through optionsetvalue rows limited by optionsetid to
                // one fixed id, joining numericcode to systemuser.employeetypeid. For example, a
                // user with employeetypeid 2 gets the text of the row in that set whose
                // numericcode is 2, aliased employeetypeid_cwname.
                query.Fields.Add(new DataField("text", "optionsetvalueemployeetypeid", "employeetypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueemployeetypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("c7106f51-f50b-ed11-a351-0050569231cf"), false)
                        .AddFieldJoin("numericcode", DatabaseTableName, "employeetypeid");
            }

            // The key condition is added in both paths, so the plain and formatted queries target
            // the same record.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Returns the plain column set with an empty And filter, no ordering and no paging.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            return query;
        }

        /// <summary>
        /// Builds the list query from a request. It always selects all 16 columns and adds the same
        /// display-name joins as the by-id query when IncludeFormattedData is true. It then applies
        /// ordering, paging and an optional name search.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("name", "businessunitowningbusinessunitid", "owningbusinessunitid_cwname"));
                query.Fields.Add(new DataField("name", "teamdefaultteamid", "defaultteamid_cwname"));
                query.Fields.Add(new DataField("name", "authenticationproviderauthenticationproviderid", "authenticationproviderid_cwname"));
                query.AddThisTableRelationship("businessunit", "businessunitid", "owningbusinessunitid", JoinOperator.LeftJoin, "businessunitowningbusinessunitid");
                query.AddThisTableRelationship("team", "teamid", "defaultteamid", JoinOperator.LeftJoin, "teamdefaultteamid");
                query.AddThisTableRelationship("authenticationprovider", "authenticationproviderid", "authenticationproviderid", JoinOperator.LeftJoin, "authenticationproviderauthenticationproviderid");

                query.Fields.Add(new DataField("text", "optionsetvalueemployeetypeid", "employeetypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueemployeetypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("c7106f51-f50b-ed11-a351-0050569231cf"), false)
                        .AddFieldJoin("numericcode", DatabaseTableName, "employeetypeid");
            }

            // The default order is fullname ascending; it is kept only when the request supplies
            // no sort options.
            query.AddThisTableOrder("fullname", LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // When UsePaging is set, PageNumber and RecordsPerPage must both carry values, because
            // .Value is read without a check.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // A non-empty SortOptions list replaces the default fullname order entirely rather
            // than adding to it; a null or empty list keeps the default.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // Appended after whatever order was chosen, so systemuserid descending breaks ties.
            // For example, two users both named Ann Lee always return in the same relative order,
            // which keeps pages from overlapping or skipping rows.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Descending);

            // The search adds its own Or group holding one StartsWith condition on fullname, so
            // SearchBy "Jo" matches John Smith but not Ann Jones.
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or)
                    .AddCondition(query.TableAlias, "fullname", LorvoVia.Foundation.Enums.ConditionOperatorType.StartsWith, request.SearchBy);
            }

            return query;
        }
        #endregion

        /// <summary>
        /// Data-contract and binary deserialization create the object without running its
        /// constructor, so the base would never receive the table and key names. This hook sets
        /// them before the members are filled.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }

    /// <summary>
    /// Static read-only copies of the column keys. The four _cwname values equal the aliases the
    /// formatted queries add, and PrimaryFieldName is fullname, the default sort column.
    /// </summary>
    public static class TenantSystemUserProperties
    {
        public static readonly string DatabaseTableName = "systemuser";
        public static readonly string DatabasePrimaryKeyName = "systemuserid";
        public static readonly string PrimaryFieldName = "fullname";
        public static readonly string UserName = "username";
        public static readonly string FullName = "fullname";
        public static readonly string WorkEmail = "workemail";
        public static readonly string IsAccountLocked = "isaccountlocked";
        public static readonly string AuthenticationProviderId = "authenticationproviderid";
        public static readonly string TimeZoneId = "timezoneid";
        public static readonly string UserNumber = "usernumber";
        public static readonly string EmployeeTypeId = "employeetypeid";
        public static readonly string CanLogin = "canlogin";
        public static readonly string AdvancedId = "advancedid";
        public static readonly string OwningBusinessUnitIdName = "owningbusinessunitid_cwname";
        public static readonly string DefaultTeamIdName = "defaultteamid_cwname";
        public static readonly string AuthenticationProviderIdName = "authenticationproviderid_cwname";
        public static readonly string EmployeeTypeIdName = "employeetypeid_cwname";
    }
}
