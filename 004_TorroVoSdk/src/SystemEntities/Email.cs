/*
 * Email business record whose properties are typed views over named columns of the email table,
 * read with GetFieldValue and written through the BusinessData indexer. The regarding link is a
 * multi-lookup. RegardingId is an ordinary column, but RegardingIdName and RegardingIdTableName
 * read and write through the base class's multi-lookup display and object-name helpers keyed by
 * regardingid. EmailFromLookupIdName and EmailFromLookupIdTableName, by contrast, are plain
 * columns. ValidateEmail checks the required values and throws through ParameterHandler on the
 * first that fails.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using LorvoVia.Foundation.Exceptions;
    using System;
    using System.Runtime.Serialization;
    using Enums;
    using System.Linq;
    using Query;
    using LorvoVia.Foundation.Enums;
    using Interface;

    /// <summary>
    /// Every typed property carries IgnoreDataMember, so serializing an Email goes through whatever
    /// the BusinessData base contract carries, not through these accessors.
    /// </summary>
    [DataContract]
    public class Email : BusinessData
    {
        // Constructor and Constants
        public Email() :
            base(Email.DatabaseTableName, Email.DatabasePrimaryKeyName) { }

        /// <summary>
        /// Table and key names handed to the base constructor above; the property column names
        /// below are plain strings and must stay lowercase to match.
        /// </summary>
        public const string DatabaseTableName = "email";
        public const string DatabasePrimaryKeyName = "emailid";
        /// <summary>
        /// subject is named the primary field, and ValidateEmail also requires it to be non-empty.
        /// </summary>
        public const string PrimaryFieldName = "subject";
        // Field: activitycategoryid
        [IgnoreDataMember]
        public Guid? ActivityCategoryId
        { get { return GetFieldValue<Guid?>("activitycategoryid"); } set { this["activitycategoryid"] = value; } }

        // Field: activityoutcomeid
        [IgnoreDataMember]
        public Guid? ActivityOutcomeId
        { get { return GetFieldValue<Guid?>("activityoutcomeid"); } set { this["activityoutcomeid"] = value; } }

        // Field: activitypriorityid
        [IgnoreDataMember]
        public Guid? ActivityPriorityId
        { get { return GetFieldValue<Guid?>("activitypriorityid"); } set { this["activitypriorityid"] = value; } }

        // Field: activityreasonid
        [IgnoreDataMember]
        public Guid? ActivityReasonId
        { get { return GetFieldValue<Guid?>("activityreasonid"); } set { this["activityreasonid"] = value; } }

        // Field: activitysubcategoryid
        [IgnoreDataMember]
        public Guid? ActivitySubCategoryId
        { get { return GetFieldValue<Guid?>("activitysubcategoryid"); } set { this["activitysubcategoryid"] = value; } }

        // Field: duedate
        [IgnoreDataMember]
        public DateTime? DueDate
        { get { return GetFieldValue<DateTime?>("duedate"); } set { this["duedate"] = value; } }

        // Field: emailfromlookupid
        [IgnoreDataMember]
        public Guid? EmailFromLookupId
        { get { return GetFieldValue<Guid?>("emailfromlookupid"); } set { this["emailfromlookupid"] = value; } }

        // Field: emailfromlookupidtablename
        [IgnoreDataMember]
        public String EmailFromLookupIdTableName
        { get { return GetFieldValue<String>("emailfromlookupidtablename"); } set { this["emailfromlookupidtablename"] = value; } }

        // Field: emailfromlookupidName
        [IgnoreDataMember]
        public String EmailFromLookupIdName
        { get { return GetFieldValue<String>("emailfromlookupidname"); } set { this["emailfromlookupidname"] = value; } }

        // Field: informationbythirdparty
        [IgnoreDataMember]
        public Boolean? InformationByThirdParty
        { get { return GetFieldValue<Boolean?>("informationbythirdparty"); } set { this["informationbythirdparty"] = value; } }

        // Field: issignificantevent
        [IgnoreDataMember]
        public Boolean? IsSignificantEvent
        { get { return GetFieldValue<Boolean?>("issignificantevent"); } set { this["issignificantevent"] = value; } }

        // Field: notes
        [IgnoreDataMember]
        public String Notes
        { get { return GetFieldValue<String>("notes"); } set { this["notes"] = value; } }

        // Field: ownerid
        [IgnoreDataMember]
        public Guid? OwnerId
        { get { return GetFieldValue<Guid?>("ownerid"); } set { this["ownerid"] = value; } }

        // Field: protectivemarkingschemeid
        [IgnoreDataMember]
        public Guid? ProtectiveMarkingSchemeId
        { get { return GetFieldValue<Guid?>("protectivemarkingschemeid"); } set { this["protectivemarkingschemeid"] = value; } }

        // Field: regardingid
        [IgnoreDataMember]
        public Guid? RegardingId
        { get { return GetFieldValue<Guid?>("regardingid"); } set { this["regardingid"] = value; } }

        // Field: regardingidName
        [IgnoreDataMember]
        public String RegardingIdName
        { get { return GetMultilookupDisplayValue("regardingid"); } set { SetMultilookupDisplayValue("regardingid", value); } }

        // Field: regardingidtablename
        [IgnoreDataMember]
        public String RegardingIdTableName
        { get { return GetMultilookupBusinessObjectName("regardingid"); } set { SetMultilookupBusinessObjectName("regardingid", value); } }

        // Field: responsibleuserid
        [IgnoreDataMember]
        public Guid? ResponsibleUserId
        { get { return GetFieldValue<Guid?>("responsibleuserid"); } set { this["responsibleuserid"] = value; } }

        // Field: significanteventcategoryid
        [IgnoreDataMember]
        public Guid? SignificantEventCategoryId
        { get { return GetFieldValue<Guid?>("significanteventcategoryid"); } set { this["significanteventcategoryid"] = value; } }

        // Field: significanteventdate
        [IgnoreDataMember]
        public DateTime? SignificantEventDate
        { get { return GetFieldValue<DateTime?>("significanteventdate"); } set { this["significanteventdate"] = value; } }

        // Field: significanteventsubcategoryid
        [IgnoreDataMember]
        public Guid? SignificantEventSubCategoryId
        { get { return GetFieldValue<Guid?>("significanteventsubcategoryid"); } set { this["significanteventsubcategoryid"] = value; } }

        // Field: statusid
        [IgnoreDataMember]
        public int? StatusId
        { get { return GetFieldValue<int?>("statusid"); } set { this["statusid"] = value; } }

        // Field: subject
        [IgnoreDataMember]
        public String Subject
        { get { return GetFieldValue<String>("subject"); } set { this["subject"] = value; } }

        // Field: usebillingemailaddress
        [IgnoreDataMember]
        public Boolean? UseBillingEmailAddress
        { get { return GetFieldValue<Boolean?>("usebillingemailaddress"); } set { this["usebillingemailaddress"] = value; } }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so the exception names
        /// only the earliest bad value. Each check passes Email.Validate as the context label.
        /// </summary>
        public void ValidateEmail()
        {
            // OwnerId, RegardingId and EmailFromLookupId each go through ThrowIfGuidEmpty, the
            // Guid check.
            ParameterHandler.ThrowIfGuidEmpty(this.OwnerId, "Owner Id", "Email.Validate");

            ParameterHandler.ThrowIfGuidEmpty(this.RegardingId, "Regarding Id", "Email.Validate");

            ParameterHandler.ThrowIfGuidEmpty(this.EmailFromLookupId, "Email From Lookup Id", "Email.Validate");

            // StatusId must be positive: for example 1 passes, while 0 or -1 throws.
            ParameterHandler.ThrowIfNotPositive(this.StatusId, "Status Id", "Email.Validate");

            // Subject uses ThrowIfEmpty, the string check, unlike the Guid checks above.
            ParameterHandler.ThrowIfEmpty(this.Subject, "Subject", "Email.Validate");

            // These two values read through the multi-lookup helpers rather than plain columns, so
            // they pass only when those helpers return non-empty text for regardingid.
            ParameterHandler.ThrowIfEmpty(this.RegardingIdName, "Regarding Id Name", "Email.Validate");

            // The same three regarding checks appear in EmailTo and EmailCc, so a change to the
            // regarding rules may need making in all three.
            ParameterHandler.ThrowIfEmpty(this.RegardingIdTableName, "Regarding Id TableName", "Email.Validate");

        }
    }
}
