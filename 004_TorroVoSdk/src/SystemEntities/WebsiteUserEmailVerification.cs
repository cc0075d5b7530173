/*
 * Maps the websiteuseremailverification table onto a typed record with Link, Inactive and a
 * WebsiteUserId reference with its display name. Each is read or written by column key through the
 * BusinessData helpers and the indexer.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WebsiteUserEmailVerification : BusinessData
    {
        public const string DatabaseTableName = "websiteuseremailverification";
        /// <summary>
        /// There is no PrimaryFieldName constant here, so every property names its column with a
        /// literal.
        /// </summary>
        public const string DatabasePrimaryKeyName = "websiteuseremailverificationid";

        /// <summary>
        /// Builds a new array on every call. createdby, createdon, modifiedby, modifiedon and
        /// validforexport are listed even though they have no typed property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "createdby",
                "createdon",
                "inactive",
                "link",
                "modifiedby",
                "modifiedon",
                "validforexport",
                DatabasePrimaryKeyName,
                "websiteuserid"
            };
        }

        #region Properties

        public WebsiteUserEmailVerification() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public string Link
        {
            get { return GetFieldValue<string>("link"); }
            set { this["link"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteUserId
        {
            get { return GetGuidValue("websiteuserid"); }
            set { this["websiteuserid"] = value; }
        }

        /// <summary>
        /// Display name kept for the websiteuserid reference, on the same key as WebsiteUserId.
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteUserIdName
        {
            get { return GetReferenceFieldValueName("websiteuserid"); }
            set { SetReferenceFieldValueName("websiteuserid", value); }
        }

        #endregion Properties

        #region Fields

        public static class Fields
        {
            public static readonly string Inactive = "inactive";

            public static readonly string Link = "link";

            public static readonly string WebsiteUserId = "websiteuserid";
        }

        #endregion Fields
    }
}
