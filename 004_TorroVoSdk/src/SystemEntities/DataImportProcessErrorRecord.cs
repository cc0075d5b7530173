/*
 * A flat copy of one data import error. It is built either empty or from a DataImportProcessError,
 * whose six values it copies one for one.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class DataImportProcessErrorRecord
    {
        public DataImportProcessErrorRecord() { }

        public DataImportProcessErrorRecord(DataImportProcessError source)
        {
            // A missing source Id becomes Guid.Empty, because Id here is not nullable. The other
            // values are copied as they are, and a null source throws before anything is set.
            Id = source.Id.GetValueOrDefault();
            ErrorTypeId = source.ErrorTypeId;
            Field = source.Field;
            Inactive = source.Inactive;
            Message = source.Message;
            RowId = source.RowId;
        }

        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public int? ErrorTypeId { get; set; }
        [DataMember]
        public string Field { get; set; }
        [DataMember]
        public bool? Inactive { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public int? RowId { get; set; }
    }

}
