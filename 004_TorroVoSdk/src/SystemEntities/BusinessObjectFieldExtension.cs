/*
 * Maps a business-object field's type to the column type text used in SQL Server or MySQL table
 * definitions, with one extension method per database. Both methods switch on the same field type
 * enum. They read MaxLength or Precision from the field only for the types whose column needs a
 * size, so a new enum member should be added to both switches together.
 */
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public static class BusinessObjectFieldExtension
    {
        /// <summary>
        /// Returns SQL Server type text. Decimal and Currency take their scale from Precision, so
        /// Precision 2 gives "decimal (18,2)".
        /// </summary>
        public static string GetSqlServerFieldTypeName(this IBusinessObjectField field)
        {
            switch (field.BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean: return "bit";
                case BusinessObjectFieldType.Date: return "date";
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Currency: return $"decimal (18,{ field.Precision })";
                case BusinessObjectFieldType.Int:
                case BusinessObjectFieldType.TwoOptions: return "int";
                case BusinessObjectFieldType.DateTime: return "datetime";
                case BusinessObjectFieldType.Key: return "nvarchar(450)";
                case BusinessObjectFieldType.Account:
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.Email:
                case BusinessObjectFieldType.Phone:
                case BusinessObjectFieldType.Documents:
                    // MaxLength must have a value for these types and for Url, since reading Value
                    // on an empty Nullable throws InvalidOperationException; MaxLength 100 yields
                    // "nvarchar(100)".
                    return $"nvarchar({field.MaxLength.Value})";
                case BusinessObjectFieldType.Content: return "nvarchar(max)";
                case BusinessObjectFieldType.Time: return "time";
                case BusinessObjectFieldType.Url: return $"nvarchar({field.MaxLength.Value})";
                case BusinessObjectFieldType.UnixTime: return "int";
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Owner:
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Customer:
                case BusinessObjectFieldType.MultiLookup:
                case BusinessObjectFieldType.Regarding:
                //Additional Lookup field types
                case BusinessObjectFieldType.UserLookup:
                case BusinessObjectFieldType.PositionLookup:
                case BusinessObjectFieldType.BusinessUnitLookup:
                    // Every lookup-style reference, including the primary key, is stored as a
                    // native GUID column.
                    return "uniqueidentifier";
                case BusinessObjectFieldType.Tags: return "nvarchar(50)";
                case BusinessObjectFieldType.Attachment: return "nvarchar(450)";
            }
            // Any type not listed, including members added to the enum later, falls back to
            // nvarchar with no length.
            return "nvarchar";
        }

        /// <summary>
        /// Mirrors the SQL Server mapping for MySQL with different type names: Boolean becomes
        /// tinyint(1), text types use varchar, and Content uses LONGTEXT.
        /// </summary>
        public static string GetMySqlFieldTypeName(this IBusinessObjectField field)
        {
            switch (field.BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean: return "tinyint(1)";
                case BusinessObjectFieldType.Date: return "date";
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Currency: return $"decimal (18,{ field.Precision })";
                case BusinessObjectFieldType.Int:
                case BusinessObjectFieldType.TwoOptions: return "int";
                case BusinessObjectFieldType.DateTime: return "datetime";
                case BusinessObjectFieldType.Key: return "varchar(450)";
                case BusinessObjectFieldType.Account:
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.Email:
                case BusinessObjectFieldType.Phone:
                case BusinessObjectFieldType.Documents:
                    return $"varchar({field.MaxLength.Value})";
                case BusinessObjectFieldType.Content: return "LONGTEXT";
                case BusinessObjectFieldType.Time: return "time";
                case BusinessObjectFieldType.Url: return $"varchar({field.MaxLength.Value})";
                case BusinessObjectFieldType.UnixTime: return "int";
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Owner:
                case BusinessObjectFieldType.PrimaryKey:
                case BusinessObjectFieldType.Customer:
                case BusinessObjectFieldType.MultiLookup:
                case BusinessObjectFieldType.Regarding:
                //Additional Lookup field types
                case BusinessObjectFieldType.UserLookup:
                case BusinessObjectFieldType.PositionLookup:
                case BusinessObjectFieldType.BusinessUnitLookup:
                    // References are stored as text here, and 36 characters hold the hyphenated
                    // GUID form of 32 hex digits plus 4 hyphens.
                    return "VARCHAR(36)";
                case BusinessObjectFieldType.Tags: return "varchar(50)";
                case BusinessObjectFieldType.Attachment: return "varchar(450)";
            }
            // Unlisted types fall back to varchar without a length.
            return "varchar";
        }
    }
}
