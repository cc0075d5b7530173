/*
 * Builds the Excel 2010 extension form of data-validation rules for a worksheet. CreateValidations
 * makes an empty container that declares the xm namespace its formulas need. The two Append
 * methods add drop-down list rules and keep the container's Count equal to the number of rules
 * added. The finished container is then passed to ExcelWorksheetExtension.AppendValidations, which
 * wraps it in a worksheet extension.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office.Excel;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Diagnostics.CodeAnalysis;
using DataValidation = DocumentFormat.OpenXml.Office2010.Excel.DataValidation;
using DataValidations = DocumentFormat.OpenXml.Office2010.Excel.DataValidations;
using Formula = DocumentFormat.OpenXml.Office.Excel.Formula;

namespace TorroVo.Sdk.ExcelOpenXml.Extensions
{
    [ExcludeFromCodeCoverage]
    public static class DataValidationsExtension
    {
        public static DataValidations CreateValidations()
        {
            var dataValidations = new DataValidations { Count = 0U };
            // The xm prefix is declared on the container because the Formula and ReferenceSequence
            // children belong to that namespace.
            dataValidations.AddNamespaceDeclaration("xm", "http://schemas.microsoft.com/office/excel/2006/main");
            return dataValidations;
        }

        /// <summary>
        /// Adds a Yes/No drop-down to one column, from startRow down to the fixed row 5000. For
        /// example, cellName "C" with the default startRow gives the range C2:C5000.
        /// </summary>
        public static void AppendYesNoDataValidation(this DataValidations dataValidations, string cellName, int startRow = 2)
        {
            var dataValidation = dataValidations.AppendChild(new DataValidation
            {
                Type = DataValidationValues.List,
                AllowBlank = true,
                ShowInputMessage = true,
                ShowErrorMessage = true,
                DataValidationForumla1 = new DataValidationForumla1 { Formula = new Formula("\"Yes,No\"") },
                ReferenceSequence = new ReferenceSequence($"{cellName}{startRow}:{cellName}5000")
            });

            // Count is an attribute that is not derived from the children, so it is incremented
            // here to match the number of appended rules.
            if (dataValidation != null)
                dataValidations.Count += 1;
        }

        /// <summary>
        /// Adds a drop-down whose choices come from a column range on another sheet. For example,
        /// sheet Lists, column A and referenceCount 3 give Lists!$A$1:$A$3, applied to B2:B5000
        /// when cellName is B and startRow is 2.
        /// </summary>
        public static void AppendListValidation(this DataValidations dataValidations, string cellName, int startRow, string referenceSheetName, string referenceCellName,
            int referenceCount)
        {
            var dataValidation = dataValidations.AppendChild(new DataValidation
            {
                Type = DataValidationValues.List,
                AllowBlank = true,
                ShowInputMessage = true,
                ShowErrorMessage = true,
                DataValidationForumla1 = new DataValidationForumla1
                {
                    Formula = new Formula($"{referenceSheetName}!${referenceCellName}$1:${referenceCellName}${referenceCount}")
                },
                ReferenceSequence = new ReferenceSequence($"{cellName}{startRow}:{cellName}5000")
            });

            // Keeps Count in step with the number of appended rules, just as the Yes/No method
            // does.
            if (dataValidation != null)
                dataValidations.Count += 1;
        }
    }
}
