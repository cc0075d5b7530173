/*
 * To-recipient record with the same shape as EmailCc but stored in the emailto table: an email id
 * plus a regarding multi-lookup. The lookup's id is a plain column, while its name and table name
 * go through BusinessData's multi-lookup helpers. ValidateEmailRecipient checks the regarding id,
 * then its name, then its table name, and throws through ParameterHandler on the first that fails.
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
    public class EmailTo : BusinessData
    {
        // Constructor and Constants
        public EmailTo() :
            base(EmailTo.DatabaseTableName, EmailTo.DatabasePrimaryKeyName) { }

        public const string DatabaseTableName = "emailto";
        public const string DatabasePrimaryKeyName = "emailtoid";
        /// <summary>
        /// The primary field is left empty, as in EmailCc.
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
        /// EmailId is not among the checks, so a recipient with no parent email set still passes.
        /// </summary>
        public void ValidateEmailRecipient()
        {
            ParameterHandler.ThrowIfGuidEmpty(this.RegardingId, "Regarding Id", "EmailTo.Validate");

            ParameterHandler.ThrowIfEmpty(this.RegardingIdName, "Regarding Id Name", "EmailTo.Validate");

            ParameterHandler.ThrowIfEmpty(this.RegardingIdTableName, "Regarding Id TableName", "EmailTo.Validate");

        }
    }
}
