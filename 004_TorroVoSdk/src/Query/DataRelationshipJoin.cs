/*
 * Holds one join condition, which is either field-to-field or field-to-constant. A Field condition
 * compares TableAlias.TableFieldName with RightTableFieldName. A Value condition compares that
 * field with a constant. The constant is kept in one of several typed properties chosen by DbType,
 * so that it can be written as an XML attribute or data member. The internal Value property
 * converts between an object and these typed slots. The ShouldSerialize methods write only the
 * slot that DbType selects, and Validate checks the parts that each kind of condition needs.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.Query
{
    [DataContract]
    public class DataRelationshipJoin
    {
        public DataRelationshipJoin()
        {
        }

        /// <summary>
        /// DbType keeps its default here. SqlDbType's zero value is BigInt, which
        /// ShouldSerializeDbType treats as "no constant".
        /// </summary>
        public DataRelationshipJoin(string tableAlias, string tableFieldName, string rightTableFieldName)
        {
            TableFieldName = tableFieldName;
            TableAlias = tableAlias;
            RightTableFieldName = rightTableFieldName;
            ValueType = RelationshipJoinValueType.Field;
        }

        /// <summary>
        /// Setting Value goes through the private setter, which picks the typed slot and sets
        /// DbType.
        /// </summary>
        public DataRelationshipJoin(string tableAlias, string tableFieldName,
            RelationshipJoinValueType valueType, object value)
        {
            TableFieldName = tableFieldName;
            TableAlias = tableAlias;
            ValueType = valueType;
            Value = value;
        }

        /// <summary>
        /// Name of related table's alias
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableAlias { get; set; }

        /// <summary>
        /// Name of related table's field name
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableFieldName { get; set; }

        /// <summary>
        /// Name of related table's field name
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string RightTableFieldName { get; set; }

        /// <summary>
        /// Set the field value type
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public RelationshipJoinValueType ValueType { get; set; }

        /// <summary>
        /// This selects which typed property holds the constant. BigInt, the default, marks that no
        /// constant is set.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public SqlDbType DbType { get; set; }

        [XmlAttribute]
        [DataMember]
        public Guid GuidValue { get; set; }

        [XmlAttribute]
        [DataMember]
        public DateTime DateTimeValue { get; set; }

        [XmlAttribute]
        [DataMember]
        public string StringValue { get; set; }

        [XmlAttribute]
        [DataMember]
        public bool BoolValue { get; set; }

        [XmlAttribute]
        [DataMember]
        public int IntValue { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal DecimalValue { get; set; }

        /// <summary>
        /// Not serialized itself: the typed properties and DbType carry the value, and this
        /// property rebuilds it from them.
        /// </summary>
        [XmlIgnore]
        internal object Value
        {
            get
            {
                // For example, DbType Int with IntValue 5 returns a boxed 5.
                switch (DbType)
                {
                    case SqlDbType.DateTime:
                        return DateTimeValue;
                    case SqlDbType.Decimal:
                        return DecimalValue;
                    case SqlDbType.Int:
                        return IntValue;
                    case SqlDbType.NVarChar:
                        return StringValue;
                    case SqlDbType.UniqueIdentifier:
                        return GuidValue;
                    case SqlDbType.Bit:
                        return BoolValue;
                }

                // Any other DbType, including the default BigInt, yields null. Validate then
                // rejects such a Value condition.
                return null;
            }

            private set
            {
                // A null value throws here, before any slot or DbType is touched.
                var valueType = value.GetType();

                // Matches the exact runtime type name. Other types, such as a long 5L, match no
                // case, so DbType stays unchanged and Value later reads back null.
                switch (valueType.ToString())
                {
                    case "System.Guid":
                        GuidValue = (Guid) value;
                        DbType = SqlDbType.UniqueIdentifier;
                        break;

                    case "System.DateTime":
                        DateTimeValue = (DateTime) value;
                        DbType = SqlDbType.DateTime;
                        break;

                    case "System.String":
                        StringValue = (string) value;
                        DbType = SqlDbType.NVarChar;
                        break;

                    case "System.Boolean":
                        BoolValue = (bool) value;
                        DbType = SqlDbType.Bit;
                        break;

                    case "System.Int32":
                        IntValue = (int) value;
                        DbType = SqlDbType.Int;
                        break;
                    case "System.Decimal":
                        DecimalValue = (decimal) value;
                        DbType = SqlDbType.Decimal;
                        break;
                }
            }
        }

        /// <summary>
        /// TableFieldName and TableAlias are always required. Field conditions also need
        /// RightTableFieldName, and Value conditions need a non-null Value, that is, one of the six
        /// supported DbTypes.
        /// </summary>
        public void Validate()
        {
            ParameterHandler.ThrowIfEmpty(TableFieldName, "DataRelationshipJoin.LeftTableFieldName", "DataQuery");
            ParameterHandler.ThrowIfEmpty(TableAlias, "DataRelationshipJoin.LeftTableAlias", "DataQuery");

            if (ValueType == RelationshipJoinValueType.Field)
            {
                ParameterHandler.ThrowIfEmpty(RightTableFieldName, "DataRelationshipJoin.RelatedTableFieldName",
                    "DataQuery");
            }

            if (ValueType == RelationshipJoinValueType.Value)
            {
                ParameterHandler.ThrowIfNull(Value, "DataRelationshipJoin.Value", "DataQuery");
            }
        }

        /// <summary>
        /// Field conditions keep the default BigInt, so they write no DbType.
        /// </summary>
        public bool ShouldSerializeDbType()
        {
            return DbType != SqlDbType.BigInt;
        }

        /// <summary>
        /// Unlike the other slots, this one is gated on its own value and not on DbType. A
        /// Guid.Empty constant is therefore not written, but because DbType UniqueIdentifier is
        /// still written, reading back yields Guid.Empty again.
        /// </summary>
        public bool ShouldSerializeGuidValue()
        {
            return GuidValue != Guid.Empty;
        }

        /// <summary>
        /// Each slot below is written only when DbType selects it, so a condition carries a single
        /// constant.
        /// </summary>
        public bool ShouldSerializeBoolValue()
        {
            return DbType == SqlDbType.Bit;
        }

        public bool ShouldSerializeDecimalValue()
        {
            return DbType == SqlDbType.Decimal;
        }

        public bool ShouldSerializeIntValue()
        {
            return DbType == SqlDbType.Int;
        }

        public bool ShouldSerializeDateTimeValue()
        {
            return DbType == SqlDbType.DateTime;
        }
        
        public bool ShouldSerializeStringValue()
        {
            return DbType == SqlDbType.NVarChar;
        }
    }
}
