/*
 * Data contracts for audit history. AuditLine describes one recorded operation: its id, its date
 * and user as text, the operation type and name, the application and comments. Its Items list the
 * changed fields. Each AuditLineItem holds one field's current and previous values as strings, and
 * IsRichText marks rich-text content.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class AuditLineItem
    {
        [DataMember]
        public string Field { get; set; }

        [DataMember]
        public string Current { get; set; }

        [DataMember]
        public string Previous { get; set; }

        [DataMember]
        public bool IsRichText { get; set; }
    }

    [DataContract]
    public class AuditLine
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public AuditOperation OperationType { get; set; }

        [DataMember]
        public string OperationName { get; set; }

        [DataMember]
        public string ApplicationName { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public List<AuditLineItem> Items { get; set; }
    }
}
