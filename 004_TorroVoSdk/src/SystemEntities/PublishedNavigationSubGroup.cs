/*
 * Serializable navigation subgroup holding an ordered list of navigation items. The helper methods
 * build each item by concatenating a target page with query parameters, then append it. AddItem
 * targets metadatalistpage.aspx. The first AddConfigItem targets listpage.aspx. The second
 * AddConfigItem uses a page the caller supplies. The last AddItem copies fields from an existing
 * NavigationItem. LabelId and OrderByText are excluded from serialization.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedNavigationSubGroup
    {
        public PublishedNavigationSubGroup()
        {
            NavigationItems = new List<PublishedNavigationItem>();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string UniqueName { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public List<PublishedNavigationItem> NavigationItems { get; set; }

        [IgnoreDataMember]
        public Guid? LabelId { get; set; }
        [IgnoreDataMember]
        public bool OrderByText { get; set; }
        /// <summary>
        /// UniqueName falls back to the business object name when navItemName is null. Each
        /// optional part is appended only when it is set: componentType as its int value when not
        /// Unknown, editPage and filterByField when IsEmpty reports false, and the two flags only
        /// when true. Example: AddItem("contact", "Contacts", editPage: "edit.aspx", viewonly:
        /// true) gives the target
        /// "metadatalistpage.aspx?type=contact&amp;editpage=edit.aspx&amp;viewonly=true".
        /// </summary>
        internal void AddItem(string businessObjectName, string label = "", string navItemName = null, ProductComponentType componentType = ProductComponentType.Unknown, string editPage = null, string filterByField = null, bool viewonly = false,bool hideNewRecordButton=false)
        {
            this.NavigationItems.Add(new PublishedNavigationItem()
            {
                UniqueName = navItemName == null ? businessObjectName : navItemName,
                Label = label,
                PassParameters = true,
                TargetPageOrView = "metadatalistpage.aspx?type=" + businessObjectName + (componentType == ProductComponentType.Unknown ? "" : string.Format("&componentType={0}", (int)componentType)) + (editPage.IsEmpty() ? "" : "&editpage=" + editPage) + (filterByField.IsEmpty() ? "" : "&pfieldidname=" + filterByField) + (!viewonly ? "" : "&viewonly=true") + (!hideNewRecordButton ? "" : "&hidenewrecordbutton=true"),
                ItemType = NavigationItemType.PageOrMobileView,
                ChildRecordBusinessObjectName = businessObjectName
            });
        }



        /// <summary>
        /// UniqueName is always "nav" followed by the business object name, so two config items for
        /// the same object get the same name. tenantId is written with the Guid's default string
        /// format. Example: AddConfigItem("team", "Teams", "team.png", someId) gives
        /// "listpage.aspx?type=team&amp;tenantid=" followed by that Guid. UserResourcePath is set
        /// to true.
        /// </summary>
        internal void AddConfigItem(string businessObjectName, string label,  string image, Guid? tenantId = null,string editPage="",string filterByField="",bool viewonly=false,bool hideNewRecordButton=false)
        {
            this.NavigationItems.Add(new PublishedNavigationItem()
            {
                UniqueName = "nav" + businessObjectName,
                Label = label,
                PassParameters = true,
                TargetPageOrView = "listpage.aspx?type=" + businessObjectName + (!tenantId.HasValue ? "" : string.Format("&tenantid={0}", tenantId)) + (editPage.IsEmpty() ? "" : "&editpage=" + editPage) + (filterByField.IsEmpty() ? "" : "&pfieldidname=" + filterByField) + (!viewonly ? "" : "&viewonly=true") + (!hideNewRecordButton ? "" : "&hidenewrecordbutton=true"),
                ItemType = NavigationItemType.PageOrMobileView,
                ChildRecordBusinessObjectName = businessObjectName,
                ImageName = image,
                UserResourcePath=true
            });
        }

        /// <summary>
        /// Passing a string as the fourth argument selects this overload, because in the other
        /// overload the fourth parameter is a Guid?. tenantId is appended with "?", so the result
        /// is only well formed when pageName has no query string of its own.
        /// </summary>
        internal void AddConfigItem(string businessObjectName, string label,  string image,string pageName, Guid? tenantId = null)
        {
            this.NavigationItems.Add(new PublishedNavigationItem()
            {
                UniqueName = "nav" + businessObjectName,
                Label = label,
                PassParameters = true,
                TargetPageOrView = pageName + (!tenantId.HasValue ? "" : string.Format("?tenantid={0}", tenantId)),
                ItemType = NavigationItemType.PageOrMobileView,
                ChildRecordBusinessObjectName = businessObjectName,
                ImageName = image,
                UserResourcePath=true
            });
        }

        /// <summary>
        /// Copies an existing item. The label comes from LabelIdName, and a null PassParameters
        /// becomes false. ChildRecordBusinessObjectName is not set, and ItemType is forced to
        /// PageOrMobileView.
        /// </summary>
        internal void AddItem(NavigationItem item)
        {
            this.NavigationItems.Add(new PublishedNavigationItem()
            {
                UniqueName =item.UniqueName,
                Label =item.LabelIdName,
                ImageName= item.ImageName,
                PassParameters = item.PassParameters.GetValueOrDefault(),
                TargetPageOrView =item.TargetPageOrView,
                ItemType = NavigationItemType.PageOrMobileView
            });
        }
    }


}
