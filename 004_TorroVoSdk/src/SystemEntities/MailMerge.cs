/*
 * Maps one row of the mailmerge table onto typed properties over BusinessData. The column names in
 * Fields drive every accessor, the column list returned by GetFieldNames, and the two query
 * builders. No property keeps state of its own: each one reads or writes by column name through
 * base-class accessors. For each column the class offers the current value, a previous value and a
 * changed flag, and reference columns also get display names. The query methods return a
 * DataQuery, either for one row matched on mailmergeid or for every row with no condition.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using System.Web;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using TorroVo.Sdk.Query;
    using LorvoVia.Foundation.Interface;

    /// <summary>
    /// Every value property carries IgnoreDataMember, and the Previous and HasChanged properties
    /// carry no DataMember. Under this DataContract none of them is written as a member of its own.
    /// </summary>
    [DataContract]
    public class MailMerge : BusinessData
    {
        /// <summary>
        /// The table name and key column are passed to the base constructor and used again by both
        /// query builders, so changing either here changes all of them at once.
        /// </summary>
        public const string DatabaseTableName = "mailmerge";
        public const string DatabasePrimaryKeyName = "mailmergeid";
        /// <summary>
        /// Holds the same string as Fields.Name.
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// The entries are static readonly rather than const, so they cannot serve as switch case
        /// labels or attribute arguments. Each value must match a column name exactly, because
        /// every property, the column list and the queries look columns up by these strings.
        /// </summary>
        public static class Fields
        {
            public static readonly string AllowEmailActivity = "allowemailactivity";
            public static readonly string AssociatedBusinessObjectId = "associatedbusinessobjectid";
            public static readonly string Body = "body";
            public static readonly string CategoryId = "categoryid";
            public static readonly string Description = "description";
            public static readonly string DisablePDFTableLayout = "disablepdftablelayout";
            public static readonly string Inactive = "inactive";
            public static readonly string LanguageId = "languageid";
            public static readonly string LargePrintTemplateFileId = "largeprinttemplatefileid";
            public static readonly string Name = "name";
            public static readonly string PageNumbering = "pagenumbering";
            public static readonly string PluginTypeId = "plugintypeid";
            public static readonly string PrintFileTypeId = "printfiletypeid";
            public static readonly string ProtectiveMarkingSchemeId = "protectivemarkingschemeid";
            public static readonly string RecipientId = "recipientid";
            public static readonly string StatusId = "statusid";
            public static readonly string SubCategoryId = "subcategoryid";
            public static readonly string TemplateFileId = "templatefileid";
            public static readonly string UseBillingEmailAddress = "usebillingemailaddress";
            public static readonly string UseSectionBreak = "usesectionbreak";
            public static readonly string ViewableById = "viewablebyid";
        }

        /// <summary>
        /// Returns 25 names: the 21 Fields entries, the primary key, and three columns that have no
        /// Fields entry or property here (ownerid, owningbusinessunitid and validforexport). A new
        /// array is built on each call, so a caller that edits the result does not affect later
        /// calls. A new column needs a Fields entry, a place in this list and a property, or it
        /// will not be loaded by the query builders.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { Fields.AllowEmailActivity, Fields.AssociatedBusinessObjectId, Fields.Body, Fields.CategoryId, Fields.Description, Fields.DisablePDFTableLayout, Fields.Inactive, Fields.LanguageId, Fields.LargePrintTemplateFileId, DatabasePrimaryKeyName, Fields.Name, "ownerid", "owningbusinessunitid", Fields.PageNumbering, Fields.PluginTypeId, Fields.PrintFileTypeId, Fields.ProtectiveMarkingSchemeId, Fields.RecipientId, Fields.StatusId, Fields.SubCategoryId, Fields.TemplateFileId, Fields.UseBillingEmailAddress, Fields.UseSectionBreak, "validforexport", Fields.ViewableById };
        }

        /// <summary>
        /// Passes the table and key names to BusinessData, which the base accessors rely on for
        /// this record.
        /// </summary>
        public MailMerge()
          : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Properties

        /// <summary>
        /// Each value property follows this pattern. The getter reads by column name through a base
        /// accessor, and the setter assigns through the base indexer with the same name. Both
        /// directions must use the same Fields entry, or a write would land in a different column
        /// from the one read back.
        /// </summary>
        [IgnoreDataMember]
        public bool? AllowEmailActivity
        {
            get { return this.GetFieldValue<bool?>(Fields.AllowEmailActivity); }
            set { this[Fields.AllowEmailActivity] = value; }
        }

        /// <summary>
        /// Guid? columns are read through GetGuidValue, while bool?, Int32? and String columns use
        /// GetFieldValue&lt;T&gt;; writes go through the indexer for all types.
        /// </summary>
        [IgnoreDataMember]
        public Guid? AssociatedBusinessObjectId
        {
            get { return this.GetGuidValue(Fields.AssociatedBusinessObjectId); }
            set { this[Fields.AssociatedBusinessObjectId] = value; }
        }

        [IgnoreDataMember]
        public String Body
        {
            get { return this.GetFieldValue<String>(Fields.Body); }
            set { this[Fields.Body] = value; }
        }

        [IgnoreDataMember]
        public Guid? CategoryId
        {
            get { return this.GetGuidValue(Fields.CategoryId); }
            set { this[Fields.CategoryId] = value; }
        }

        [IgnoreDataMember]
        public String Description
        {
            get { return this.GetFieldValue<String>(Fields.Description); }
            set { this[Fields.Description] = value; }
        }

        [IgnoreDataMember]
        public bool? DisablePDFTableLayout
        {
            get { return this.GetFieldValue<bool?>(Fields.DisablePDFTableLayout); }
            set { this[Fields.DisablePDFTableLayout] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }

        [IgnoreDataMember]
        public Guid? LanguageId
        {
            get { return this.GetGuidValue(Fields.LanguageId); }
            set { this[Fields.LanguageId] = value; }
        }

        [IgnoreDataMember]
        public Guid? LargePrintTemplateFileId
        {
            get { return this.GetGuidValue(Fields.LargePrintTemplateFileId); }
            set { this[Fields.LargePrintTemplateFileId] = value; }
        }

        [IgnoreDataMember]
        public String Name
        {
            get { return this.GetFieldValue<String>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }

        [IgnoreDataMember]
        public bool? PageNumbering
        {
            get { return this.GetFieldValue<bool?>(Fields.PageNumbering); }
            set { this[Fields.PageNumbering] = value; }
        }

        [IgnoreDataMember]
        public Guid? PluginTypeId
        {
            get { return this.GetGuidValue(Fields.PluginTypeId); }
            set { this[Fields.PluginTypeId] = value; }
        }

        /// <summary>
        /// PrintFileTypeId, StatusId and ViewableById are the three Int32? columns, and each of
        /// them has both a Name property and a read-only Code property further down.
        /// </summary>
        [IgnoreDataMember]
        public Int32? PrintFileTypeId
        {
            get { return this.GetFieldValue<Int32?>(Fields.PrintFileTypeId); }
            set { this[Fields.PrintFileTypeId] = value; }
        }

        [IgnoreDataMember]
        public Guid? ProtectiveMarkingSchemeId
        {
            get { return this.GetGuidValue(Fields.ProtectiveMarkingSchemeId); }
            set { this[Fields.ProtectiveMarkingSchemeId] = value; }
        }

        [IgnoreDataMember]
        public Guid? RecipientId
        {
            get { return this.GetGuidValue(Fields.RecipientId); }
            set { this[Fields.RecipientId] = value; }
        }

        [IgnoreDataMember]
        public Int32? StatusId
        {
            get { return this.GetFieldValue<Int32?>(Fields.StatusId); }
            set { this[Fields.StatusId] = value; }
        }

        [IgnoreDataMember]
        public Guid? SubCategoryId
        {
            get { return this.GetGuidValue(Fields.SubCategoryId); }
            set { this[Fields.SubCategoryId] = value; }
        }

        /// <summary>
        /// TemplateFileId and LargePrintTemplateFileId have no matching Name property, unlike the
        /// other Guid? reference columns.
        /// </summary>
        [IgnoreDataMember]
        public Guid? TemplateFileId
        {
            get { return this.GetGuidValue(Fields.TemplateFileId); }
            set { this[Fields.TemplateFileId] = value; }
        }

        [IgnoreDataMember]
        public bool? UseBillingEmailAddress
        {
            get { return this.GetFieldValue<bool?>(Fields.UseBillingEmailAddress); }
            set { this[Fields.UseBillingEmailAddress] = value; }
        }

        [IgnoreDataMember]
        public bool? UseSectionBreak
        {
            get { return this.GetFieldValue<bool?>(Fields.UseSectionBreak); }
            set { this[Fields.UseSectionBreak] = value; }
        }

        [IgnoreDataMember]
        public Int32? ViewableById
        {
            get { return this.GetFieldValue<Int32?>(Fields.ViewableById); }
            set { this[Fields.ViewableById] = value; }
        }

        /// <summary>
        /// Display-name properties are keyed by the Id column itself, not by a column of their own.
        /// No name column appears in GetFieldNames, and the setter goes through
        /// SetReferenceFieldValueName rather than the indexer.
        /// </summary>
        [IgnoreDataMember]
        public String AssociatedBusinessObjectIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.AssociatedBusinessObjectId); }
            set { this.SetReferenceFieldValueName(Fields.AssociatedBusinessObjectId, value); }
        }

        [IgnoreDataMember]
        public String CategoryIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.CategoryId); }
            set { this.SetReferenceFieldValueName(Fields.CategoryId, value); }
        }

        [IgnoreDataMember]
        public String LanguageIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.LanguageId); }
            set { this.SetReferenceFieldValueName(Fields.LanguageId, value); }
        }

        [IgnoreDataMember]
        public String PluginTypeIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.PluginTypeId); }
            set { this.SetReferenceFieldValueName(Fields.PluginTypeId, value); }
        }

        [IgnoreDataMember]
        public String PrintFileTypeIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.PrintFileTypeId); }
            set { this.SetReferenceFieldValueName(Fields.PrintFileTypeId, value); }
        }

        /// <summary>
        /// Code is read-only and looks up GetPickListCode on the Int32? column. Only the three
        /// Int32? columns have a Code property.
        /// </summary>
        [IgnoreDataMember]
        public String PrintFileTypeIdCode
        {
            get { return GetPickListCode(Fields.PrintFileTypeId); }
        }

        [IgnoreDataMember]
        public String ProtectiveMarkingSchemeIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.ProtectiveMarkingSchemeId); }
            set { this.SetReferenceFieldValueName(Fields.ProtectiveMarkingSchemeId, value); }
        }

        [IgnoreDataMember]
        public String RecipientIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.RecipientId); }
            set { this.SetReferenceFieldValueName(Fields.RecipientId, value); }
        }

        [IgnoreDataMember]
        public String StatusIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.StatusId); }
            set { this.SetReferenceFieldValueName(Fields.StatusId, value); }
        }

        [IgnoreDataMember]
        public String StatusIdCode
        {
            get { return GetPickListCode(Fields.StatusId); }
        }

        [IgnoreDataMember]
        public String SubCategoryIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.SubCategoryId); }
            set { this.SetReferenceFieldValueName(Fields.SubCategoryId, value); }
        }

        [IgnoreDataMember]
        public String ViewableByIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.ViewableById); }
            set { this.SetReferenceFieldValueName(Fields.ViewableById, value); }
        }

        [IgnoreDataMember]
        public String ViewableByIdCode
        {
            get { return GetPickListCode(Fields.ViewableById); }
        }

        /// <summary>
        /// Previous properties are read-only and are keyed by the same Fields entry as the current
        /// property. Guid? columns use GetPreviousGuidValue, and the others use
        /// GetPreviousFieldValue&lt;T&gt;.
        /// </summary>
        public bool? PreviousAllowEmailActivity
        {
            get { return this.GetPreviousFieldValue<bool?>(Fields.AllowEmailActivity); }
        }

        public Guid? PreviousAssociatedBusinessObjectId
        {
            get { return this.GetPreviousGuidValue(Fields.AssociatedBusinessObjectId); }
        }

        /// <summary>
        /// Previous display names go through GetPreviousReferenceFieldValueName with the Id column
        /// as key, mirroring AssociatedBusinessObjectIdName.
        /// </summary>
        public String PreviousAssociatedBusinessObjectIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.AssociatedBusinessObjectId); }
        }

        public String PreviousBody
        {
            get { return this.GetPreviousFieldValue<String>(Fields.Body); }
        }

        public Guid? PreviousCategoryId
        {
            get { return this.GetPreviousGuidValue(Fields.CategoryId); }
        }

        public String PreviousCategoryIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.CategoryId); }
        }

        public String PreviousDescription
        {
            get { return this.GetPreviousFieldValue<String>(Fields.Description); }
        }

        public bool? PreviousDisablePDFTableLayout
        {
            get { return this.GetPreviousFieldValue<bool?>(Fields.DisablePDFTableLayout); }
        }

        public bool? PreviousInactive
        {
            get { return this.GetPreviousFieldValue<bool?>(Fields.Inactive); }
        }

        public Guid? PreviousLanguageId
        {
            get { return this.GetPreviousGuidValue(Fields.LanguageId); }
        }

        public String PreviousLanguageIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.LanguageId); }
        }

        /// <summary>
        /// Like TemplateFileId, this column has a previous value but no previous display name.
        /// </summary>
        public Guid? PreviousLargePrintTemplateFileId
        {
            get { return this.GetPreviousGuidValue(Fields.LargePrintTemplateFileId); }
        }

        public String PreviousName
        {
            get { return this.GetPreviousFieldValue<String>(Fields.Name); }
        }

        public bool? PreviousPageNumbering
        {
            get { return this.GetPreviousFieldValue<bool?>(Fields.PageNumbering); }
        }

        public Guid? PreviousPluginTypeId
        {
            get { return this.GetPreviousGuidValue(Fields.PluginTypeId); }
        }

        public String PreviousPluginTypeIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.PluginTypeId); }
        }

        public Int32? PreviousPrintFileTypeId
        {
            get { return this.GetPreviousFieldValue<Int32?>(Fields.PrintFileTypeId); }
        }

        public String PreviousPrintFileTypeIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.PrintFileTypeId); }
        }

        public Guid? PreviousProtectiveMarkingSchemeId
        {
            get { return this.GetPreviousGuidValue(Fields.ProtectiveMarkingSchemeId); }
        }

        public String PreviousProtectiveMarkingSchemeIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.ProtectiveMarkingSchemeId); }
        }

        public Guid? PreviousRecipientId
        {
            get { return this.GetPreviousGuidValue(Fields.RecipientId); }
        }

        public String PreviousRecipientIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.RecipientId); }
        }

        public Int32? PreviousStatusId
        {
            get { return this.GetPreviousFieldValue<Int32?>(Fields.StatusId); }
        }

        public String PreviousStatusIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.StatusId); }
        }

        public Guid? PreviousSubCategoryId
        {
            get { return this.GetPreviousGuidValue(Fields.SubCategoryId); }
        }

        public String PreviousSubCategoryIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.SubCategoryId); }
        }

        public Guid? PreviousTemplateFileId
        {
            get { return this.GetPreviousGuidValue(Fields.TemplateFileId); }
        }

        public bool? PreviousUseBillingEmailAddress
        {
            get { return this.GetPreviousFieldValue<bool?>(Fields.UseBillingEmailAddress); }
        }

        public bool? PreviousUseSectionBreak
        {
            get { return this.GetPreviousFieldValue<bool?>(Fields.UseSectionBreak); }
        }

        public Int32? PreviousViewableById
        {
            get { return this.GetPreviousFieldValue<Int32?>(Fields.ViewableById); }
        }

        public String PreviousViewableByIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.ViewableById); }
        }

        /// <summary>
        /// Each HasChanged property passes its column name to the base HasChanged. Every Fields
        /// entry has one, but the three literal columns in GetFieldNames do not.
        /// </summary>
        public bool AllowEmailActivityHasChanged
        {
            get { return this.HasChanged(Fields.AllowEmailActivity); }
        }

        public bool AssociatedBusinessObjectIdHasChanged
        {
            get { return this.HasChanged(Fields.AssociatedBusinessObjectId); }
        }

        public bool BodyHasChanged
        {
            get { return this.HasChanged(Fields.Body); }
        }

        public bool CategoryIdHasChanged
        {
            get { return this.HasChanged(Fields.CategoryId); }
        }

        public bool DescriptionHasChanged
        {
            get { return this.HasChanged(Fields.Description); }
        }

        public bool DisablePDFTableLayoutHasChanged
        {
            get { return this.HasChanged(Fields.DisablePDFTableLayout); }
        }

        public bool InactiveHasChanged
        {
            get { return this.HasChanged(Fields.Inactive); }
        }

        public bool LanguageIdHasChanged
        {
            get { return this.HasChanged(Fields.LanguageId); }
        }

        public bool LargePrintTemplateFileIdHasChanged
        {
            get { return this.HasChanged(Fields.LargePrintTemplateFileId); }
        }

        public bool NameHasChanged
        {
            get { return this.HasChanged(Fields.Name); }
        }

        public bool PageNumberingHasChanged
        {
            get { return this.HasChanged(Fields.PageNumbering); }
        }

        public bool PluginTypeIdHasChanged
        {
            get { return this.HasChanged(Fields.PluginTypeId); }
        }

        public bool PrintFileTypeIdHasChanged
        {
            get { return this.HasChanged(Fields.PrintFileTypeId); }
        }

        public bool ProtectiveMarkingSchemeIdHasChanged
        {
            get { return this.HasChanged(Fields.ProtectiveMarkingSchemeId); }
        }

        public bool RecipientIdHasChanged
        {
            get { return this.HasChanged(Fields.RecipientId); }
        }

        public bool StatusIdHasChanged
        {
            get { return this.HasChanged(Fields.StatusId); }
        }

        public bool SubCategoryIdHasChanged
        {
            get { return this.HasChanged(Fields.SubCategoryId); }
        }

        public bool TemplateFileIdHasChanged
        {
            get { return this.HasChanged(Fields.TemplateFileId); }
        }

        public bool UseBillingEmailAddressHasChanged
        {
            get { return this.HasChanged(Fields.UseBillingEmailAddress); }
        }

        public bool UseSectionBreakHasChanged
        {
            get { return this.HasChanged(Fields.UseSectionBreak); }
        }

        public bool ViewableByIdHasChanged
        {
            get { return this.HasChanged(Fields.ViewableById); }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Builds a query for a single row, selecting only the columns in fields. The instance
        /// override passes the full GetFieldNames list here, so it loads all 25 columns.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery q = new DataQuery(MailMerge.DatabaseTableName, fields);
            q.PrimaryKeyName = MailMerge.DatabasePrimaryKeyName;

            // An AND filter is attached before the condition is added.
            // MultiOptionAnswer.RetrieveMultipleQuery follows the same order whenever it adds a
            // condition.
            DataFilter filter = new DataFilter(Enums.LogicalOperator.And);

            q.Filter = filter;

            // Set on the query before the condition is added. The override feeds its
            // includeFormattedData argument into this flag.
            q.IncludeDisplayNameData = includeDisplayNameData;
            // Matches on the key column. For example, a given id yields the condition mailmergeid
            // Equal id, so at most that one row is selected.
            q.AddThisTableCondition(MailMerge.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return q;
        }

        /// <summary>
        /// With three arguments this resolves to the static overload above, which supplies the full
        /// column list.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return MailMerge.RetriveByIdQuery(id, includeFormattedData, MailMerge.GetFieldNames());
        }

        /// <summary>
        /// Adds no filter and no condition, so the query covers every row, including those whose
        /// inactive column is set, and loads all 25 columns.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery q = new DataQuery(MailMerge.DatabaseTableName, MailMerge.GetFieldNames());
            q.PrimaryKeyName = MailMerge.DatabasePrimaryKeyName;

            return q;
        }
        #endregion
    }
}
