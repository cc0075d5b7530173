/*
 * Carbon-copy recipient record that links an email, by emailid, to one regarding target held as a
 * multi-lookup. The id lives in the regardingid column, while its display name and table name go
 * through BusinessData's multi-lookup helpers keyed by that same column. ValidateEmailRecipient
 * requires all three regarding values and throws through ParameterHandler on the first one that
 * fails.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using LorvoVia.Foundation.Exceptions;
    using System;
    using System.Runtime.Serialization;
    using Enums;
    using Query;
    using LorvoVia.Foundation.Enums;
    using Interface;

    [DataContract]
    public class EmailCc : BusinessData
    {
        // Constructor and Constants
        public EmailCc() :
            base(EmailCc.DatabaseTableName, EmailCc.DatabasePrimaryKeyName) { }

        public const string DatabaseTableName = "emailcc";
        public const string DatabasePrimaryKeyName = "emailccid";
        /// <summary>
        /// No primary field is named, unlike Email, where it is subject.
        /// </summary>
        public const string PrimaryFieldName = "";
        // Field: emailid
        [IgnoreDataMember]
        public Guid? EmailId
        { get { return GetFieldValue<Guid?>("emailid"); } set { this["emailid"] = value; } }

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

        /// <summary>
        /// Errors carry the label EmailTo.Validate, the same label EmailTo uses, so a message alone
        /// does not show which recipient type failed. EmailId is not checked.
        /// </summary>
        public void ValidateEmailRecipient()
        {
            ParameterHandler.ThrowIfGuidEmpty(this.RegardingId, "Regarding Id", "EmailTo.Validate");

            ParameterHandler.ThrowIfEmpty(this.RegardingIdName, "Regarding Id Name", "EmailTo.Validate");

            ParameterHandler.ThrowIfEmpty(this.RegardingIdTableName, "Regarding Id TableName", "EmailTo.Validate");

        }
    }
}
