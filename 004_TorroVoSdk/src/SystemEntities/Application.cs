/*
 * Maps one row of the application table onto nullable typed properties and back again. Rows arrive
 * one column at a time through SetValue, which matches lower-cased column names to properties and
 * puts the key into DataId and Id. ToBusinessData goes the other way: it builds an
 * ApplicationRecord keyed by the same column names. Both query builders select the column list
 * from ApplicationRecord.GetFieldNames; one filters by key and the other can drop inactive rows.
 * The cache interface members register each instance by its ApplicationKey.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class Application : CachedInstance, ICacheData
	{
		#region "Constructor"

		/// <summary>
		/// The table and key names go to the base constructor and are reused by both query
		/// builders, so these constants must match the stored table.
		/// </summary>
		public const string DatabaseTableName = "application";

		public const string DatabasePrimaryKeyName = "applicationid";

		/// <summary>
		/// Names displayname as the primary field, while the cache names entries by ApplicationKey
		/// instead.
		/// </summary>
		public const string PrimaryFieldName = "displayname";

		public Application() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

        #endregion "Constructor"

        #region "Properties"

        [DataMember()]
        public int? AccessTokenTimeout { get; set; }

        [DataMember()]
        public string ApplicationKey { get; set; }

        [DataMember()]
        public int? ApplicationTypeId { get; set; }

        [DataMember()]
        public Guid? ApplicationUserId { get; set; }

        [DataMember()]
        public string AppUniqueName { get; set; }

        [DataMember()]
        public bool? AvailableOffline { get; set; }

        [DataMember()]
        public string ContactEmail { get; set; }

        [DataMember()]
        public string ContactPhone { get; set; }

        [DataMember()]
        public string Description { get; set; }

        [DataMember()]
        public string DisplayName { get; set; }

        [DataMember()]
        public Guid? HomeScreenId { get; set; }

        [DataMember()]
        public bool? Inactive { get; set; }

        [DataMember()]
        public bool? IsImpersonationAllowed { get; set; }

        [DataMember()]
        public bool? RequireApplicationVerification { get; set; }

        [DataMember()]
        public bool? RequireDeviceVerification { get; set; }

        [DataMember()]
        public bool? RequireVersionVerification { get; set; }

        [DataMember()]
        public Guid? SitemapId { get; set; }

        #endregion "Properties"

        #region "Operation Methods"

        /// <summary>
        /// Builds a single-row lookup: an And filter holding one equality on applicationid,
        /// selecting every column that ApplicationRecord lists.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, ApplicationRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return dataQuery;
		}

		/// <summary>
		/// Inactive rows are left out unless includeInactive is true.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, ApplicationRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			if (!includeInactive)
				dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

			return dataQuery;
		}

        /// <summary>
        /// Called once per column. A null value returns at once, so a null column leaves the
        /// property holding its earlier value rather than clearing it. Matching lower-cases the
        /// name, so "DisplayName" and "displayname" both set DisplayName. A column with no case,
        /// such as createdon, is ignored without error.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
			{
                return;
			}

            switch (field.ToLower())
            {
                case "accesstokentimeout":
                    // This is a direct unboxing cast, so the value must already be a boxed int; a
                    // boxed long or decimal throws InvalidCastException. The bool? casts below
                    // follow the same rule with boxed bools.
                    this.AccessTokenTimeout = (int?)value;
                    break;

                case "applicationkey":
                    this.ApplicationKey = (string)value;
                    break;

                case "applicationtypeid":
                    this.ApplicationTypeId = (int?)value;
                    break;

                case "applicationuserid":
                    // Guid columns go through the base ToGuid helper instead of an unboxing cast.
                    this.ApplicationUserId = ToGuid(value);
                    break;

                case "appuniquename":
                    this.AppUniqueName = (string)value;
                    break;

                case "availableoffline":
                    this.AvailableOffline = (bool?)value;
                    break;

                case "contactemail":
                    this.ContactEmail = (string)value;
                    break;

                case "contactphone":
                    this.ContactPhone = (string)value;
                    break;

                case "description":
                    this.Description = (string)value;
                    break;

                case "displayname":
                    this.DisplayName = (string)value;
                    break;

                case "homescreenid":
                    this.HomeScreenId = ToGuid(value);
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                case "isimpersonationallowed":
                    this.IsImpersonationAllowed = (bool?)value;
                    break;

                case "requireapplicationverification":
                    this.RequireApplicationVerification = (bool?)value;
                    break;

                case "requiredeviceverification":
                    this.RequireDeviceVerification = (bool?)value;
                    break;

                case "requireversionverification":
                    this.RequireVersionVerification = (bool?)value;
                    break;

                case "sitemapid":
                    this.SitemapId = ToGuid(value);
                    break;

                // The key is stored twice, in DataId and Id, as the same Guid. If ToGuid yields
                // null, .Value throws InvalidOperationException, so a row must carry a usable key.
                case "applicationid":
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies every property, nulls included, under the same column names that SetValue reads.
        /// Adding a property therefore means adding it in both places.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            ApplicationRecord record = new ApplicationRecord();
            record["accesstokentimeout"] = this.AccessTokenTimeout;
            record["applicationkey"] = this.ApplicationKey;
            record["applicationtypeid"] = this.ApplicationTypeId;
            record["applicationuserid"] = this.ApplicationUserId;
            record["appuniquename"] = this.AppUniqueName;
            record["availableoffline"] = this.AvailableOffline;
            record["contactemail"] = this.ContactEmail;
            record["contactphone"] = this.ContactPhone;
            record["description"] = this.Description;
            record["displayname"] = this.DisplayName;
            record["homescreenid"] = this.HomeScreenId;
            record["inactive"] = this.Inactive;
            record["isimpersonationallowed"] = this.IsImpersonationAllowed;
            record["requireapplicationverification"] = this.RequireApplicationVerification;
            record["requiredeviceverification"] = this.RequireDeviceVerification;
            record["requireversionverification"] = this.RequireVersionVerification;
            record["sitemapid"] = this.SitemapId;

			// An unsaved instance still has Guid.Empty in DataId, so its record gets no
			// applicationid entry at all rather than an empty key.
			if (this.DataId != Guid.Empty)
			{
				record["applicationid"] = this.DataId;
			}
                
			// The as cast yields null instead of throwing when T is not ApplicationRecord or one
			// of its base types.
			return record as T;
        }

        #endregion "Operation Methods"

        #region "Cache Data Interface"

        /// <summary>
        /// Cache entries are named by ApplicationKey, and CacheNameField below must keep naming
        /// that same property. StoreByName is the only store flag that returns true.
        /// </summary>
        public string Name => this.ApplicationKey;

        public Guid CacheGroupId1 => DataId;

        public bool StoreByName => true;

        public bool StoreByGroupId1 => false;

        public bool StoreByGroupId2 => false;

        public Guid CacheGroupId2 => Guid.Empty;

        public string GroupId1Field => "";

        public string GroupId2Field => "";

        public string CacheNameField => "ApplicationKey";

        #endregion "Cache Data Interface"
    }
}
