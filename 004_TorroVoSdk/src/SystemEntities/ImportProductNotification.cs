/*
 * Presents the progress of a product import as a service response built from an asynchronous
 * process notification.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    [DataContract]
    public class ImportProductNotification : BaseServiceResponse {

        public ImportProductNotification() { }

        /// <summary>
        /// A null Status becomes 0 and a null Finished becomes false. The status integer is cast to
        /// ProductImportStatus by its number, with no check that it names a defined member. The
        /// record counts and ModifiedOn are copied and stay nullable.
        /// </summary>
        public ImportProductNotification(AsyncProcessNotification notification) {
            this.Message = notification.Message;
            this.Status = (ProductImportStatus)(notification.Status ?? 0);
            this.Finished = notification.Finished ?? false;
            this.LogText = notification.LogText;
            this.TotalRecords = notification.TotalRecords;
            this.ProcessedRecords = notification.ProcessedRecords;
            this.ModifiedOn = notification.ModifiedOn;
        }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public int? TotalRecords { get; set; }

        [DataMember]
        public int? ProcessedRecords { get; set; }

        [DataMember]
        public ProductImportStatus Status { get; set; }

        [DataMember]
        public bool Finished { get; set; }

        [DataMember]
        public string LogText { get; set; }

        [DataMember]
        public DateTime? ModifiedOn { get; set; }
    }
}
