using System;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Audit columns every stored record carries; the property names are also the column names.
    /// </summary>
    public class DataEntity
    {
        /// <summary>
        /// User who created the record.
        /// </summary>
        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// When the record was created (UTC).
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// User who last modified the record.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// When the record was last modified (UTC).
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
    }
}
