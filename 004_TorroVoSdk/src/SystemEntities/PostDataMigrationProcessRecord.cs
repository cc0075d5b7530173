using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Process record - compared to original type this one is not inherited from DataRecordType
    /// </summary>
    [DataContract]
    public class PostDataMigrationProcessRecord
    {
        /// <summary>
        /// Initialise
        /// </summary>
        public PostDataMigrationProcessRecord(){}
        /// <summary>
        /// Initialise
        /// </summary>
        /// <param name="source"></param>
        public PostDataMigrationProcessRecord(PostDataMigrationProcess source)
        {
            // A null source Id becomes Guid.Empty. A null source throws a NullReferenceException
            // here.
            this.Id = source.Id.GetValueOrDefault();
            this.Description = source.Description;
            this.ExecutionLog = source.ExecutionLog;
            // Nullable flags are copied as they stand, so null stays distinct from false.
            this.Inactive = source.Inactive;
            this.IsExecuting = source.IsExecuting;
            this.Name = source.Name;
            // Copies a summary of the process fields, with Id made non-nullable for the data
            // contract.
            this.ProcessOrder = source.ProcessOrder;
        }

        #region DataContract Properties
        /// <summary>Process Id
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>Description
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String Description { get; set; }

        /// <summary>Execution Log
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 1048576)</remarks>
        [DataMember]
        public String ExecutionLog { get; set; }

        /// <summary>Inactive
        /// </summary>
        [DataMember]
        public Boolean? Inactive { get; set; }

        /// <summary>Is Executing?
        /// </summary>
        [DataMember]
        public Boolean? IsExecuting { get; set; }

        /// <summary>Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 100)</remarks>
        [DataMember]
        public String Name { get; set; }

        /// <summary>Process Order
        /// </summary>
        [DataMember]
        public Int32? ProcessOrder { get; set; }
        #endregion
    }
}
