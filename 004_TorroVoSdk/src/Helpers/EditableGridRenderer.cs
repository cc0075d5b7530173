/*
 * Builds the HTML for an editable grid as one string: a header table and a body table in separate
 * divs that share one colgroup layout, so their columns line up. RenderGrid drives the flow.
 * RenderBody walks the records, checks record-level privileges, and for each column picks a
 * control renderer by the business object field type. AddBlankRow emits a single empty input row
 * when there are no records. Every input is a WebForms control built in memory and turned into
 * markup by GetControlString, and its ID joins the field name and the row number, which ties each
 * control to its row.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;
using System.Web.UI.WebControls;
using TorroVo.Sdk.SystemEntities;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Diagnostics.CodeAnalysis;
using BusinessObjectFieldType = LorvoVia.Foundation.Enums.BusinessObjectFieldType;

namespace TorroVo.Sdk.Helpers
{
    [ExcludeFromCodeCoverage]
    public static class EditableGridRenderer
    {
        /// <summary>
        /// Returns the header table followed by the body table, each in its own div. Both carry the
        /// same summed width in style and in owidth, and both get a colgroup from the same column
        /// list.
        /// </summary>
        public static string RenderGrid<T>(List<PublishedDataViewColumn> dataViewColumns,
            List<T> dataSource,
            List<PublishedBusinessObjectField> fields,
            IUserSetting userSetting,
            ISecurityManager securityManager,
            string businessObjectName) where T : IBusinessData, new()
        {
            // The width is the sum of the data-view column widths only; for example, columns of
            // 150, 200 and 100 give 450px. The extra trailing column added by RenderColGroup is
            // not counted.
            int width = 0;

            StringBuilder sb = new StringBuilder();

            foreach (var col in dataViewColumns)
                width += col.Width;

            sb.AppendFormat("<div id=\"CWGridHeaderWrapper\" class=\"grid-header-wrapper\"><table id=\"CWGridHeader\" class=\"grid\" style=\"width:{0}px;\" owidth=\"{0}\">", width);
            // The header colgroup gets a 100px trailing column and the body one gets 60px.
            // RenderHeader and RenderBody each end every row with one extra cell to fill it.
            RenderColGroup(sb, dataViewColumns, true);
            RenderHeader(sb, dataViewColumns, fields);
            sb.Append("</table></div>");

            sb.AppendFormat("<div class=\"grid-holder\" id=\"CWGridHolder\"><table id=\"CWGrid\" class=\"grid\" style=\"width:{0}px;\" owidth=\"{0}\">", width);
            RenderColGroup(sb, dataViewColumns);
            RenderBody(sb, dataViewColumns, dataSource, fields, businessObjectName, userSetting, securityManager);
            sb.Append("</table></div>");

            return sb.ToString();
        }

        /// <summary>
        /// Emits one col per data-view column in list order, then one trailing col for the filler
        /// cell at the end of each header and body row.
        /// </summary>
        private static void RenderColGroup(StringBuilder sb,
            List<PublishedDataViewColumn> dataViewColumns,
            bool header = false)
        {
            sb.Append("<colgroup>");

            foreach (var col in dataViewColumns)
                sb.AppendFormat("<col style=\"width:{0}px;\"/>", col.Width);

            sb.AppendFormat("<col style=\"width:{0}px;\"/>", header ? 100 : 60);

            sb.Append("</colgroup>");
        }

        private static void RenderHeader(StringBuilder sb,
            List<PublishedDataViewColumn> dataViewColumns,
            List<PublishedBusinessObjectField> fields)
        {
            sb.Append("<thead><tr class=\"dgheader bg-secondary\" id=\"CWGridHeaderRow\">");

            foreach (var col in dataViewColumns)
            {
                // Published fields are matched by their Field.Name against the column's id name. A
                // column with no match still gets a header, but never a required asterisk.
                var field = fields.FirstOrDefault(f => f.Field.Name == col.BusinessObjectFieldIdName);
                // The field attribute carries the column's BusinessObjectFieldName, while matching
                // used BusinessObjectFieldIdName. Header text goes through ToHtmlFriendly before
                // it is inserted.
                sb.AppendFormat("<th scope=\"col\" field=\"{0}\"><a href='#'><span class=\"th-text\">{1}</span>{2}</a></th>",
                        col.BusinessObjectFieldName,
                        col.HeaderText.ToHtmlFriendly(),
                        (field != null && field.Field.Required.Value) ? "<span class=\"mandatory\">*</span>" : "");
            }
            sb.Append("<th scope=\"col\">&nbsp;</th>");

            sb.Append("</tr></thead>");
        }

        private static void RenderBody<T>(StringBuilder sb,
            List<PublishedDataViewColumn> dataViewColumns,
            List<T> dataSource,
            List<PublishedBusinessObjectField> fields,
            string businessObjectName,
            IUserSetting userSetting,
            ISecurityManager securityManager
            ) where T : IBusinessData, new()
        {
            sb.Append("<tbody>");

            // Row numbers count down from the record count, so with three records the first gets
            // rowno 3 and the last gets 1. With no records, the blank row gets rowno 1.
            int rowId = dataSource.Count;
            if (dataSource.Count == 0)
            {
                AddBlankRow(sb, dataViewColumns, fields, rowId + 1, businessObjectName, userSetting);
            }

            foreach (var item in dataSource)
            {
                // A privilege is only fetched for records that are already saved. An unsaved
                // record yields null, which CanViewRecord and CanEditRecord both treat as allowed.
                RecordLevelAccess recordPrivilege = CheckExistingRecordPrivilege(securityManager, item);
                // A skipped record leaves rowId unchanged because the decrement at the end of the
                // loop is not reached. With three records where the second is hidden, the rows get
                // 3 and 2.
                if (!CanViewRecord(recordPrivilege))
                    continue;

                // The row's inactive attribute is true when the record's inactive flag is set or
                // the user lacks edit rights, so both cases mark the row the same way.
                bool inactive = item.GetFieldValue<bool>("inactive");
                bool cannotEdit = !CanEditRecord(recordPrivilege);

                // In the row attributes, id is the record Id, dirty starts false, and bo is the
                // record's own business object name rather than the businessObjectName parameter.
                sb.AppendFormat("<tr {1} id=\"{0}\" rowno=\"{2}\" dirty=\"false\" bo=\"{3}\" inactive=\"{4}\">",
                    item.Id,
                    item.IsRecordRestricted ? "class=\"restricted-record\"" : string.Empty,
                    rowId,
                    item.BusinessObjectName,
                    inactive || cannotEdit);

                if (item.IsRecordRestricted)
                {
                    // A restricted record shows only an empty cell and one cell spanning the
                    // remaining columns. That cell holds the HTML-encoded owner name if the record
                    // carries ownerid_cwname, and no field controls are rendered.
                    sb.AppendFormat("<td></td><td colspan=\"{0}\">Restricted Record: Please contact {1} with any inquiries</td>", (dataViewColumns.Count - 1), item.Contains("ownerid_cwname") ? HttpUtility.HtmlEncode(item.GetFieldValue<string>("ownerid_cwname")) : string.Empty);
                }
                else
                {
                    foreach (var col in dataViewColumns)
                    {
                        // The cell value stays empty unless the record both contains the field and
                        // holds a non-null value for it; GetFieldValue then turns it into display
                        // text.
                        var value = string.Empty;
                        if (item.Contains(col.BusinessObjectFieldName))
                        {
                            if (item.GetValue(col.BusinessObjectFieldName) != null)
                            {
                                value = GetFieldValue(item, col, userSetting);
                            }
                        }

                        var field = fields.FirstOrDefault(f => f.Field.Name == col.BusinessObjectFieldIdName);
                        // The title attribute shows the display value, and a primary-field column
                        // also gets an id made of the record Id plus _Primary.
                        sb.AppendFormat("<td title=\"{0}\" lname=\"{2}\" {1}>", value.ToHtmlFriendly(), (col.IsPrimaryField ? " id={0}_Primary".FormatSelf(item.Id) : ""), col.BusinessObjectFieldIdName);
                        // Columns without a matching published field are rendered as read-only
                        // labels.
                        if (field == null)
                        {
                            sb.Append(RenderSpanControl(value, col.BusinessObjectFieldName, rowId));
                        }
                        else
                        {
                            // The control is chosen by the field's own type, not the column's.
                            // Date, DateTime and Time editors are wrapped in an input-group div,
                            // and a DateTime cell gets both a date box and a time box.
                            switch (field.Field.BusinessObjectFieldType)
                            {
                                case BusinessObjectFieldType.Text:
                                case BusinessObjectFieldType.Integer:
                                case BusinessObjectFieldType.DecimalNumber:
                                    // Text and numeric types share the text box, and
                                    // RenderTextBoxControl adds the limits for each type.
                                    sb.Append(RenderTextBoxControl(value, field, rowId));
                                    break;
                                case BusinessObjectFieldType.Date:
                                    sb.Append("<div class=\"input-group\">");
                                    sb.Append(RenderDateControl(field, item, rowId, userSetting));
                                    sb.Append("</div>");
                                    break;
                                case BusinessObjectFieldType.DateTime:
                                    sb.Append("<div class=\"input-group\">");
                                    sb.Append(RenderDateControl(field, item, rowId, userSetting));
                                    sb.Append(RenderTimeControl(field, item, rowId, userSetting));
                                    sb.Append("</div>");
                                    break;
                                case BusinessObjectFieldType.Time:
                                    sb.Append("<div class=\"input-group\">");
                                    sb.Append(RenderTimeControl(field, item, rowId, userSetting));
                                    sb.Append("</div>");
                                    break;
                                case BusinessObjectFieldType.Lookup:
                                    sb.Append(RenderLookupControl(field, item, rowId));
                                    break;
                                case BusinessObjectFieldType.PickList:
                                    // The picklist receives the formatted display text and selects
                                    // the option whose text equals it.
                                    sb.Append(RenderPicklistControl(field, value, rowId));
                                    break;
                                case BusinessObjectFieldType.Memo:
                                // Memo fields and any type not listed fall back to a read-only
                                // label.
                                default:
                                    sb.Append(RenderSpanControl(value, col.BusinessObjectFieldName, rowId));
                                    break;
                            }

                        }
                        sb.Append("</td>");
                    }
                }
                // This filler cell for the trailing colgroup column is added to restricted rows
                // too.
                sb.Append("<td>&nbsp;</td>");

                sb.Append("</tr>");

                rowId--;
            }
            sb.Append("</tbody>");
        }

        /// <summary>
        /// Returns null for records that ExistRecord reports as unsaved, so RetrievePrivilege is
        /// only called with the Id of a saved record.
        /// </summary>
        private static RecordLevelAccess CheckExistingRecordPrivilege<T>(ISecurityManager securityManager, T item)
            where T : IBusinessData, new()
        {
            return ExistRecord(item) ? securityManager.RecordSecurityManager.RetrievePrivilege(item.Id.Value, item.BusinessObjectName) : null;
        }

        /// <summary>
        /// A record counts as saved when its createdon value is non-null. New rows without it skip
        /// the security lookup.
        /// </summary>
        private static bool ExistRecord<T>(T item)
            where T : IBusinessData, new()
        {
            return item.GetValue("createdon") != null;
        }

        /// <summary>
        /// A null privilege means viewing is allowed; otherwise only a CanView equal to true allows
        /// it.
        /// </summary>
        private static bool CanViewRecord(RecordLevelAccess recordPrivilege)
        {
            return recordPrivilege != null ? (recordPrivilege.CanView == true) : true;
        }

        /// <summary>
        /// Uses the same rule as CanViewRecord, applied to CanEdit.
        /// </summary>
        private static bool CanEditRecord(RecordLevelAccess recordPrivilege)
        {
            return recordPrivilege != null ? (recordPrivilege.CanEdit == true) : true;
        }

        /// <summary>
        /// Emits one empty editable row for an empty data source. There is no record, so there is
        /// no id, inactive or restricted handling, and every control renderer gets a null item,
        /// which leaves its value blank.
        /// </summary>
        private static void AddBlankRow(StringBuilder sb,
            List<PublishedDataViewColumn> dataViewColumns,
            List<PublishedBusinessObjectField> fields,
            int rowId,
            string businessObjectName,
            IUserSetting userSetting)
        {
            sb.AppendFormat("<tr rowno=\"{0}\" dirty=\"false\" bo=\"{1}\">", rowId, businessObjectName);
            foreach (var col in dataViewColumns)
            {
                var value = string.Empty;
                var field = fields.FirstOrDefault(f => f.Field.Name == col.BusinessObjectFieldIdName);

                sb.AppendFormat("<td lname=\"{0}\">", col.BusinessObjectFieldIdName);
                if (field == null)
                {
                    sb.Append(RenderSpanControl(value, col.BusinessObjectFieldName, rowId));
                }
                else
                {
                    // Unlike RenderBody, this switches on the column's FieldType. It has no
                    // PickList case, so a picklist column falls through to the default label here.
                    switch (col.FieldType)
                    {
                        case BusinessObjectFieldType.Text:
                        case BusinessObjectFieldType.Integer:
                        case BusinessObjectFieldType.DecimalNumber:
                            sb.Append(RenderTextBoxControl(value, field, rowId));
                            break;
                        case BusinessObjectFieldType.Date:
                            sb.Append("<div class=\"input-group\">");
                            // BusinessData is given as the type argument because a null item
                            // leaves nothing for the compiler to infer T from.
                            sb.Append(RenderDateControl<BusinessData>(field, null, rowId, userSetting));
                            sb.Append("</div>");
                            break;
                        case BusinessObjectFieldType.DateTime:
                            sb.Append("<div class=\"input-group\">");
                            sb.Append(RenderDateControl<BusinessData>(field, null, rowId, userSetting));
                            sb.Append(RenderTimeControl<BusinessData>(field, null, rowId, userSetting));
                            sb.Append("</div>");
                            break;
                        case BusinessObjectFieldType.Time:
                            sb.Append("<div class=\"input-group\">");
                            sb.Append(RenderTimeControl<BusinessData>(field, null, rowId, userSetting));
                            sb.Append("</div>");
                            break;
                        case BusinessObjectFieldType.Lookup:
                            sb.Append(RenderLookupControl<BusinessData>(field, null, rowId));
                            break;
                        case BusinessObjectFieldType.Memo:
                        default:
                            sb.Append(RenderSpanControl(value, col.BusinessObjectFieldName, rowId));
                            break;
                    }
                }
                sb.Append("</td>");
            }
            sb.Append("<td>&nbsp;</td>");

            sb.Append("</tr>");
        }

        /// <summary>
        /// Turns a raw value into display text. When the column has a field type, formatting is
        /// left to the item's GetFormattedValue; otherwise the column's DataType picks the
        /// conversion.
        /// </summary>
        private static string GetFieldValue<T>(T item, PublishedDataViewColumn col, IUserSetting settings) where T : IBusinessData, new()
        {
            var value = item.GetValue(col.BusinessObjectFieldName);
            if (value == null)
                return string.Empty;

            if (col.FieldType != BusinessObjectFieldType.Undefined)
                return item.GetFormattedValue(col.BusinessObjectFieldName, settings, col.FieldType);

            switch (col.DataType)
            {
                case DataType.Unknown:
                case DataType.Text:
                case DataType.UniqueIdentifier:
                    return value.ToString();
                case DataType.Date:
                    // A Date uses the user's short date format when settings are given, and
                    // ToString otherwise. A DateTime goes through GetFormattedLocalDateTimeValue
                    // under the same condition.
                    if (settings != null)
                        return ((DateTime)value).ToString(settings.ShortDateFormat);
                    return value.ToString();
                case DataType.DateTime:
                    if (settings != null)
                        return item.GetFormattedLocalDateTimeValue(col.BusinessObjectFieldName, settings);
                    return value.ToString();
                case DataType.Integer:
                    return value.ToString();
                case DataType.Decimal:
                    // Decimal values are converted through their string form and printed in the
                    // user's culture.
                    return value.ToString().ToDecimal().ToString(settings.CurrentCulture);
                case DataType.Money:
                    return value.ToString();
                case DataType.Boolean:
                    // Booleans become Yes or No.
                    return ((bool)value == false) ? "No" : "Yes";
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Renders a read-only Label whose ID is field_row, for example name_3. The text is
        /// HTML-encoded for display, while the unencoded text is passed to the value attribute.
        /// </summary>
        private static string RenderSpanControl(string text, string fieldName, int rowId)
        {
            var sb = new StringBuilder();
            var control = new Label()
            {
                ID = string.Format("{0}_{1}", fieldName, rowId),
                CssClass = string.Empty,
                Text = text.IsNotEmpty() ? HttpUtility.HtmlEncode(text) : string.Empty
            };

            control.Attributes.Add("value", text.IsNotEmpty() ? text : string.Empty);

            sb.Append(GetControlString(control));

            return sb.ToString();
        }

        private static string RenderTextBoxControl(string text, PublishedBusinessObjectField field, int rowId)
        {
            // An inactive field is not editable and gets a label instead, with the same field_row
            // ID.
            if (field.Field.Inactive == true)
                return RenderSpanControl(text, field.Field.Name, rowId);

            var sb = new StringBuilder();
            var control = new TextBox()
            {
                ID = string.Format("{0}_{1}", field.Field.Name, rowId),
                CssClass = "form-control",
                ToolTip = field.Tooltip
            };

            control.Attributes.Add("ct", "input");
            // Unlike the other controls, fieldtype here comes from Field.FieldType rather than
            // from the integer of BusinessObjectFieldType.
            control.Attributes.Add("fieldtype", field.Field.FieldType.Value.ToString());

            control.Attributes.Add("value", text.IsNotEmpty() ? text : string.Empty);

            // Required fields get the required attribute, except title fields.
            if (field.Field.Required.Value)
                if (!field.Field.IsTitleField.Value)
                    control.Attributes.Add("required", "required");

            switch (field.Field.BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Integer:
                    // MaxLength is the longer of the printed min and max. For example, min -100
                    // and max 5000 both print in 4 characters, so MaxLength is 4. With neither
                    // set, int.MinValue prints in 11 characters and int.MaxValue in 10, giving 11.
                    var minLength = field.Field.NumericMinValue.GetValueOrDefault(int.MinValue).ToString().Length;
                    var maxLength = field.Field.NumericMaxValue.GetValueOrDefault(int.MaxValue).ToString().Length;
                    control.MaxLength = minLength > maxLength ? minLength : maxLength;

                    control.Attributes.Add("ValidateNumeric", "ValidateNumeric");
                    // The range attribute holds min,max with the same int defaults, for example
                    // -100,5000.
                    control.Attributes.Add("range", string.Format("{0},{1}", field.Field.NumericMinValue.GetValueOrDefault(int.MinValue).ToString(), field.Field.NumericMaxValue.GetValueOrDefault(int.MaxValue).ToString()));
                    break;
                case BusinessObjectFieldType.DecimalNumber:
                    control.Attributes.Add("ValidateDecimal", "ValidateDecimal");
                    // Decimal precision defaults to 2 when it is unset.
                    control.Attributes.Add("ValidatePrecision", field.Field.Precision.GetValueOrDefault(2).ToString());
                    break;
                case BusinessObjectFieldType.Text:
                    // Text length defaults to 4000 when it is unset.
                    control.MaxLength = field.Field.MaxLength.GetValueOrDefault(4000);
                    break;
            }

            sb.Append(GetControlString(control));

            return sb.ToString();
        }

        /// <summary>
        /// Renders the date box for a Date or DateTime field. DateTime values are read through
        /// GetLocalDateTimeValue with the user settings, and other fields as a nullable DateTime;
        /// either is printed with the user's short date format. A null item or a missing value
        /// leaves the box empty.
        /// </summary>
        private static string RenderDateControl<T>(PublishedBusinessObjectField field, T item, int rowId, IUserSetting userSetting)
            where T : IBusinessData, new()
        {
            var sb = new StringBuilder();

            DateTime? dateValue;
            var value = string.Empty;
            if (item != null)
            {
                if (field.Field.BusinessObjectFieldType == BusinessObjectFieldType.DateTime)
                {
                    dateValue = item.GetLocalDateTimeValue(field.Field.Name, userSetting);
                }
                else
                {
                    dateValue = item.GetFieldValue<DateTime?>(field.Field.Name);
                }

                if (dateValue.HasValue)
                {
                    value = dateValue.Value.ToString(userSetting.ShortDateFormat);
                }
            }

            var control = new TextBox()
            {
                ID = string.Format("{0}_{1}", field.Field.Name, rowId),
                CssClass = "form-control input-date",
                Text = value,
                ToolTip = field.Tooltip
            };

            // ValidateDate carries the user's culture name, and fieldtype carries the integer of
            // the field type. An inactive field is disabled rather than swapped for a label, and
            // required is added even for title fields.
            control.Attributes.Add("ValidateDate", userSetting.CultureName);
            control.Attributes.Add("attachDatePicker", "");
            control.Attributes.Add("fieldtype", ((int)field.Field.BusinessObjectFieldType).ToString());
            control.Attributes.Add("ct", "input");
            if (field.Field.Required.Value)
                control.Attributes.Add("required", "required");
            if (field.Field.Inactive.GetValueOrDefault() == true)
                control.Attributes.Add("disabled", "disabled");

            sb.Append(GetControlString(control));

            return sb.ToString();
        }

        /// <summary>
        /// Renders the time box. Time fields read their text directly with the user's time format,
        /// DateTime fields are read through local conversion, and other fields are read as a
        /// nullable DateTime; the last two are formatted with TimeFormat.
        /// </summary>
        private static string RenderTimeControl<T>(PublishedBusinessObjectField field, T item, int rowId, IUserSetting userSetting)
            where T : IBusinessData, new()
        {
            var sb = new StringBuilder();

            var value = string.Empty;
            if (item != null)
            {
                if (field.Field.BusinessObjectFieldType == BusinessObjectFieldType.Time)
                {
                    value = item.GetTimeStringValue(field.Field.Name, userSetting.TimeFormat);
                }
                else
                {
                    DateTime? dateValue;
                    if (field.Field.BusinessObjectFieldType == BusinessObjectFieldType.DateTime)
                    {
                        dateValue = item.GetLocalDateTimeValue(field.Field.Name, userSetting);
                    }
                    else
                    {
                        dateValue = item.GetFieldValue<DateTime?>(field.Field.Name);
                    }
                    if (dateValue.HasValue)
                    {
                        value = dateValue.Value.ToString(userSetting.TimeFormat);
                    }
                }
            }

            // The ID is prefixed with Time_ so that in a DateTime cell it does not clash with the
            // date box's field_row ID.
            var control = new TextBox()
            {
                ID = string.Format("Time_{0}_{1}", field.Field.Name, rowId),
                CssClass = "form-control input-time",
                Text = value,
                ToolTip = field.Tooltip
            };

            // Users on 24-hour time get the time attribute, and twelve-hour users get time12h.
            if (userSetting.TwelveHourFormat == false)
                control.Attributes.Add("time", "time");
            else
                control.Attributes.Add("time12h", "time12h");

            control.Attributes.Add("fieldtype", ((int)field.Field.BusinessObjectFieldType).ToString());
            control.Attributes.Add("attachTimePicker", "");
            control.Attributes.Add("ct", "input");
            if (field.Field.Required.Value)
                control.Attributes.Add("required", "required");
            if (field.Field.Inactive.GetValueOrDefault() == true)
                control.Attributes.Add("disabled", "disabled");

            sb.Append(GetControlString(control));

            // A picker trigger button follows the box. Its ID is the box ID plus _Trigger, and it
            // is disabled when the field is inactive.
            var time = new LiteralControl()
            {
                Text = string.Format("<div class=\"input-group-append\"><button id=\"{0}_Trigger\" class=\"btn btn-outline-secondary btn-timepicker\" {1}></button></div>", control.ID, field.Field.Inactive.GetValueOrDefault() ? "disabled" : "")
            };

            sb.Append(GetControlString(time));

            return sb.ToString();
        }

        /// <summary>
        /// Builds one option per option set value, using its text as the label and its numeric code
        /// as the value.
        /// </summary>
        private static string RenderPicklistControl(PublishedBusinessObjectField field, string text, int rowId)
        {
            StringBuilder sb = new StringBuilder();

            var control = new DropDownList()
            {
                ID = string.Format("{0}_{1}", field.Field.Name, rowId),
                ToolTip = field.Tooltip,
                CssClass = "form-control"
            };

            control.Attributes.Add("ct", "input");
            control.Attributes.Add("fieldtype", ((int)field.Field.BusinessObjectFieldType).ToString());

            if (field.Field.Required.Value)
                control.Attributes.Add("required", "required");

            foreach (var v in field.OptionSetValues)
            {
                ListItem item = new ListItem(v.Text, v.NumericCode.ToString());
                // Selection compares option text with the cell's display text, so an option is
                // selected only if the value was formatted to exactly that text.
                if (v.Text == text)
                    item.Selected = true;
                control.Items.Add(item);
            }

            sb.Append(GetControlString(control));

            return sb.ToString();
        }

        /// <summary>
        /// Renders a lookup cell. A hidden text box holds the referenced record's Guid, a link
        /// shows its name, and two hidden boxes carry the name and the referenced business object
        /// name, followed by clear and lookup buttons.
        /// </summary>
        private static string RenderLookupControl<T>(PublishedBusinessObjectField field, T item, int rowId)
            where T : IBusinessData, new()
        {
            StringBuilder sb = new StringBuilder();
            string value = "";
            string valueName = "";
            string lookupControlId = string.Format("{0}_{1}", field.Field.Name, rowId);

            if (item != null)
            {
                // Value and name are filled only from a non-null reference. With a null item or a
                // null Guid, both stay empty.
                var referenceFieldValue = item.GetFieldValue<Guid?>(field.Field.Name);
                if (referenceFieldValue != null)
                {
                    valueName = item.GetReferenceFieldValueName(field.Field.Name);
                    value = referenceFieldValue.Value.ToString();
                }
            }

            //encloser
            sb.Append("<div class=\"input-group\">");
            // This box is hidden, zero-width and out of tab order, and it carries the Guid. Its
            // ID, CWField_field_row, is the one the quick view link passes to script.
            var cv = new TextBox()
            {
                ID = string.Format("CWField_{0}", lookupControlId),
                Text = value,
                Width = new Unit(0),
                Height = new Unit(1),
                CssClass = "lookup-field",
                TabIndex = -1,
                ToolTip = field.Tooltip
            };
            cv.Style.Add("visibility", "hidden");
            cv.Style.Add("position", "absolute");

            cv.Attributes.Add("fieldname", field.Field.Name);
            cv.Attributes.Add("fieldtype", ((int)field.Field.BusinessObjectFieldType).ToString());
            cv.Attributes.Add("ct", "input");
            if (field.Field.Required.Value)
                cv.Attributes.Add("required", "required");
            sb.Append(GetControlString(cv));
            sb.Append("<div class=\"form-control\" style=\"overflow: hidden;\">");
            // The name is HTML-encoded for both the title and the link text. The link id is the
            // hidden box ID plus _Link.
            sb.Append("<a href=\"javascript:void(0);\" class=\"lookup-link\" onclick=\"CW.EditableGrid.ShowQuickView('{0}');return false;\" title=\"{1}\" id=\"{0}_Link\">{1}</a>".FormatSelf(cv.ID, HttpUtility.HtmlEncode(valueName)));
            // The companion boxes use the hidden box ID plus _cwname and _tablename. The name
            // box's fieldname is the field name plus _cwname.
            var ct = new TextBox()
            {
                ID = cv.ID + "_cwname",
                CssClass = "hidden",
                Text = valueName,
                TabIndex = -1
            };
            ct.Attributes.Add("fieldname", field.Field.Name + "_cwname");
            ct.Attributes.Add("fieldtype", ((int)BusinessObjectFieldType.Lookup).ToString());
            sb.Append(GetControlString(ct));
            var cn = new TextBox()
            {
                ID = cv.ID + "_tablename",
                CssClass = "hidden",
                Text = field.ReferenceBusinessObjectName
            };
            sb.Append(GetControlString(cn));
            sb.Append("</div>");
            var qbAttributes = "";

            var webPortal = "";
            var webPortalPage = "";
            var contextFilterStr = "";

            // The clear and lookup buttons use the unprefixed field_row ID, and the field label
            // goes into both titles. The clear button is hidden with display:none while there is
            // no name.
            sb.Append("<div class=\"input-group-append\"><button class=\"btn btn-outline-secondary btn-lookup-clear text-hide\" title=\"Clear {0}\" onclick=\"CW.EditableGrid.ClearLookup('{1}');return false;\" id=\"CWClearLookup_{1}\"{6}>Clear</button><button class=\"btn btn-outline-secondary btn-lookup text-hide\" title=\"Lookup {0}\" onclick=\"CW.EditableGrid.ShowLookup('{1}','{2}','{3}','{4}','{5}');return false;\" id=\"CWLookupBtn_{1}\">Lookup</button></div>".FormatSelf(field.Label, lookupControlId, qbAttributes, webPortal, webPortalPage, contextFilterStr, valueName.IsNotEmpty() ? "" : " style=\"display:none;\""));
            sb.Append("</div>"); //encloser

            return sb.ToString();
        }

        /// <summary>
        /// Renders a WebForms control into a string through an HtmlTextWriter over a StringWriter.
        /// The text is read after RenderControl and before the writers are disposed.
        /// </summary>
        private static string GetControlString(Control control)
        {
            using (var writer = new StringWriter(new StringBuilder()))
            using (var htw = new HtmlTextWriter(writer))
            {
                control.RenderControl(htw);
                return writer.ToString();
            }
        }
    }
}
