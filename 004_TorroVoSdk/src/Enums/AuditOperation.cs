/*
 * Audit operation codes are numbered implicitly from Unknown 0 to ExecuteWorkflow 36, thirty-seven
 * members in all. Each is marked EnumMember, so the data contract serializer writes it by name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AuditOperation
    {
        /// <summary>
        /// Value 0, so an audit entry whose operation was never set reads as Unknown.
        /// </summary>
        [EnumMember]
        Unknown,
        [EnumMember]
        Create,
        [EnumMember]
        Update,
        [EnumMember]
        Delete,
        [EnumMember]
        View,
        [EnumMember]
        AuthenticationFailure,
        [EnumMember]
        Assign,
        [EnumMember]
        Share,
        [EnumMember]
        Unshare,
        [EnumMember]
        Merge,
        [EnumMember]
        Unmerge,
        [EnumMember]
        AddItem,
        [EnumMember]
        RemoveItem,
        [EnumMember]
        RestrictionAdded,
        [EnumMember]
        RestrictionRemoved,
        [EnumMember]
        PinRecord,
        [EnumMember]
        UnpinRecord,
        [EnumMember]
        RecordedInError,
        [EnumMember]
        UndoRecordedInError,
        [EnumMember]
        PrintRecord,
        [EnumMember]
        ViewDocument,
        [EnumMember]
        ViewFile,
        /// <summary>
        /// Error is 22 and Information 23; inserting a member anywhere above shifts these and every
        /// later value.
        /// </summary>
        [EnumMember]
        Error,
        [EnumMember]
        Information,
        [EnumMember]
        UploadFile,
        [EnumMember]
        DeleteFile,
        [EnumMember]
        ViewRelated,
        [EnumMember]
        MailMerge,
        [EnumMember]
        APIAccess,
        [EnumMember]
        PersonSearch,
        [EnumMember]
        ChangePassword,
        [EnumMember]
        ForgottenPassword,
        [EnumMember]
        ResetPassword,
        [EnumMember]
        Login,
        [EnumMember]
        Activate,
        [EnumMember]
        Deactivate,
        /// <summary>
        /// Last member, value 36; appending after it leaves existing numbers unchanged.
        /// </summary>
        [EnumMember]
        ExecuteWorkflow
    }
}
