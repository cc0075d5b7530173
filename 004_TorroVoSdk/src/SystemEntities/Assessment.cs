/*
 * Carries an assessment's identifiers, owner, status, title, start date and security flag as a
 * data contract. Every public property is a DataMember, but Category is internal and unmarked, so
 * DataContractSerializer leaves it out.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class Assessment
    {
        [DataMember]
        public Guid? AssessmentId { get; set; }

        [DataMember]
        public Guid? DocumentId { get; set; }

        [DataMember]
        public Guid? ParentId { get; set; }

        [DataMember]
        public Guid? MasterId { get; set; }

        [DataMember]
        public string AssessmentTypeName { get; set; }

        [DataMember]
        public Guid? AssessmentOwnerId { get; set; }

        [DataMember]
        public Guid? OwningBusinessUnit { get; set; }

        [DataMember]
        public AssessmentStatus Status { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public bool? SDEExecuted { get; set; }

        [DataMember]
        public bool IsAssessmentSecured { get; set; }

        /// <summary>
        /// Not a DataMember, so it is never written with the contract and keeps its default value
        /// after deserialization.
        /// </summary>
        internal DocumentCategory Category { get; set; }
    }
}
