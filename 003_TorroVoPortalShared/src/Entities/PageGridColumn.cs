/*
 * Settings for one widget cell in a page grid, reached from PageGridLayout through a row's Columns
 * list. Type picks the widget, and the grouped members hold what each kind of widget reads: a
 * target page for navigation buttons, a save message, save action and add-new flag for data forms,
 * list export for views and grids, and a function name and action id for lists. Members that no
 * widget kind uses are left at their defaults.
 */
using TorroVo.Portal.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    public class PageGridColumn
    {
        [DataMember]
        public WebsiteWidgetType Type { get; set; }

        /// <summary>
        /// The column ID, generated in the UI when the page grid is edited
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Title { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ColumnSize { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? BusinessObjectId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? DataViewId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? DataFormId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string HtmlFile { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool UseResourceFile { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string WebsiteWidgetControl { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool Visible { get; set; }

        #region Navigation Button Specific

        [DataMember(EmitDefaultValue = false)]
        public string TargetPage { get; set; }

        #endregion

        #region DataFormWidget Specific

        [DataMember(EmitDefaultValue = false)]
        public string SaveMessage { get; set; }

        /// <summary>
        /// Save action - save and continue or save and cancel
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? DataFormSaveAction { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool DisplayAddNew { get; set; }

        #endregion

        #region Views/Grid Specific

        [DataMember(EmitDefaultValue = false)]
        public bool AllowListExport { get; set; }

        #endregion

        #region List Specific

        [DataMember(EmitDefaultValue = false)]
        public string FunctionName { get; set; }

        /// <summary>
        /// Lets list gauge if to show page for dataform
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ListActionId { get; set; }

        #endregion

        [DataMember(EmitDefaultValue = false)]
        public Guid? SplashScreenId { get; set; }

        /// <summary>
        /// Computed from Type on every read. It is true only for ListView and GridView, and false
        /// for every other Type, including the enum's default. IgnoreDataMember marks it to be left
        /// out of serialized data.
        /// </summary>
        [IgnoreDataMember]
        public bool IsViewWidget => this.Type == WebsiteWidgetType.ListView || this.Type == WebsiteWidgetType.GridView;

        /// <summary>
        /// Has no initializer, so it is null until set. The layout and row classes differ: their
        /// constructors create their lists.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<Guid> ViewIds { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Error { get; set; }
    }
}
