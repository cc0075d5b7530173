/*
 * Turns published data view columns and business records into grid output in two forms. RenderGrid
 * and RenderPager build HTML markup strings directly, while BuildGridHeader and BuildGridBody
 * produce DataGridHeader and DataGridRow objects for the caller to render. RenderGrid emits a
 * header table and a body table whose colgroups come from the same helper, so their columns line
 * up, and both forms use GetFieldValue to turn a raw field into display text. BuildGridHeader
 * copies UseFieldId from a matching column link onto the column itself, and BuildGridBody reads
 * that flag to attach record ids to lookup and file cells, so the header must be built first for
 * those ids to appear.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.GridFormatRules;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

namespace TorroVo.Sdk.Helpers
{
    [ExcludeFromCodeCoverage]
    public static class GridControlRenderer
    {
        /// <summary>
        /// Render data grid using string builder
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataViewColumns"></param>
        /// <param name="allowMultiSelect"></param>
        /// <param name="sortOptions"></param>
        /// <param name="dataSource"></param>
        /// <param name="userSetting"></param>
        /// <param name="otherIdField"></param>
        /// <param name="queryFields"></param>
        /// <returns></returns>
        public static string RenderGrid<T>(List<PublishedDataViewColumn> dataViewColumns, bool allowMultiSelect, List<OrderBy> sortOptions, List<T> dataSource, IUserSetting userSetting, 
            string otherIdField, List<FieldTableAlias> queryFields = null) where T : IBusinessData, new()
        {
            //add for check column
            int headerWidth = 47; 
            int bodyWidth = 47;
            // Without multi-select both totals start from zero instead of the 47-pixel checkbox
            // allowance.
            if (allowMultiSelect == false)
            {
                headerWidth = 0;
                bodyWidth = 0;
            }

            StringBuilder sb = new StringBuilder();

            // Each column's width is added to both totals; for example, with multi-select and
            // columns of 100 and 150 pixels, both tables are set to 297 pixels.
            foreach (PublishedDataViewColumn col in dataViewColumns)
            {
                headerWidth += col.Width;
                bodyWidth += col.Width;
            }
            //based on the number of columns that is calculated above, we need to set the width of header table.
            sb.AppendFormat("<div id=\"CWGridHeaderWrapper\" class=\"grid-header-wrapper\"><table id=\"CWGridHeader\" class=\"grid\" " +
                "style=\"width:{0}px;\" owidth=\"{0}\">", headerWidth);

            // The header table gets its own colgroup with the 100-pixel action column, then the
            // header row, which ends with an empty cell so it has as many cells as the colgroup
            // declares columns.
            RenderColGroup(sb, true, dataViewColumns);
            RenderHeader(sb, dataViewColumns, allowMultiSelect, sortOptions, dataSource, queryFields);

            sb.Append("</table></div>");

            //based on the number of columns that is calculated above, we need to set the width of body table.
            sb.AppendFormat("<div class=\"grid-holder\" id=\"CWGridHolder\"><table id=\"CWGrid\" class=\"grid\" " +
                "style=\"width:{0}px;\" owidth=\"{0}\">", bodyWidth);

            // The body table repeats the colgroup with a 60-pixel action column so its cells line
            // up under the header table above.
            RenderColGroup(sb, false, dataViewColumns);
            // Rows come from the same dataSource the header used, so the header's select-all
            // checkbox and sort links appear only when this writes at least one row.
            RenderBody(sb, dataViewColumns, dataSource, userSetting, otherIdField);
            sb.Append("</table></div>");

            return sb.ToString();
        }

        /// <summary>
        /// Declares column widths in order: the 47-pixel checkbox column, one col for each data
        /// view column, then the action column, which is 100 pixels in the header table and 60 in
        /// the body table.
        /// </summary>
        private static void RenderColGroup(StringBuilder sb, bool header, List<PublishedDataViewColumn> dataViewColumns)
        {
            sb.Append("<colgroup>");
            //define column size for check column
            sb.Append("<col style=\"width:47px;\"/>");
            //loop through columns and define the column size based on their widths.
            foreach (PublishedDataViewColumn col in dataViewColumns)
            {
                sb.AppendFormat("<col style=\"width:{0}px;\"/>", col.Width);
            }
            //define column size for action column
            sb.AppendFormat("<col style=\"width:{0}px;\"/>", header ? 100 : 60);
            sb.Append("</colgroup>");
        }

        /// <summary>
        /// Writes the single header row. Sort links and the select-all checkbox depend on
        /// dataSource having records, because the sort link's default table alias is read from the
        /// first record.
        /// </summary>
        private static void RenderHeader<T>(StringBuilder sb, List<PublishedDataViewColumn> dataViewColumns, bool allowMultiSelect,
            List<OrderBy> sortOptions, List<T> dataSource, List<FieldTableAlias> queryFields) where T : IBusinessData, new()
        {
            sb.Append("<thead><tr class=\"dgheader bg-secondary\" id=\"CWGridHeaderRow\">");

            //append checkbox part
            sb.Append("<th scope=\"col\">");
            // The select-all checkbox appears only when multi-select is on and there is at least
            // one row to select.
            if (dataSource != null && dataSource.Count > 0 && allowMultiSelect)
            {
                sb.Append("<input type=\"checkbox\" onclick=\"CW.DataGrid.HeaderCheckClick(this);\" id=\"cwgridheaderselector\" />");
            }
            sb.Append("</th>");

            //loop through columns and create header elements.
            //this includes the sort detail that might come from list design.
            //sort orders are based on business object field names not on query field names.
            foreach (PublishedDataViewColumn col in dataViewColumns)
            {
                //header for nested grid column, do not need sorting
                if (col.FieldType == BusinessObjectFieldType.NestedGrid)
                {
                    // Nested grid columns get an empty anchor, with no field attribute and no sort
                    // link.
                    sb.Append("<th scope=\"col\">");
                    sb.Append("<a></a>");
                    sb.Append("</th>");
                }
                else if (col.IsSearchable && dataSource != null && dataSource.Count > 0)
                {
                    // sortOption holds the arrow markup and stays empty when the column is not in
                    // sortOptions; sortOrder stays 0 unless the column is currently sorted
                    // ascending.
                    string sortOption = "";
                    int sortOrder = 0;
                    if (sortOptions != null && sortOptions.Count > 0)
                    {
                        // Sort options are matched by their FieldAlias against the business object
                        // field name, ignoring case, and the first match wins.
                        OrderBy orderBy = sortOptions.FirstOrDefault(x => x.FieldAlias.Equals(col.BusinessObjectFieldName, StringComparison.OrdinalIgnoreCase));
                        if (orderBy != null)
                        {
                            sortOption = orderBy.SortOrder == SortOrder.Ascending ? " <span class=\"sortasc\"></span>" : "<span class=\"sortdesc\"></span>";

                            //if the sort order is ascending, The new sort order is desc vice versa.
                            if (orderBy.SortOrder == SortOrder.Ascending)
                            {
                                sortOrder = 1;
                            }
                        }
                    }

                    // The th-sort class is added only when the column is currently sorted; Money
                    // columns also get right alignment.
                    sb.AppendFormat("<th scope=\"col\" field=\"{0}\"{1}{2}>", col.BusinessObjectFieldName.HtmlEncode(),
                        sortOption.IsEmpty() ? "" : " class=\"th-sort\"", col.FieldType == BusinessObjectFieldType.Money ? " class=\"text-right\"" : "");

                    string fieldName = col.BusinessObjectFieldName;
                    // Indexing dataSource[0] is possible because this branch requires at least one
                    // record; its BusinessObjectName is the table alias unless a query field
                    // overrides it.
                    string tableAlias = dataSource[0].BusinessObjectName;
                    // When the query lists this alias, the sort is sent with the query's
                    // underlying field name and table alias instead of the business object field
                    // name.
                    if (queryFields != null)
                    {
                        FieldTableAlias qf = queryFields.FirstOrDefault(x => x.FieldAlias.Equals(col.BusinessObjectFieldName, StringComparison.OrdinalIgnoreCase));
                        if (qf != null)
                        {
                            fieldName = qf.FieldName;
                            tableAlias = qf.TableAlias;
                        }
                    }

                    // Header text is HTML-encoded for display, while the field name and table
                    // alias go through EncodeScriptArgument because they sit in quoted script
                    // strings inside the onclick attribute.
                    sb.AppendFormat("<a href=\"javascript:void(0);\" title=\"Sort by {0}\" onclick=\"CW.DataGrid.Sort('{1}','{2}',{3}); return false;\"><span class=\"th-text\">{0}</span>{4}</a>",
                        col.HeaderText.HtmlEncode(), EncodeScriptArgument(fieldName), EncodeScriptArgument(tableAlias), sortOrder, sortOption);

                    sb.Append("</th>");
                }
                else
                {
                    // Columns that are not searchable, and every non-nested column when there are
                    // no records, get a plain header that uses the text as its tooltip and has no
                    // sort handler.
                    sb.AppendFormat("<th scope=\"col\" field=\"{0}\"{1}>", col.BusinessObjectFieldName.HtmlEncode(),
                        col.FieldType == BusinessObjectFieldType.Money ? " class=\"text-right\"" : "");
                    sb.AppendFormat("<a href=\"javascript:void(0);\" title=\"{0}\"><nobr>{0}</nobr></a>", col.HeaderText.HtmlEncode());
                    sb.Append("</th>");
                }
            }

            //add header element for action column, so that body table and header table could have the same amount of columns
            sb.Append("<th scope=\"col\">&nbsp;</th>");

            sb.Append("</tr></thead>");
        }

        /// <summary>
        /// Prepares a value for a single-quoted JavaScript string inside an HTML attribute.
        /// Backslashes are doubled first, so the backslashes added before quotes are not doubled
        /// again, and the result is HTML-encoded last, because the browser decodes the attribute
        /// before the script runs. For example, O'Neil becomes O\'Neil before encoding. Null
        /// becomes an empty string.
        /// </summary>
        private static string EncodeScriptArgument(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'").HtmlEncode();
        }

        /// <summary>
        /// Builds one DataGridHeader per column, in column order. Sort, field, table alias and link
        /// details are filled in only when dataSource has records; with no records each header
        /// carries only its id, type, searchable flag, field name, encoded text and width.
        /// </summary>
        public static IEnumerable<DataGridHeader> BuildGridHeader(List<PublishedDataViewColumn> dataViewColumns, List<OrderBy> sortOptions,
            List<BusinessData> dataSource, List<FieldTableAlias> queryFields, List<GridColumnLink> columnLinks = null)
        {
            List<DataGridHeader> headers = new List<DataGridHeader>();
            foreach (PublishedDataViewColumn column in dataViewColumns)
            {
                DataGridHeader header = new DataGridHeader()
                {
                    FieldId = column.BusinessObjectFieldId,
                    FieldType = (int)column.FieldType,
                    IsSearchable = column.IsSearchable,
                    BusinessObjectFieldName = column.BusinessObjectFieldName,
                    HeaderText = column.HeaderText.HtmlEncode(),
                    Width = column.Width
                };

                headers.Add(header);

                if (dataSource != null && dataSource.Any())
                {
                    string sortOption = "";
                    int sortOrder = 0;
                    if (sortOptions != null && sortOptions.Any())
                    {
                        // Matching works as in RenderHeader, by case-insensitive FieldAlias
                        // equality, but SortClass receives only the class name here rather than
                        // markup.
                        OrderBy orderBy = sortOptions.Find(x => x.FieldAlias.Equals(column.BusinessObjectFieldName, StringComparison.OrdinalIgnoreCase));
                        if (orderBy != null)
                        {
                            sortOption = orderBy.SortOrder == SortOrder.Ascending ? "sortasc" : "sortdesc";

                            //if the sort order is ascending, The new sort order is desc vice versa.
                            if (orderBy.SortOrder == SortOrder.Ascending)
                            {
                                sortOrder = 1;
                            }
                        }
                    }
                    string fieldName = column.BusinessObjectFieldName;
                    // As in RenderHeader, the first record's BusinessObjectName is the default
                    // table alias, replaced together with the field name when a query field has
                    // this alias.
                    string tableAlias = dataSource[0].BusinessObjectName;
                    if (queryFields != null && queryFields.Any())
                    {
                        FieldTableAlias qf = queryFields.Find(x => x.FieldAlias.Equals(column.BusinessObjectFieldName, StringComparison.OrdinalIgnoreCase));
                        if (qf != null)
                        {
                            fieldName = qf.FieldName;
                            tableAlias = qf.TableAlias;
                        }
                    }

                    //indicating that the column will be a nested grid, need to do this after initialise of the header for nested grid.
                    if (column.FieldType == BusinessObjectFieldType.NestedGrid)
                    {
                        // Nested grid columns are marked by setting ImageSizeType to the name of
                        // ImageSizeType.Large.
                        header.ImageSizeType = ImageSizeType.Large.ToString();
                    }
                    header.SortClass = $"{sortOption}";
                    header.SortOrder = sortOrder;
                    header.FieldName = fieldName;
                    header.TableAlias = tableAlias;

                    //find and update grid column link
                    if (columnLinks != null && columnLinks.Any())
                    {
                        // A link must match on both field id and relationship id, so the same
                        // field reached through different relationships can carry different links.
                        var link = columnLinks.Find(x => x.FieldId == column.BusinessObjectFieldId && x.RelationshipId == column.RelationshipId);
                        if (link != null)
                        {
                            // This writes to the shared column object, not only to the header;
                            // BuildGridBody later reads column.UseFieldId to decide whether lookup
                            // and file cells get a record id.
                            column.UseFieldId = link.UseFieldId;
                            header.TargetId = link.TargetId;
                            // UseFieldId on the header is either true or null, never false.
                            header.UseFieldId = link.UseFieldId == true ? true : (bool?)null;
                            header.LookupBusinessObjectName = column.LookupBusinessObjectName;
                        }
                    }
                }
            }

            return headers;
        }

        /// <summary>
        /// Builds one DataGridRow per record, applying column format rules to each cell and then
        /// row format rules to the finished row. A record without an Id gets a new Guid, so that
        /// row's id differs on every call.
        /// </summary>
        public static IEnumerable<DataGridRow> BuildGridBody(List<PublishedDataViewColumn> dataViewColumns, List<BusinessData> records, IUserSetting userSetting, string otherIdField, List<GridFormatRule> formatRules = null)
        {
            List<DataGridRow> rows = new List<DataGridRow>();
            GridFormatRuleResolver ruleResolver = new GridFormatRuleResolver(userSetting);
            foreach (BusinessData record in records)
            {
                // RecordedInError and IsRecordRestricted are either true or null, never false.
                var row = new DataGridRow()
                {
                    RecordedInError = record.RecordedInError == true ? true : (bool?)null,
                    IsRecordRestricted = record.IsRecordRestricted == true ? true : (bool?)null,
                    Id = record.Id ?? Guid.NewGuid()
                };

                // Restricted rows carry only the HTML-encoded owner name and no columns, and they
                // skip both column and row format rules.
                if (row.IsRecordRestricted == true)
                {
                    row.Owner = record.OwnerName.HtmlEncode();
                    rows.Add(row);
                    continue;
                }

                row.Columns = new List<DataGridColumn>();

                foreach (PublishedDataViewColumn column in dataViewColumns)
                {
                    string value = string.Empty;
                    var col = new DataGridColumn();
                    // A field missing from the record leaves the cell text empty, but the cell is
                    // still added and still passes through the column rules, so cell positions
                    // match dataViewColumns.
                    if (record.Contains(column.BusinessObjectFieldName))
                    {
                        value = GetFieldValue(record, column, userSetting).HtmlEncode();
                        // Only lookup and file columns whose UseFieldId is true, for example after
                        // BuildGridHeader applied a column link, get an id read from the field
                        // named by BusinessObjectFieldIdName.
                        if (column.UseFieldId == true)
                        {
                            if (column.FieldType == BusinessObjectFieldType.Lookup || column.FieldType == BusinessObjectFieldType.File)
                            {
                                col.Id = record.GetGuidValue(column.BusinessObjectFieldIdName);
                            }
                        }
                    }
                    //column override
                    col.Text = value;
                    if (column.IsPrimaryField)
                    {
                        col.IsPrimaryField = true;
                    }
                    //this column was required if the tag was create via inline editing
                    else if (!column.IsPrimaryField && otherIdField.IsNotEmpty() && otherIdField.Equals(column.BusinessObjectFieldName))
                    {
                        // A non-primary column named by otherIdField has the flag set to false
                        // explicitly rather than left at its default.
                        col.IsPrimaryField = false;
                    }
                    // Nested grid cells that have a value also carry the file extension the record
                    // reports for that field.
                    if (column.FieldType == BusinessObjectFieldType.NestedGrid && !value.IsEmpty())
                    {
                        col.FileExtenstion = record.GetFileExt(column.BusinessObjectFieldName);
                    }

                    // Column rules run after the text and flags are set, so a rule sees the
                    // encoded display value.
                    ruleResolver.ApplyColumnRule(col, formatRules, column, record);

                    row.Columns.Add(col);
                }

                // Row rules run once, after all cells are built, with the full column list and the
                // record.
                ruleResolver.ApplyRowRule(row, formatRules, dataViewColumns, record);

                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Writes one tr per record with a leading checkbox cell. The checkbox is written on every
        /// row, whether or not multi-select is on.
        /// </summary>
        private static void RenderBody<T>(StringBuilder sb, List<PublishedDataViewColumn> dataViewColumns, List<T> dataSource,
            IUserSetting userSetting, string otherIdField) where T : IBusinessData, new()
        {
            //loop through the data and create table rows.
            sb.Append("<tbody>");
            foreach(T record in dataSource)
            {
                // Row ids take the form gr_ followed by the record id, and the row checkbox passes
                // the same id to CW.DataGrid.SelectRow.
                sb.AppendFormat("<tr id=\"gr_{0}\">", record.Id);

                //add checkbox for each row
                sb.Append("<td>");
                sb.AppendFormat("<input type=\"checkbox\" onclick=\"CW.DataGrid.SelectRow('{0}')\"/>",record.Id);
                sb.Append("</td>");

                // Recorded-in-error is checked before restriction. Either case replaces all data
                // cells with one message cell, whose colspan of 99 stretches it across the
                // remaining columns.
                if (record.RecordedInError == true)
                {
                    sb.Append("<td colspan=\"99\"><i class=\"fas fa-ban\"></i> This record has been recorded in error and is no longer available.</td>");
                }
                else if (record.IsRecordRestricted == true)
                {
                    sb.AppendFormat("<td colspan=\"99\"><i class=\"fas fa-exclamation-triangle\"></i> {0} items with restricted access are not displayed in the data grid</td>", record.OwnerName.HtmlEncode());
                }
                else
                {
                    //get the value of the record under its corresponding column
                    foreach(PublishedDataViewColumn col in dataViewColumns)
                    {
                        // A field absent from the record still gets an empty cell, so later cells
                        // stay under their headers.
                        if (record.Contains(col.BusinessObjectFieldName))
                        {
                            sb.AppendFormat("<td {0}>{1}</td>", col.FieldType == BusinessObjectFieldType.Money ? "class=\"text-right\"" : "",
                                GetFieldValue(record, col, userSetting).HtmlEncode());
                        }
                        else
                        {
                            // field was not define in SELECT, Prepare empty output
                            sb.Append("<td></td>");
                        }
                    }
                }

                sb.Append("</tr>");
            }
            sb.Append("</tbody>");
        }

        /// <summary>
        /// Turns a field into display text. Null becomes an empty string, field types other than
        /// Standard use the record's own formatting, and Standard fields are formatted by data
        /// type, using the user's settings when they are given.
        /// </summary>
        private static string GetFieldValue<T>(T item, PublishedDataViewColumn col, IUserSetting settings)
            where T : IBusinessData, new()
        {
            object value = item.GetValue(col.BusinessObjectFieldName);

            //check is null
            if (value == null)
            {
                return string.Empty;
            }

            // Any field type other than Standard, such as Money or Lookup, is formatted by
            // GetFormattedValue with that field type, whatever its DataType.
            if (col.FieldType != BusinessObjectFieldType.Standard)
            {
                return item.GetFormattedValue(col.BusinessObjectFieldName, settings, col.FieldType);
            }

            switch (col.DataType)
            {
                //return string value for string type using generic method
                case Enums.DataType.Text:
                    return value.ToString();
                //return date value based on the date format setting
                case Enums.DataType.Date:
                    // The value is cast to DateTime and printed with the user's short date format;
                    // without settings it falls back to ToString.
                    return settings != null ? ((DateTime)value).ToString(settings.ShortDateFormat) : value.ToString();
                case Enums.DataType.DateTime:
                    // DateTime values go through GetFormattedLocalDateTimeValue with the settings;
                    // without settings the raw value is printed.
                    return settings != null ? item.GetFormattedLocalDateTimeValue(col.BusinessObjectFieldName, settings) : value.ToString();
                case Enums.DataType.Integer:
                    return value.ToString();
                case Enums.DataType.Decimal:
                    // Decimal and Money fall back to the raw ToString when no settings are given, like the date cases.
                    return settings != null ? value.ToString().ToDecimal(null, 0.0M).ToString(settings.CurrentCulture) : value.ToString();
                case Enums.DataType.Money:
                    // Money values are re-parsed from their text with ToDecimal, passing 0.0M, and
                    // then formatted with the user's currency format.
                    return settings != null ? settings.FormatCurrency(value.ToString().ToDecimal(null, 0.0M)) : value.ToString();
                case Enums.DataType.Boolean:
                    {
                        // Boolean values are cast to bool and shown as Yes or No.
                        if (!(bool)value)
                            return "No";

                        return "Yes";
                    }
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// RenderPager is the custom record navigation control for the grid.
        /// </summary>
        /// <param name="isLookupView"></param>
        /// <param name="currentPage"></param>
        /// <param name="recordsPerPage"></param>
        /// <param name="hasMoreRecords"></param>
        /// <param name="recordCount"></param>
        /// <param name="startNumber"></param>
        /// <returns></returns>
        public static string RenderPager(bool isLookupView, int currentPage, int recordsPerPage, bool hasMoreRecords, int recordCount, int? startNumber = null)
        {
            // Builds the pager: first, previous, current-page and next buttons, followed by a
            // start - end record range. The pager receives no total record count, so the caller
            // decides through hasMoreRecords whether a next page exists.
            StringBuilder sb = new StringBuilder();

            // Page 0 is treated as page 1, both for the buttons and for the range.
            if (currentPage == 0)
            {
                currentPage = 1;
            }

            // Without an explicit startNumber the range begins after the earlier pages; for
            // example, page 3 with 25 per page starts at 51, and 10 records give an end of 60.
            if (!startNumber.HasValue)
            {
                startNumber = currentPage == 1 ? 1 : (recordsPerPage * (currentPage - 1)) + 1;
            }

            //evaluate end numnber
            int? endNumber = startNumber - 1 + recordCount;

            //alter for 0 count results
            if (recordCount == 0)
            {
                // An empty page shows 0 - 0 rather than a range such as 51 - 50.
                startNumber = 0;
                endNumber = 0;
            }

            sb.Append("<ul class=\"pagination float-left\">");
            
            sb.Append(CreateFirstButton(currentPage));
            sb.Append(CreatePreviousButton(currentPage));
            sb.Append(CreateCurrentPageButton(currentPage));
            sb.Append(CreateNextButton(hasMoreRecords, currentPage));

            sb.Append("</ul>");

            sb.AppendFormat("<span class=\"result-count\">{0} - {1}</span>", startNumber, endNumber);

            return sb.ToString();
        }

        /// <summary>
        /// The first-page button always targets page 1 and is disabled while on page 1.
        /// </summary>
        private static string CreateFirstButton(int currentPage)
        {
            return string.Format("<li class=\"page-item{3}\"><a href=\"javascript:void(0);\" class=\"page-link first-page\" onclick=\"return CW.DataGrid.ChangePage({0}); return false;\" title=\"{1}\"><span class=\"sr-only\">{2}</span></a></li>", 1, "Go to first page", "First", currentPage > 1 ? "" : " disabled");
        }

        /// <summary>
        /// Previous targets currentPage - 1, or stays at 1 on the first page, where the button is
        /// also disabled.
        /// </summary>
        private static string CreatePreviousButton(int currentPage)
        {
            return string.Format("<li class=\"page-item{3}\"><a href=\"javascript:void(0);\" class=\"page-link prev-page\" onclick=\"return CW.DataGrid.ChangePage({0}); return false;\" title=\"{1}\"><span>{2}</span></a></li>", currentPage == 1 ? 1 : currentPage - 1, "Go to previous page", "Previous", currentPage > 1 ? "" : " disabled");
        }

        /// <summary>
        /// The current page is shown as an active item with no click handler.
        /// </summary>
        private static string CreateCurrentPageButton(int currentPage)
        {
            return string.Format("<li class=\"page-item active\"><a class=\"page-link current-page bg-secondary\" href=\"javascript:void(0);\">Page {0}</a></li>", currentPage);
        }

        /// <summary>
        /// Next targets currentPage + 1 when enabled; when disabled it has neither a handler nor
        /// text.
        /// </summary>
        private static string CreateNextButton(bool enable, int currentPage)
        {
            if (enable)
            {
                return string.Format("<li class=\"page-item\"><a href=\"javascript:void(0);\" class=\"page-link next-page\" onclick=\"return CW.DataGrid.ChangePage({0}); return false;\" title=\"{1}\"><span>{2}</span></a></li>", currentPage + 1, "Go to next page", "Next");
            }
            else
            {
                return "<li class=\"page-item disabled\"><a class=\"page-link next-page\" href=\"javascript:void(0);\"></a></li>";
            }
        }
    }
}
