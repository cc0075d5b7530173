/*
 * Typed wrapper over a row of the userdataviewpersona table, linking a persona to a user data view
 * through two Guid fields. For each link there is an id property, a display-name property on the
 * same key, a previous-value property and a changed flag. All of them work through the base
 * BusinessData store.
 */
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class UserDataViewPersona : BusinessData
    {
        public const string DatabaseTableName = "userdataviewpersona";
        public const string DatabasePrimaryKeyName = "userdataviewpersonaid";

        /// <summary>
        /// Hides the base Fields class; its two strings match the literals used by the properties
        /// below.
        /// </summary>
        public new static class Fields
        {
            public static readonly string PersonaId = "personaid";
            public static readonly string UserDataViewId = "userdataviewid";
        }

        /// <summary>
        /// Returns a new array on each call, holding only the two link keys and the primary key,
        /// with no owner or audit columns.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "personaid",
			"userdataviewid",
                DatabasePrimaryKeyName
};
        }

        public UserDataViewPersona() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Fields

        [IgnoreDataMember()]
        public Guid? PersonaId
        {
            get { return GetGuidValue("personaid"); }
            set { this["personaid"] = value; }
        }
        [IgnoreDataMember()]
        public Guid? UserDataViewId
        {
            get { return GetGuidValue("userdataviewid"); }
            set { this["userdataviewid"] = value; }
        }

        #endregion

        #region Reference Fields

        /// <summary>
        /// Names are stored under the same key as the id they describe, through the base class's
        /// reference-name accessors.
        /// </summary>
        [IgnoreDataMember()]
        public string PersonaIdName
        {
            get { return GetReferenceFieldValueName("personaid"); }
            set { SetReferenceFieldValueName("personaid", value); }
        }
        [IgnoreDataMember()]
        public string UserDataViewIdName
        {
            get { return GetReferenceFieldValueName("userdataviewid"); }
            set { SetReferenceFieldValueName("userdataviewid", value); }
        }

        #endregion

        #region Previous Fields
        /// <summary>
        /// Read-only, using the same keys as PersonaId and UserDataViewId through the base class's
        /// previous-value getters.
        /// </summary>
        public Guid? PreviousPersonaId { get { return GetPreviousGuidValue("personaid"); } }
        public Guid? PreviousUserDataViewId { get { return GetPreviousGuidValue("userdataviewid"); } }

        #endregion

        #region Previous Reference Fields

        public string PreviousPersonaIdName { get { return GetPreviousReferenceFieldValueName("personaid"); } }
        public string PreviousUserDataViewIdName { get { return GetPreviousReferenceFieldValueName("userdataviewid"); } }

        #endregion

        #region Has Changed
        public bool PersonaIdHasChanged { get { return HasChanged("personaid"); } }
        public bool UserDataViewIdHasChanged { get { return HasChanged("userdataviewid"); } }
        #endregion

    }
}
