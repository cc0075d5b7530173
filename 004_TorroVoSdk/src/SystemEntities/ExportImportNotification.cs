/*
 * Converts an AsyncProcessNotification into a data-contract response for an export or import run.
 * The conversion constructor flattens nullable fields into plain defaults. The parameterless
 * constructor leaves every member unset. Only members marked DataMember are serialized.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ExportImportNotification : BaseServiceResponse
    {
        public ExportImportNotification()
        {
        }

        /// <summary>
        /// The notification must not be null; a null argument throws on the first member access. A
        /// null Status becomes enum value 0, a null Finished becomes false, and a null ModifiedOn
        /// becomes default(DateTime). TotalRecords, ProcessedRecords and FileId stay nullable, so
        /// null passes through unchanged.
        /// </summary>
        public ExportImportNotification(AsyncProcessNotification notification)
        {
            Message = notification.Message;
            Status = (ExportImportProcessStatus)notification.Status.GetValueOrDefault();
            Finished = notification.Finished.GetValueOrDefault();
            LogText = notification.LogText;
            TotalRecords = notification.TotalRecords;
            ProcessedRecords = notification.ProcessedRecords;
            FileId = notification.FileId;
            ModifiedOn = notification.ModifiedOn.GetValueOrDefault();
        }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public int? TotalRecords { get; set; }

        [DataMember]
        public int? ProcessedRecords { get; set; }

        [DataMember]
        public Guid? FileId { get; set; }

        [DataMember]
        public ExportImportProcessStatus Status { get; set; }

        [DataMember]
        public bool Finished { get; set; }

        [DataMember]
        public string LogText { get; set; }

        [DataMember]
        public DateTime ModifiedOn { get; set; }
    }
}
