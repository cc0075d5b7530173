/*
 * Maps product component types between lowercase name strings and ProductComponentType values, in
 * both directions. ToComponentType turns a name into the enum and ToBusinessObject turns the enum
 * back into the name, so each of the 57 names listed round-trips through the pair unchanged. The
 * two switches hold the same pairs as separate tables and share no state. A new component type has
 * to be added to both: otherwise its name parses as Unknown, or its value renders as an empty
 * string.
 */
using TorroVo.Sdk.Enums;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.Helpers
{
    /// <summary>
    /// Coverage tools skip this class, so these mapping tables do not count toward test coverage.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class ProductComponentHelper
    {
        /// <summary>
        /// Matching is exact and case-sensitive, with no trimming. "dataform" gives DataForm, but
        /// "DataForm" or " dataform " give Unknown. A null name matches no case and also falls to
        /// Unknown. Callers never get an exception here and must test for Unknown themselves.
        /// </summary>
        public static ProductComponentType ToComponentType(string name)
        {
            // A string switch compares whole strings, so case order has no effect on the result.
            // The two entries at the end of the list match the same way as the others.
            switch (name)
            {
                // Each name is the enum member name lowercased with no separators. For example,
                // BusinessObjectFunctionParameter becomes "businessobjectfunctionparameter".
                case "autonumber":
                    return ProductComponentType.AutoNumber;
                case "businessfeature":
                    return ProductComponentType.BusinessFeature;
                case "businessmodule":
                    return ProductComponentType.BusinessModule;
                case "businessobject":
                    return ProductComponentType.BusinessObject;
                case "businessobjectactivity":
                    return ProductComponentType.BusinessObjectActivity;
                case "businessobjectevent":
                    return ProductComponentType.BusinessObjectEvent;
                case "businessobjectfield":
                    return ProductComponentType.BusinessObjectField;
                // Names that share a prefix are separate whole-string cases.
                // "businessobjectfunction" never matches "businessobjectfunctionparameter" or
                // "businessobjectfunctionquery", and the reverse holds too.
                case "businessobjectfunction":
                    return ProductComponentType.BusinessObjectFunction;
                case "businessobjectfunctionparameter":
                    return ProductComponentType.BusinessObjectFunctionParameter;
                case "businessobjectfunctionquery":
                    return ProductComponentType.BusinessObjectFunctionQuery;
                case "businessobjectindex":
                    return ProductComponentType.BusinessObjectIndex;
                case "businessobjectindirectrelationship":
                    return ProductComponentType.BusinessObjectIndirectRelationship;
                case "businessobjectprivilege":
                    return ProductComponentType.BusinessObjectPrivilege;
                case "businessobjectrelationship":
                    return ProductComponentType.BusinessObjectRelationship;
                // The dataform family follows the same pattern: "dataform" is the parent, and each
                // child name appends one word, such as "dataformfield" or "dataformtab".
                case "dataform":
                    return ProductComponentType.DataForm;
                case "dataformbanner":
                    return ProductComponentType.DataFormBanner;
                case "dataformevent":
                    return ProductComponentType.DataFormEvent;
                case "dataformfield":
                    return ProductComponentType.DataFormField;
                case "dataformrule":
                    return ProductComponentType.DataFormRule;
                case "dataformscriptfile":
                    return ProductComponentType.DataFormScriptFile;
                case "dataformsection":
                    return ProductComponentType.DataFormSection;
                case "dataformtab":
                    return ProductComponentType.DataFormTab;
                case "dataview":
                    return ProductComponentType.DataView;
                // Multi-word names keep no separator in the string form, so "field_level_security"
                // or "field-level-security" do not match and return Unknown.
                case "fieldlevelsecurity":
                    return ProductComponentType.FieldLevelSecurity;
                case "localizedstring":
                    return ProductComponentType.LocalizedString;
                case "localizedstringvalue":
                    return ProductComponentType.LocalizedStringValue;
                case "metadatatable":
                    return ProductComponentType.MetadataTable;
                case "navigationgroup":
                    return ProductComponentType.NavigationGroup;
                case "navigationitem":
                    return ProductComponentType.NavigationItem;
                case "navigationitemprivilege":
                    return ProductComponentType.NavigationItemPrivilege;
                case "navigationsubgroup":
                    return ProductComponentType.NavigationSubGroup;
                case "optionset":
                    return ProductComponentType.OptionSet;
                case "optionsetvalue":
                    return ProductComponentType.OptionSetValue;
                case "pluginassembly":
                    return ProductComponentType.PluginAssembly;
                case "plugintype":
                    return ProductComponentType.PluginType;
                case "privilege":
                    return ProductComponentType.Privilege;
                // "product" maps only to Product. Longer names such as "productversion" are looked
                // up as their own cases, so a plain prefix is never enough.
                case "product":
                    return ProductComponentType.Product;
                case "productimportlog":
                    return ProductComponentType.ProductImportLog;
                case "productlanguage":
                    return ProductComponentType.ProductLanguage;
                case "productpublisher":
                    return ProductComponentType.ProductPublisher;
                case "productresourcefile":
                    return ProductComponentType.ProductResourceFile;
                case "productversion":
                    return ProductComponentType.ProductVersion;
                case "securityprofile":
                    return ProductComponentType.SecurityProfile;
                case "securityprofileprivilege":
                    return ProductComponentType.SecurityProfilePrivilege;
                // The string spelling is lowercase "sitemap", while the members use Sitemap,
                // SitemapGroup, SitemapNode and SitemapSubGroup. Only the string side is
                // case-sensitive here.
                case "sitemap":
                    return ProductComponentType.Sitemap;
                case "sitemapgroup":
                    return ProductComponentType.SitemapGroup;
                case "sitemapnode":
                    return ProductComponentType.SitemapNode;
                case "sitemapsubgroup":
                    return ProductComponentType.SitemapSubGroup;
                case "splashscreen":
                    return ProductComponentType.SplashScreen;
                case "splashscreenitem":
                    return ProductComponentType.SplashScreenItem;
                case "supportedproductcustomization":
                    return ProductComponentType.SupportedProductCustomization;
                // The toolbar entries mirror the navigation entries: a parent, an item, an item
                // privilege and, for toolbars, a script file.
                case "toolbar":
                    return ProductComponentType.Toolbar;
                case "toolbaritem":
                    return ProductComponentType.ToolbarItem;
                case "toolbaritemprivilege":
                    return ProductComponentType.ToolbarItemPrivilege;
                case "toolbarscriptfile":
                    return ProductComponentType.ToolbarScriptFile;
                case "businessmodulegroup":
                    return ProductComponentType.BusinessModuleGroup;
                case "businessobjectadvancedfilter":
                    return ProductComponentType.BusinessObjectAdvancedFilter;
                // Any string without a case lands here, including null and the empty string.
                // Because ToBusinessObject has no case for Unknown, passing this result back in
                // yields "", not the original name.
                default:
                    return ProductComponentType.Unknown;
            }
        }

        /// <summary>
        /// Returns the lowercase name for a component type, the exact inverse of ToComponentType
        /// for the listed members. For example, ToolbarItemPrivilege gives "toolbaritemprivilege",
        /// and feeding that string back in gives ToolbarItemPrivilege again.
        /// </summary>
        public static string ToBusinessObject(ProductComponentType componentType)
        {
            // This switch has no default. Values with no case, such as Unknown or an out-of-range
            // integer cast to the enum, leave it and reach the final return.
            switch (componentType)
            {
                case ProductComponentType.AutoNumber:
                    return "autonumber";
                case ProductComponentType.BusinessFeature:
                    return "businessfeature";
                case ProductComponentType.BusinessModule:
                    return "businessmodule";
                // In this table BusinessModuleGroup sits in alphabetical position. In
                // ToComponentType it appears near the end, which changes nothing because each case
                // is an independent constant match.
                case ProductComponentType.BusinessModuleGroup:
                    return "businessmodulegroup";
                case ProductComponentType.BusinessObject:
                    return "businessobject";
                case ProductComponentType.BusinessObjectActivity:
                    return "businessobjectactivity";
                case ProductComponentType.BusinessObjectEvent:
                    return "businessobjectevent";
                case ProductComponentType.BusinessObjectField:
                    return "businessobjectfield";
                case ProductComponentType.BusinessObjectFunction:
                    return "businessobjectfunction";
                case ProductComponentType.BusinessObjectFunctionParameter:
                    return "businessobjectfunctionparameter";
                case ProductComponentType.BusinessObjectFunctionQuery:
                    return "businessobjectfunctionquery";
                case ProductComponentType.BusinessObjectIndex:
                    return "businessobjectindex";
                case ProductComponentType.BusinessObjectIndirectRelationship:
                    return "businessobjectindirectrelationship";
                case ProductComponentType.BusinessObjectPrivilege:
                    return "businessobjectprivilege";
                case ProductComponentType.BusinessObjectRelationship:
                    return "businessobjectrelationship";
                // Each string returned below is spelled identically to its case label in
                // ToComponentType. Changing one side alone breaks the round trip for that
                // component.
                case ProductComponentType.DataForm:
                    return "dataform";
                case ProductComponentType.DataFormBanner:
                    return "dataformbanner";
                case ProductComponentType.DataFormEvent:
                    return "dataformevent";
                case ProductComponentType.DataFormField:
                    return "dataformfield";
                case ProductComponentType.DataFormRule:
                    return "dataformrule";
                case ProductComponentType.DataFormScriptFile:
                    return "dataformscriptfile";
                case ProductComponentType.DataFormSection:
                    return "dataformsection";
                case ProductComponentType.DataFormTab:
                    return "dataformtab";
                case ProductComponentType.DataView:
                    return "dataview";
                case ProductComponentType.FieldLevelSecurity:
                    return "fieldlevelsecurity";
                case ProductComponentType.LocalizedString:
                    return "localizedstring";
                case ProductComponentType.LocalizedStringValue:
                    return "localizedstringvalue";
                case ProductComponentType.MetadataTable:
                    return "metadatatable";
                case ProductComponentType.NavigationGroup:
                    return "navigationgroup";
                case ProductComponentType.NavigationItem:
                    return "navigationitem";
                case ProductComponentType.NavigationItemPrivilege:
                    return "navigationitemprivilege";
                case ProductComponentType.NavigationSubGroup:
                    return "navigationsubgroup";
                case ProductComponentType.OptionSet:
                    return "optionset";
                case ProductComponentType.OptionSetValue:
                    return "optionsetvalue";
                case ProductComponentType.PluginAssembly:
                    return "pluginassembly";
                case ProductComponentType.PluginType:
                    return "plugintype";
                case ProductComponentType.Privilege:
                    return "privilege";
                case ProductComponentType.Product:
                    return "product";
                case ProductComponentType.ProductImportLog:
                    return "productimportlog";
                case ProductComponentType.ProductLanguage:
                    return "productlanguage";
                case ProductComponentType.ProductPublisher:
                    return "productpublisher";
                case ProductComponentType.ProductResourceFile:
                    return "productresourcefile";
                case ProductComponentType.ProductVersion:
                    return "productversion";
                case ProductComponentType.SecurityProfile:
                    return "securityprofile";
                case ProductComponentType.SecurityProfilePrivilege:
                    return "securityprofileprivilege";
                case ProductComponentType.Sitemap:
                    return "sitemap";
                case ProductComponentType.SitemapGroup:
                    return "sitemapgroup";
                case ProductComponentType.SitemapNode:
                    return "sitemapnode";
                case ProductComponentType.SitemapSubGroup:
                    return "sitemapsubgroup";
                case ProductComponentType.SplashScreen:
                    return "splashscreen";
                case ProductComponentType.SplashScreenItem:
                    return "splashscreenitem";
                case ProductComponentType.SupportedProductCustomization:
                    return "supportedproductcustomization";
                case ProductComponentType.Toolbar:
                    return "toolbar";
                case ProductComponentType.ToolbarItem:
                    return "toolbaritem";
                case ProductComponentType.ToolbarItemPrivilege:
                    return "toolbaritemprivilege";
                case ProductComponentType.ToolbarScriptFile:
                    return "toolbarscriptfile";
                // BusinessObjectAdvancedFilter is the last mapped value. Anything after it in the
                // enum needs its own case here to get a name.
                case ProductComponentType.BusinessObjectAdvancedFilter:
                    return "businessobjectadvancedfilter";
            }

            // Unmapped values come back as an empty string rather than null or an exception.
            // Callers that build queries or lookups from the name should check for "".
            return "";
        }
    }
}
