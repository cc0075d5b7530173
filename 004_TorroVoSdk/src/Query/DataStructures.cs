/*
 * Holds small value types for query building. FieldInfoDictionary looks up field metadata by name
 * and falls back to String for unknown names. GroupBy and OrderBy describe grouping and sorting
 * columns for both serializers. OrderBy also renders its column reference with the quoting of the
 * target database.
 */
using System;
using TorroVo.Sdk.Database;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.Query
{
    public class FieldInfoDictionary : NameValueDictionary<FieldInfo>
    {
        /// <summary>
        /// A name that is not found is typed as String rather than throwing.
        /// </summary>
        public BusinessObjectFieldType GetFieldType(string fieldName)
        {
            return TryGetValue(fieldName, out FieldInfo fieldInfo) ?
                fieldInfo.FieldType :
                BusinessObjectFieldType.String;
        }
    }

    [XmlRoot]
    [DataContract]
    public class GroupBy
    {
        private GroupBy(){}

        public GroupBy(string fieldName, string fieldAlias, string tableAlias, GroupByFieldFormat fieldFormat = GroupByFieldFormat.Unknown)
        {
            FieldName = fieldName;
            FieldAlias = fieldAlias;
            TableAlias = tableAlias;
            FieldFormat = fieldFormat;
        }

        [XmlAttribute]
        [DataMember]
        public string FieldName { get; set; }

        [XmlAttribute]
        [DataMember]
        public string FieldAlias { get; set; }
        
        [XmlAttribute]
        [DataMember]
        public string TableAlias { get; set; }
        
        /// <summary>
        /// Both properties are excluded from both serializers, so they return to their defaults
        /// after a round trip and must be set again.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public BusinessObjectFieldType FieldType { get; set; }
        
        [IgnoreDataMember]
        [XmlIgnore]
        public GroupByFieldFormat FieldFormat { get; set; }
    }

    [XmlRoot]
    [DataContract]
    public class OrderBy
    {
        /// <summary>
        /// This SQL override is set only by the constructor and is not a data member, so a
        /// deserialized instance holds the default here instead of the constructor value.
        /// </summary>
        readonly string _SqlFieldName;

        private OrderBy()
        {
        }

        /// <summary>
        /// Passes "" as the alias, so GetSqlFieldName builds the quoted column reference itself.
        /// </summary>
        public OrderBy(string fieldName, SortOrder sortOrder, string tableAlias) :
            this(fieldName, sortOrder, tableAlias, "")
        {
        }

        public OrderBy(string fieldName, SortOrder sortOrder, string tableAlias, string fieldAlias)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
            TableAlias = tableAlias;
            // FieldAlias receives fieldName, while the fieldAlias argument is kept only as the SQL
            // override.
            FieldAlias = fieldName;
            _SqlFieldName = fieldAlias;
        }

        /// <summary>
        /// Name of the sorting field's table.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableAlias { get; set; }

        /// <summary>
        /// Name of the sorting field.
        /// If DataOrder is used within DataQuery, the FieldName must match one of the 
        /// Field.Alias from DataQuery.Fields
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string FieldName { get; set; }

        /// <summary>
        /// Name of the sorting field's alias.
        /// If DataOrder is used within DataQuery, the FieldName must match one of the 
        /// Field.Alias from DataQuery.Fields
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string FieldAlias { get; set; }       

        /// <summary>
        /// Sorting order
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public SortOrder SortOrder { get; set; }

        /// <summary>
        /// With no override, TableAlias "a" and FieldName "Name" give `a`.`Name` for AuroraMySql
        /// and [a].[Name] for any other database. An override such as "COUNT(*)" is returned as it
        /// stands.
        /// </summary>
        internal string GetSqlFieldName(DatabaseType databaseType)
        {
            if (databaseType == DatabaseType.AuroraMySql)
            {
                return !_SqlFieldName.IsEmpty()
                    ? _SqlFieldName
                    : $"`{TableAlias}`.`{FieldName}`";
            }
            
            return !_SqlFieldName.IsEmpty()
                ? _SqlFieldName
                : $"[{TableAlias}].[{FieldName}]";
        }

        /// <summary>
        /// Any value other than Ascending maps to "Desc".
        /// </summary>
        [XmlIgnore]
        internal string SortOrderName => SortOrder == SortOrder.Ascending ? "Asc" : "Desc";
    }

    /// <summary>
    /// Carries no serialization attributes; it only carries metadata for the lookups in
    /// FieldInfoDictionary.
    /// </summary>
    public class FieldInfo
    {
        public string TableName { get; set; }
        public string TableAlias { get; set; }
        public string FieldName { get; set; }
        public string FieldAlias { get; set; }
        public BusinessObjectFieldType FieldType { get; set; }
    }
}
