/*
 * Serializable view of a data import process that converts to and from the DataImportProcess
 * business object. The copying constructor takes only the id and the progress values: current
 * process, failed, ignored, to-process and successful counts, and status. ToBusinessData sends
 * back the setup values instead: map, file name and flag, title, action, encoding, workflow,
 * inactive and partial load, along with id and status. So a round trip through both keeps only Id
 * and ProcessStatusId, and every other field must be set directly.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System.Runtime.Serialization;
    using System;

    [DataContract]
    public class DataImportProcessRecord
    {
        public DataImportProcessRecord() {}

        /// <summary>
        /// A null source throws at the first member access.
        /// </summary>
        public DataImportProcessRecord(DataImportProcess source)
        {
            // Id is not nullable, so a source with no id yields Guid.Empty here.
            this.Id = source.Id.GetValueOrDefault();
            this.CurrentExecutingProcess = source.CurrentExecutingProcess;
            this.FailedItems = source.FailedItems;
            this.IgnoredItems = source.IgnoredItems;
            this.ItemsToProcess = source.ItemsToProcess;
            this.ProcessStatusId = source.ProcessStatusId;
            this.SuccessfulItems = source.SuccessfulItems;
        }

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string CurrentExecutingProcess { get; set; }

        [DataMember]
        public int? FailedItems { get; set; }

        [DataMember]
        public int? IgnoredItems { get; set; }

        [DataMember]
        public int? ItemsToProcess { get; set; }

        [DataMember]
        public int? ProcessStatusId { get; set; }

        [DataMember]
        public int? SuccessfulItems { get; set; }

        [DataMember]
        public int? ImportActionId { get; set; }

        [DataMember]
        public int? FileEncodingId { get; set; }

        [DataMember]
        public Guid? DataMigrationMapId { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public bool? FileProvided { get; set; }

        [DataMember]
        public bool? ExecuteWorkflow { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public bool? AllowPartialLoad { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// CurrentExecutingProcess and the item counters are not set on the new object.
        /// </summary>
        public DataImportProcess ToBusinessData()
        {
            return new DataImportProcess()
            {
                Id = this.Id,
                DataMigrationMapId = this.DataMigrationMapId,
                FileName = this.FileName,
                FileProvided = this.FileProvided,
                ProcessStatusId = this.ProcessStatusId,
                Title = this.Title,
                ImportActionId = this.ImportActionId,
                ExecuteWorkflow = this.ExecuteWorkflow,
                Inactive = this.Inactive,
                FileEncodingId = this.FileEncodingId,
                AllowPartialLoad = this.AllowPartialLoad,
            };
        }
    }

}
