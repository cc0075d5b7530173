/*
 * Field-bag record for the drawingtemplate table, whose typed properties read and write named
 * entries through BusinessData's indexer and getters. For each column it also exposes the earlier
 * value and a changed flag, both answered by the base class. Its table, key and primary-field
 * constants equal those in DrawingTemplate, so both classes use the same names.
 */
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DrawingTemplateRecord : BusinessData
    {
        public DrawingTemplateRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        public const string DatabaseTableName = "drawingtemplate";
        public const string DatabasePrimaryKeyName = "drawingtemplateid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Columns a query selects: this list includes validforexport, which has no typed property
        /// here, and leaves out inactive, which Fields does name.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {  DatabasePrimaryKeyName , 
                                   PrimaryFieldName ,
                                   "parentquestionid",
                                   "template",
                                   "validforexport"
                               };
        }

        /// <summary>
        /// Column name constants for building conditions; there is none for the primary key or
        /// validforexport.
        /// </summary>
        public static class Fields
        {
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string ParentQuestionId = "parentquestionid";
            public static readonly string Template = "template";
        }

        // Field: name
        [IgnoreDataMember]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }

        // Field: parentquestionid
        [IgnoreDataMember]
        public Guid? ParentQuestionId { get { return GetGuidValue("parentquestionid"); } set { this["parentquestionid"] = value; } }

        // Field: template
        [IgnoreDataMember]
        public Guid? Template { get { return GetGuidValue("template"); } set { this["template"] = value; } }

        // Reference: parentquestionidName
        [IgnoreDataMember]
        public string ParentQuestionIdName { get { return GetReferenceFieldValueName("parentquestionid"); } set { SetReferenceFieldValueName("parentquestionid", value); } }

        //Previous  
        public string PreviousName { get { return this.GetPreviousFieldValue<string>("name"); } }
        /// <summary>
        /// The Previous getters read the earlier stored value for the same column name through the
        /// base class's previous-value helpers.
        /// </summary>
        public Guid? PreviousParentQuestionId { get { return GetPreviousGuidValue("parentquestionid"); } }
        /// <summary>
        /// Reads the earlier reference display name for parentquestionid, not an id.
        /// </summary>
        public string PreviousParentQuestionIdName { get { return GetPreviousReferenceFieldValueName("parentquestionid"); } }
        /// <summary>
        /// Template has no reference name, so it has no matching Previous name getter.
        /// </summary>
        public Guid? PreviousTemplate { get { return GetPreviousGuidValue("template"); } }

        /// <summary>
        /// Each flag asks the base class about one column name; a renamed column must change here,
        /// in the properties and in GetFieldNames together.
        /// </summary>
        public bool NameHasChanged { get { return HasChanged("name"); } }
        public bool ParentQuestionIdHasChanged { get { return HasChanged("parentquestionid"); } }
        public bool TemplateHasChanged { get { return HasChanged("template"); } }
    }
}
