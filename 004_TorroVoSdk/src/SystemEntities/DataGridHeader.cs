namespace TorroVo.Sdk.SystemEntities
{
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Column header definition for a search or filter grid; each Name value is the JSON key the
    /// client reads.
    /// </summary>
    [DataContract]
    public class DataGridHeader
    {

        /// <summary>
        /// DataField type
        /// </summary>
        [DataMember(Name = "fieldType")]
        public int FieldType { get; set; }

        /// <summary>
        /// Is Searchable
        /// </summary>
        [DataMember(Name = "searchable")]
        public bool IsSearchable { get; set; }

        /// <summary>
        /// DataField name
        /// </summary>
        [DataMember(Name = "fieldName")]
        public string BusinessObjectFieldName { get; set; }

        /// <summary>
        /// DataField id
        /// </summary>
        [DataMember(Name = "fieldId")]
        public Guid? FieldId { get; set; }


        /// <summary>
        /// UI DataField name
        /// </summary>
        [DataMember(Name = "field")]
        public string FieldName { get; set; }

        /// <summary>
        /// Header Text
        /// </summary>
        [DataMember(Name = "text")]
        public string HeaderText { get; set; }

        /// <summary>
        /// Order in the details grid
        /// </summary>
        [DataMember(Name = "sortOrder")]
        public int SortOrder { get; set; }

        /// <summary>
        /// Default Sort Type
        /// </summary>
        [DataMember(Name = "sortClass")]
        public string SortClass { get; set; }

        /// <summary>
        /// Table alias
        /// </summary>
        [DataMember(Name = "tableAlias")]
        public string TableAlias { get; set; }

        /// <summary>
        /// DataColumn width (pixels)
        /// </summary>
        [DataMember]
        public int Width { get; set; }

        /// <summary>
        /// Image Size Type (x, y, +, -)
        /// </summary>
        [DataMember(Name = "imageSizeType")]
        public string ImageSizeType { get; set; }

        /// <summary>
        /// Target for MPI Profile Pic 
        /// </summary>
        [DataMember(Name = "target")]
        public Guid? TargetId { get; set; }

        /// <summary>
        /// Display Comparison Value
        /// </summary>
        [DataMember(Name = "useFieldId")]
        public bool? UseFieldId { get; set; }

        /// <summary>
        /// Comparison Value Object name
        /// </summary>
        [DataMember(Name = "lookup")]
        public string LookupBusinessObjectName { get; set; }
    }
}
