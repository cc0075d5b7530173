/*
 * Adds cache settings and a default screen view to BusinessObjectFunction. Name exposes
 * FunctionName, and entries are cached under their BusinessObjectId as group 1 only. DataView
 * defines the published columns.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Interface;

    using LorvoVia.Foundation;
    using LorvoVia.Foundation.Interface;
    using LorvoVia.Foundation.Extensions;
    
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Data;
    using System.ServiceModel;
    using Query = TorroVo.Sdk.Query;
    using ServiceRequest = TorroVo.Sdk.ServiceRequest;
        
    /// <summary>
    /// Business Object Function description
    /// </summary>
    public partial class BusinessObjectFunction : ICacheData
    {          
        /// <summary> 
        /// Gets the name of the entry.
        /// </summary>
        /// <value>The name of the entry.</value>
        public string Name { get { return this.FunctionName; } }

        #region "ICacheData implementation"

        /// <summary>
        /// Reads BusinessObjectId.Value, so an entry without a business object id throws
        /// InvalidOperationException when its group is requested.
        /// </summary>
        public Guid CacheGroupId1 { get { return this.BusinessObjectId.Value; } }

        public bool StoreByName { get { return false; } }

        /// <summary>
        /// Group 1 is the only storage flag returned as true; the name and group 2 flags are false,
        /// and empty field names and Guid.Empty fill their members.
        /// </summary>
        public bool StoreByGroupId1 { get { return true; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return ""; } }

        public string GroupId2Field { get { return ""; } }

        public string CacheNameField { get { return ""; } }
        #endregion

        #region "View Definition"

        /// <summary>
        /// Data view for Business Object Function based screens
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                // Each read of DataView builds a new view marked as the default, with these four
                // columns followed by the ones AddStandardColumns adds.
                var view = new PublishedDataView() { DefaultView = true };

                view.AddColumn(BusinessObjectFunctionProperties.FunctionName, "Function Name", 250, 1, true);
                view.AddColumn(BusinessObjectFunctionProperties.BusinessObjectFieldIdName, "Return Field Name", 250, 2);
                view.AddColumn(BusinessObjectFunctionProperties.SystemCreated, "System Created?", 150, 3);
                view.AddColumn(BusinessObjectFunctionProperties.CanBeCustomized, "Customizable?", 120, 4);

                view.AddStandardColumns();

                return view;
            }
        }

        #endregion
    }
}
