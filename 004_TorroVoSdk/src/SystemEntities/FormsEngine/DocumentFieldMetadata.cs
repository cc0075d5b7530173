/*
 * Ties a question to an optional document field and business object, with a list of field names
 * and a per-field access map that starts null.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities.FormsEngine {
    public class DocumentFieldMetadata {
        public Guid QuestionId { get; set; }

        public Guid? DocumentFieldId { get; set; }

        public string[] Fields { get; set; }
        public Guid? BusinessObjectId { get; set; }

        public NameValueDictionary<FieldAccess> FieldAccessDictionary { get; set; } = null;
    }
}
