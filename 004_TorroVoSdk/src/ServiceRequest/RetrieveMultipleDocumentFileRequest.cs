/*
 * Asks for the files in several named file fields of one business object record, whose id may be
 * null.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.ServiceRequest {
    public class RetrieveMultipleDocumentFileRequest {
        public Guid? RecordId { get; set; }
        public string BusinessObjectName { get; set; }
        public IEnumerable<string> FileFieldNames { get; set; }
    }
}
