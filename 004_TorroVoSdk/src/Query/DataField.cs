using LorvoVia.Foundation.Enums;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.Query
{
    /// <summary>
    /// An output column: the source field, the table alias it comes from, and the header alias used
    /// in the export.
    /// </summary>
    [XmlRoot]
    [DataContract]
    public class DataField
    {
        private DataField()
        {

        }
        public DataField(string fieldName, string tableAlias, string fieldAlias, BusinessObjectFieldType type)
        {
            this.Name = fieldName;
            this.FieldAlias = fieldAlias;
            this.TableAlias = tableAlias;
            this.FieldType = type;
        }
        /// <summary>
        /// The field name doubles as the header alias, and the type defaults to String through the
        /// three-argument overload.
        /// </summary>
        public DataField(string fieldName, string tableAlias) : this(fieldName, tableAlias, fieldName)
        {
        }
        public DataField(string fieldName, string tableAlias, string fieldAlias) : this(fieldName, tableAlias, fieldAlias, BusinessObjectFieldType.String)
        {

        }
        /// <summary>
        /// Keeps the given type instead of the String default, using the field name as the alias.
        /// </summary>
        public DataField(string fieldName, string tableAlias, BusinessObjectFieldType type) :this(fieldName, tableAlias, fieldName, type)
        {
        }
        public DataField(string fieldName, string tableAlias, string fieldAlias, bool includeDisplayNameData) : this(fieldName, tableAlias, fieldAlias)
        {
            this.IncludeDisplayNameData = includeDisplayNameData;
        }
        public DataField(string fieldName, string tableAlias, string fieldAlias, BusinessObjectFieldType type, bool includeDisplayNameData) : this(fieldName, tableAlias, fieldAlias, type)
        {
            IncludeDisplayNameData = includeDisplayNameData;
        }

		/// <summary>
		/// Table alias the field belongs to.
		/// </summary>
		[XmlAttribute]
		[DataMember]
		public string TableAlias { get; set; }
		/// <summary>
		/// Name of the field (tied to the join to get it) that you want to export.
		/// </summary>
		[XmlAttribute]
		[DataMember]
		public string Name { get; set; }
		/// <summary>
		/// Field Alias which will be exported as column header 
		/// </summary>
		[XmlAttribute]
		[DataMember]
		public string FieldAlias { get; set; }
        /// <summary>
        /// Additional display name data
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IncludeDisplayNameData { get; set; }

		  /// <summary>
		  /// Gets/Sets the result format to use for the field. Only applicable for grouped queries.
		  /// </summary>
		  [XmlAttribute]
		  [DataMember]
		  public Enums.QueryGroupResultType ResultType { get; set; }

		  /// <summary>
		  /// Field Type defined in the definition
		  /// </summary>
		  [XmlIgnore]
		  internal BusinessObjectFieldType FieldType { get; set; }

		  /// <summary>
		  /// Indicates the record should be removed from the IBusinessObject.Values when generating the output based on client specified format.
		  /// </summary>
		  [XmlIgnore]
		  internal bool Remove { get; set; }

		  /// <summary>
		  /// Value is the default result type, so it is left out of the output, and a missing
		  /// attribute reads back as Value.
		  /// </summary>
		  public bool ShouldSerializeResultType()
		  {
				return ResultType != Enums.QueryGroupResultType.Value;
		  }
        /// <summary>
        /// Only a true flag is written, because false is the default when reading it back.
        /// </summary>
        public bool ShouldSerializeIncludeDisplayNameData()
        {
            return IncludeDisplayNameData;
        }
    }
}
