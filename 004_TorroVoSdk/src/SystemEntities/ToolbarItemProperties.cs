namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Toolbar Item
    /// Centralized location for toolbar items. Can be linked to a toolbar, web area, or quick action via Toolbar Item Link.
    /// </summary>
    public static class ToolbarItemProperties
    {
        /// <summary>
        ///  Constant Name for Entity Name
        /// </summary>
        public static readonly string DatabaseTableName = "toolbaritem";

        /// <summary>
        ///  Constant Name for Primary Key Field
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = "toolbaritemid";

        /// <summary>
        ///  Constant Name for Primary Field
        /// </summary>
        public static readonly string PrimaryFieldName = "name";
        
        //<summary>
        //Name of the Toolbar this Toolbar Item is on
        //</summary>
        public static readonly string ToolbarId = "toolbarid";

        /// <summary>
        /// Column name constants used to build queries; they must match the toolbaritem table
        /// columns exactly.
        /// </summary>
        public static readonly string Name = "name";
        
        //<summary>
        //Name of the child action that will be called on click of the button
        //</summary>
        public static readonly string Action = "action";
        
        //<summary>
        //Labels used to dynamically change Toolbar Name and Tooltips
        //</summary>
        public static readonly string LabelId = "labelid";
        
        //<summary>
        //Labels used to dynamically change Toolbar Name and Tooltips
        //</summary>
        public static readonly string TooltipId = "tooltipid";
        
        //<summary>
        //Declares the click behaviour of the button. Provides flexibility for external redirects.
        //</summary>
        public static readonly string Url = "url";
        
        //<summary>
        //Indicates whether or not the toolbar item should be available when a record is being created
        //</summary>
        public static readonly string AvailableInCreateMode = "availableincreatemode";
        
        //<summary>
        //Indicates whether or not the toolbar item should be available when an item is read-only
        //</summary>
        public static readonly string AvailableInInactiveMode = "availableininactivemode";
        
        //<summary>
        //Used to sort the order of the toolbar items on a Toolbar
        //E.g:FileEdit=1, FileDelete=2, EditNew=3,EditCopy=4
        //</summary>
        public static readonly string DisplayOrder = "displayorder";
        
        //<summary>
        //Indicates if information about the record should be passed to the child action when the action is called
        //</summary>
        public static readonly string PassParameters = "passparameters";
        
        //<summary>
        //The filename of the image used for the button (for menu bar items only)
        //</summary>
        public static readonly string ImageName = "imagename";
        
        //<summary>
        //Indicates if user has to have all the privileges attached to this toolbar item to be able to see it, or just one privilege is enough
        //</summary>
        public static readonly string NeedAllPrivileges = "needallprivileges";
        
        //<summary>
        //The name of the JavaScript function to call for this item
        //</summary>
        public static readonly string FunctionName = "functionname";
        
        //<summary>
        //Whether this item appears in the toolbar
        //</summary>
        public static readonly string Visible = "visible";
        /// <summary>
        /// Column names with no description of their own; they follow the same naming rule as the
        /// rest.
        /// </summary>
        public static readonly string AvailableInUpdateMode = "availableinupdatemode";
        public static readonly string DisplayInActionMenu = "displayinactionmenu";
        public static readonly string CanBeCustomized = "canbecustomized";
        
        /// <summary>
        /// Lookup to the originating product; its display name is read through
        /// OriginatingProductIdName.
        /// </summary>
        public static readonly string OriginatingProductId = "originatingproductid";
        
        //<summary>
        //Whether the MI is system created or not. If it is, it will be blocked from editing in PCR
        //</summary>
        public static readonly string SystemCreated = "systemcreated";
        
        /// <summary>
        /// Lookup id columns whose display names come through the matching _cwname fields below.
        /// </summary>
        public static readonly string BusinessFeatureId = "businessfeatureid";
        
        public static readonly string BusinessModuleId = "businessmoduleid";
        
        //<summary>
        //Indicates whether or not to disable the quick action in offline mode
        //</summary>
        public static readonly string DisableInOfflineMode = "disableinofflinemode";
        
        //<summary>
        //Indicates whether or not the quick action found in toolbar should be displayed in drawer mode
        //</summary>
        public static readonly string DisplayInDrawerMode = "displayindrawermode";
        
        //<summary>
        //Related Entity's Name field
        //</summary>
        public static readonly string BusinessFeatureIdName = "businessfeatureid_cwname";
        
        //<summary>
        //Related Entity's Name field
        //</summary>
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        
        //<summary>
        //Related Entity's Name field
        //</summary>
        public static readonly string ToolbarIdName = "toolbarid_cwname";
        
        //<summary>
        //Related Entity's Name field
        //</summary>
        public static readonly string TooltipIdName = "tooltipid_cwname";
        
        //<summary>
        //Related Entity's Name field
        //</summary>
        public static readonly string LabelIdName = "labelid_cwname";
        
        //<summary>
        //Related Entity's Name field
        //</summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        
        //<summary>
        //Related Entity's Name field
        //</summary>
        public static readonly string ActionName = "action_cwname";
        
        /// <summary>
        /// Maximum lengths in characters for the matching text fields; values longer than these are
        /// expected to be rejected or cut before saving.
        /// </summary>
        public static readonly int Name_MaxLength = 100;
        
        public static readonly int Url_MaxLength = 2000;
        
        public static readonly int ImageName_MaxLength = 500;
        
        public static readonly int FunctionName_MaxLength = 500;
        
        /// <summary>
        /// Name fields of related records carry the length limit of the related table's name
        /// column, not of a column on toolbaritem.
        /// </summary>
        public static readonly int BusinessFeatureIdName_MaxLength = 200;
        
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        
        /// <summary>
        /// Label and tooltip names allow up to 4000 characters, much longer than the other name
        /// fields.
        /// </summary>
        public static readonly int TooltipIdName_MaxLength = 4000;
        
        public static readonly int LabelIdName_MaxLength = 4000;
        
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        
        /// <summary>
        /// The toolbar name limit equals Name_MaxLength at 100, while the product, feature and
        /// module names allow 200.
        /// </summary>
        public static readonly int ToolbarIdName_MaxLength = 100;
    }
}
