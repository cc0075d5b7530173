/*
 * Holds a product export: the product's header fields, one list of records per component kind, and
 * lists of dependent products, dependent components, exclusions and change sets.
 * GetTotalComponents reports how many of these lists hold anything, using HasValues to turn each
 * list into 0 or 1. Only the four dependency-style lists are created by the constructor. Every
 * record list stays null until a caller assigns it, so any code that reads them must allow for
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    public class ProductExport
    {
        /// <summary>
        /// Only these four lists start out empty. The record lists from ProductLanguages down to
        /// FieldLevelSecurities are left null.
        /// </summary>
        public ProductExport()
        {
            DependentProducts = new List<Product>();
            DependentComponents = new List<Component>();
            Exclusions = new List<Component>();
            ChangeSets = new List<ChangeSet>();
        }

        /// <summary>
        /// Header fields of the exported product. ProductType is a plain int, and nothing in this
        /// class maps it to an enum.
        /// </summary>
        public Guid ProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public bool IsCustomizable { get; set; }
        public string Version { get; set; }
        public bool SystemDefined { get; set; }
        public bool CanBeRemoved { get; set; }
        public int ProductType { get; set; }
        public Guid PublisherId { get; set; }
        public string PublisherName { get; set; }

        /// <summary>
        /// One list per kind of component record. Each one is null until set, and
        /// GetTotalComponents counts a null list the same as an empty one.
        /// </summary>
        public List<ProductLanguageRecord> ProductLanguages { get; set; }
        public List<LocalizedStringRecord> LocalizedStrings { get; set; }
        public List<BusinessObjectRecord> BusinessObjects { get; set; }
        public List<PrivilegeRecord> Privileges { get; set; }
        public List<SplashScreenRecord> SplashScreens { get; set; }
        public List<SplashScreenItemRecord> SplashScreenItems { get; set; }
        public List<OptionSetRecord> OptionSets { get; set; }
        public List<OptionSetValueRecord> OptionSetValues { get; set; }
        public List<BusinessObjectFieldRecord> BusinessObjectFields { get; set; }
        public List<DataFormBannerRecord> DataFormBanners { get; set; }
        public List<DataFormRecord> DataForms { get; set; }
        public List<DataFormTabRecord> DataFormTabs { get; set; }
        public List<DataFormSectionRecord> DataFormSections { get; set; }
        public List<DataViewRecord> DataViews { get; set; }
        public List<BusinessObjectRelationshipRecord> BusinessObjectRelationships { get; set; }
        public List<BusinessObjectIndirectRelationshipRecord> BusinessObjectIndirectRelationships { get; set; }
        public List<DataFormFieldRecord> DataFormFields { get; set; }
        public List<NavigationGroupRecord> NavigationGroups { get; set; }
        public List<NavigationSubGroupRecord> NavigationSubGroups { get; set; }
        public List<NavigationItemRecord> NavigationItems { get; set; }
        public List<NavigationItemPrivilegeRecord> NavigationItemPrivileges { get; set; }
        public List<DataFormScriptFileRecord> DataFormScriptFiles { get; set; }
        public List<AutoNumberRecord> AutoNumbers { get; set; }
        public List<BusinessObjectAdvancedFilterRecord> AdvancedFilters { get; set; }
        public List<DataFormRuleRecord> DataFormRules { get; set; }
        public List<DataFormEventRecord> DataFormEvents { get; set; }
        public List<ToolbarRecord> Toolbars { get; set; }
        public List<ToolbarItemRecord> ToolbarItems { get; set; }
        public List<ToolbarScriptFileRecord> ToolbarScriptFiles { get; set; }
        public List<PluginAssemblyRecord> PluginAssemblies { get; set; }
        public List<PluginTypeRecord> PluginTypes { get; set; }
        public List<BusinessObjectEventRecord> BusinessObjectEvents { get; set; }
        public List<ToolbarItemPrivilegeRecord> ToolbarItemPrivileges { get; set; }
        public List<BusinessObjectActivityRecord> BusinessObjectActivities { get; set; }
        public List<BusinessObjectIndexRecord> BusinessObjectIndexes { get; set; }
        public List<ProductResourceFileRecord> ProductResourceFiles { get; set; }
        public List<SecurityProfileRecord> SecurityProfiles { get; set; }
        public List<SitemapRecord> Sitemaps { get; set; }
        public List<SitemapGroupRecord> SitemapGroups { get; set; }
        public List<SitemapSubGroupRecord> SitemapSubGroups { get; set; }
        public List<SitemapNodeRecord> SitemapNodes { get; set; }
        public List<BusinessObjectPrivilegeRecord> BusinessObjectPrivileges { get; set; }
        public List<SecurityProfilePrivilegeRecord> SecurityProfilePrivileges { get; set; }
        public List<FieldLevelSecurityRecord> FieldLevelSecurities { get; set; }


        /// <summary>
        /// Created empty in the constructor. DependentProducts, DependentComponents and ChangeSets
        /// are not part of the GetTotalComponents sum, but Exclusions is.
        /// </summary>
        public List<Product> DependentProducts { get; set; }
        public List<Component> DependentComponents { get; set; }
        public List<Component> Exclusions { get; set; }
        public List<ChangeSet> ChangeSets { get; set; }

        /// <summary>
        /// Counts how many collections are non-empty, not how many records they hold. The sum
        /// covers Exclusions plus all 44 record lists, so the result always lies between 0 and 45.
        /// </summary>
        public int GetTotalComponents()
        {


            // Example: Exclusions holds 3 items, BusinessObjects holds 10, and every other list is
            // null or empty. The sum is then 1 + 1 = 2, not 13.
            var excludedRecords = 0
             + HasValues(Exclusions)
             + HasValues(AutoNumbers)
             + HasValues(BusinessObjects)
             + HasValues(BusinessObjectActivities)
             + HasValues(BusinessObjectEvents)
             + HasValues(BusinessObjectFields)
             + HasValues(BusinessObjectIndexes)
             + HasValues(BusinessObjectIndirectRelationships)
             + HasValues(BusinessObjectPrivileges)
             + HasValues(BusinessObjectRelationships)
             + HasValues(DataForms)
             + HasValues(DataFormBanners)
             + HasValues(DataFormEvents)
             + HasValues(DataFormFields)
             + HasValues(DataFormRules)
             + HasValues(DataFormScriptFiles)
             + HasValues(DataFormSections)
             + HasValues(DataFormTabs)
             + HasValues(DataViews)
             + HasValues(LocalizedStrings)
             + HasValues(NavigationGroups)
             + HasValues(NavigationItems)
             + HasValues(NavigationItemPrivileges)
             + HasValues(NavigationSubGroups)
             + HasValues(OptionSets)
             + HasValues(OptionSetValues)
             + HasValues(PluginAssemblies)
             + HasValues(PluginTypes)
             + HasValues(Privileges)
             + HasValues(ProductLanguages)
             + HasValues(ProductResourceFiles)
             + HasValues(SecurityProfiles)
             + HasValues(SecurityProfilePrivileges)
             + HasValues(Sitemaps)
             + HasValues(SitemapGroups)
             + HasValues(SitemapNodes)
             + HasValues(SitemapSubGroups)
             + HasValues(SplashScreens)
             + HasValues(SplashScreenItems)
             + HasValues(Toolbars)
             + HasValues(ToolbarItems)
             + HasValues(ToolbarItemPrivileges)
             + HasValues(ToolbarScriptFiles)
             + HasValues(FieldLevelSecurities)
             + HasValues(AdvancedFilters);

            // The local is named excludedRecords, but it holds the count of non-empty collections
            // summed above.
            return excludedRecords;





        }

        /// <summary>
        /// Returns 1 when the list is non-null and has at least one element, and 0 otherwise. A
        /// null list is therefore never dereferenced.
        /// </summary>
        private int HasValues<T>(List<T> collection)
        {

            if(collection!=null && collection.Any())
            {
                return 1;
            }
            return 0;

        }
    }

}
