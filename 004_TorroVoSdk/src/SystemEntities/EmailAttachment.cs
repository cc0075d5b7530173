/*
 * Email attachment record holding the parent email id, the file bytes, a file name and an owner,
 * stored as named columns through BusinessData. The FileName setter writes the filename column and
 * also sets the reference name of fileid, so assigning through this property keeps the two
 * matched. ValidateAttachment requires file content and a non-empty name.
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
    public class EmailAttachment : BusinessData
    {
        // Constructor and Constants
        public EmailAttachment() :
            base(EmailAttachment.DatabaseTableName, EmailAttachment.DatabasePrimaryKeyName) { }

        public const string DatabaseTableName = "emailattachment";
        public const string DatabasePrimaryKeyName = "emailattachmentid";
        /// <summary>
        /// filename is both the primary field and the column FileName reads, while the bytes are
        /// stored under fileid.
        /// </summary>
        public const string PrimaryFieldName = "filename";
        // Field: emailid
        [IgnoreDataMember]
        public Guid? EmailId
        { get { return GetFieldValue<Guid?>("emailid"); } set { this["emailid"] = value; } }

        // Field: fileid
        [IgnoreDataMember]
        public byte[] File
        { get { return GetFieldValue<byte[]>("fileid"); } set { this["fileid"] = value; } }

        // Reference: fileidName
        [IgnoreDataMember]
        public String FileName
        { get { return GetFieldValue<String>("filename"); } set { this["filename"] = value; SetReferenceFieldValueName("fileid", value); } }

        // Field: ownerid
        [IgnoreDataMember]
        public Guid? OwnerId
        { get { return GetFieldValue<Guid?>("ownerid"); } set { this["ownerid"] = value; } }

        public void ValidateAttachment()
        {
            // The file check runs first, so an attachment missing both the file and the name
            // reports only the file.
            ParameterHandler.ThrowIfNull(this.File, "File", "EmailAttachment.Validate");

            ParameterHandler.ThrowIfEmpty(this.FileName, "File Name", "EmailAttachment.Validate");
        }
    }
}
