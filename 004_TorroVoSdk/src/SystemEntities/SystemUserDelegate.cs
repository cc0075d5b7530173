/*
 * Exposes a systemuserdelegate row as a BusinessData record that references two users, one by
 * systemuserid and one by delegatesystemuserid, along with a title and an inactive flag. The
 * constructor binds the base to the table and key constants. Each property reads or writes the
 * base field store by column key, and the Previous and HasChanged members query the base's
 * tracking for the same keys. GetFieldNames and Fields list those keys as strings.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// DataContract with IgnoreDataMember on each typed property, so data-contract output comes
    /// from the base type rather than these views.
    /// </summary>
    [DataContract()]
    public class SystemUserDelegate : BusinessData
    {
        public SystemUserDelegate() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region " Constants "

        public const string DatabaseTableName = "systemuserdelegate";

        public const string DatabasePrimaryKeyName = "systemuserdelegateid";

        /// <summary>
        /// Declares title as the primary field; nothing in this class reads it.
        /// </summary>
        public const string PrimaryFieldName = "title";

        #endregion
        #region " Static Methods "

        /// <summary>
        /// Returns a fresh array of all five keys, primary key included, in alphabetical order.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "delegatesystemuserid",
                "inactive",
                "systemuserdelegateid",
                "systemuserid",
                "title"};
        }

        #endregion
        #region " Properties "

        /// <summary>
        /// Both user references are nullable Guids read through GetGuidValue. DelegateSystemUserId
        /// and SystemUserId must keep distinct keys, since swapping the keys would swap the two
        /// users.
        /// </summary>
        [IgnoreDataMember()]
        public System.Nullable<System.Guid> DelegateSystemUserId
        {
            get
            {
                return this.GetGuidValue("delegatesystemuserid");
            }
            set
            {
                this["delegatesystemuserid"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return this.GetFieldValue<System.Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }

        [IgnoreDataMember()]
        public System.Nullable<System.Guid> SystemUserId
        {
            get
            {
                return this.GetGuidValue("systemuserid");
            }
            set
            {
                this["systemuserid"] = value;
            }
        }

        [IgnoreDataMember()]
        public string Title
        {
            get
            {
                return this.GetFieldValue<string>("title");
            }
            set
            {
                this["title"] = value;
            }
        }

        /// <summary>
        /// Name companions use the id column's key with the reference-name helpers, so each display
        /// name is stored against the Guid column it describes.
        /// </summary>
        [IgnoreDataMember()]
        public string DelegateSystemUserIdName
        {
            get { return this.GetReferenceFieldValueName("delegatesystemuserid"); }
            set
            {
                this.SetReferenceFieldValueName("delegatesystemuserid", value);
            }
        }

        [IgnoreDataMember()]
        public string SystemUserIdName
        {
            get { return this.GetReferenceFieldValueName("systemuserid"); }
            set
            {
                this.SetReferenceFieldValueName("systemuserid", value);
            }
        }

        /// <summary>
        /// Read-only prior values, taken from the base with the same keys and readers as the
        /// current getters.
        /// </summary>
        public System.Nullable<System.Guid> PreviousDelegateSystemUserId
        {
            get { return this.GetPreviousGuidValue("delegatesystemuserid"); }
        }

        public string PreviousDelegateSystemUserIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("delegatesystemuserid"); }
        }

        public System.Nullable<bool> PreviousInactive
        {
            get { return this.GetPreviousFieldValue<System.Nullable<bool>>("inactive"); }
        }

        public System.Nullable<System.Guid> PreviousSystemUserId
        {
            get { return this.GetPreviousGuidValue("systemuserid"); }
        }

        public string PreviousSystemUserIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("systemuserid"); }
        }

        public string PreviousTitle
        {
            get { return this.GetPreviousFieldValue<string>("title"); }
        }

        /// <summary>
        /// One change flag per column; a Name companion has no flag of its own because it shares
        /// its id's key.
        /// </summary>
        public bool DelegateSystemUserIdHasChanged
        {
            get { return this.HasChanged("delegatesystemuserid"); }
        }

        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }

        public bool SystemUserIdHasChanged
        {
            get { return this.HasChanged("systemuserid"); }
        }

        public bool TitleHasChanged
        {
            get { return this.HasChanged("title"); }
        }

        #endregion
        #region " Fields "

        /// <summary>
        /// Four keys, one per typed column; the primary key is reached through
        /// DatabasePrimaryKeyName instead.
        /// </summary>
        public static class Fields
        {

            public const string DelegateSystemUserId = "delegatesystemuserid";

            public const string Inactive = "inactive";

            public const string SystemUserId = "systemuserid";

            public const string Title = "title";
        }

        #endregion
    }
}
