/*
 * Plain enum of import check results with explicit values 0 to 23; None is 0, so an unset check
 * reads as None.
 */
namespace TorroVo.Sdk.Enums
{
    public enum DataImportCheckTypes
    {
        None = 0,
        DuplicateLegacyId = 1,
        ExistingLegacyId = 2,
        DuplicateIdentityorAutonumbertypefield = 3,
        ExistingIdentityorAutonumbertypefield = 4,
        RequiredField = 5,
        ParsingError = 6,
        /// <summary>
        /// The Invalid members from InvalidBoolean 7 to InvalidPicklistValue 17 hold contiguous
        /// values.
        /// </summary>
        InvalidBoolean = 7,
        InvalidDate = 8,
        InvalidDateTime = 9,
        InvalidDecimal = 10,
        InvalidNumeric = 11,
        InvalidMoney = 12,
        InvalidTime = 13,
        InvalidLookupLegacyId = 14,
        InvalidLookupText = 15,
        InvalidPicklistText = 16,
        InvalidPicklistValue = 17,
        ValueOutsideTheRange = 18,
        DuplicatePrimaryKey = 19,
        ExistingPrimaryKey = 20,
        UniquevalueAlreadyExist = 21,
        /// <summary>
        /// FieldValueMissing 22 and InvalidFieldValue 23 close the list.
        /// </summary>
        FieldValueMissing = 22,
        InvalidFieldValue = 23
    }
}
