/*
 * Maps rows of the documentlistfieldcolumn table onto a cacheable object with one nullable
 * property per column. RetrieveByIdQuery and RetrieveMultipleQuery build DataQuery objects that
 * select the columns listed by DocumentListFieldColumnRecord.GetFieldNames. SetValue is then
 * called with one column name and value at a time to fill the properties. ToBusinessData copies
 * them back into a DocumentListFieldColumnRecord keyed by the same lowercase column names. The
 * ICacheData members group cached instances by DocumentListFieldId and by nothing else.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class DocumentListFieldColumn : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "documentlistfieldcolumn";
        /// <summary>
        /// The key name is the same string as the SetValue case that fills DataId and the key
        /// written by ToBusinessData, so renaming it means changing all three.
        /// </summary>
        public const string DatabasePrimaryKeyName = "documentlistfieldcolumnid";
        public const string PrimaryFieldName = "name";

        public DocumentListFieldColumn() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
            //Default Constructor
        }
        #region Properties

        [DataMember]
        public string AlternativeFieldName { get; set; }
        [DataMember]
        public bool? Bold { get; set; }
        [DataMember]
        public int? DisplayPosition { get; set; }
        [DataMember]
        public Guid? DocumentFieldQueryId { get; set; }
        [DataMember]
        public Guid? DocumentListFieldId { get; set; }
        [DataMember]
        public int? FontColorId { get; set; }
        [DataMember]
        public int? FontSizeId { get; set; }
        [DataMember]
        public Guid? HeaderLocalizedStringId { get; set; }
        [DataMember]
        public string HeaderText { get; set; }
        [DataMember]
        public bool? HideHeader { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int? PicklistDisplayId { get; set; }
        [DataMember]
        public string SubHeading { get; set; }
        [DataMember]
        public Guid? SubHeadingLocalizedStringId { get; set; }
        [DataMember]
        public bool? Visible { get; set; }
        [DataMember]
        public decimal? Width { get; set; }

        #endregion

        /// <summary>
        /// Builds an AND filter holding a single condition, primary key equal to id, so the query
        /// matches the row with that key or nothing.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DocumentListFieldColumnRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// With includeInactive true no condition is added and the query covers the whole table;
        /// with false it keeps rows whose inactive column equals false. Unlike RetrieveByIdQuery,
        /// it sets no Filter itself.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentListFieldColumnRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        /// <summary>
        /// The column name is lowercased before the switch, so "Bold" and "bold" both reach the
        /// same case, and a name with no case is ignored. A null value returns before the name is
        /// read, so the property keeps whatever it held and a database null never clears an earlier
        /// value. The casts are direct unboxing, so bold must arrive as a boxed bool and
        /// displayposition as a boxed int; a boxed long there throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "alternativefieldname":
                    AlternativeFieldName = (string)value;
                    break;
                case "bold":
                    Bold = (bool?)value;
                    break;
                case "displayposition":
                    DisplayPosition = (int?)value;
                    break;
                case "documentfieldqueryid":
                    // Guid columns go through ToGuid rather than a cast, leaving conversion of the
                    // raw value to that helper.
                    DocumentFieldQueryId = ToGuid(value);
                    break;
                case "documentlistfieldid":
                    DocumentListFieldId = ToGuid(value);
                    break;
                case "fontcolorid":
                    FontColorId = (int?)value;
                    break;
                case "fontsizeid":
                    FontSizeId = (int?)value;
                    break;
                case "headerlocalizedstringid":
                    HeaderLocalizedStringId = ToGuid(value);
                    break;
                case "headertext":
                    HeaderText = (string)value;
                    break;
                case "hideheader":
                    HideHeader = (bool?)value;
                    break;
                case "name":
                    Name = (string)value;
                    break;
                case "picklistdisplayid":
                    PicklistDisplayId = (int?)value;
                    break;
                case "subheading":
                    SubHeading = (string)value;
                    break;
                case "subheadinglocalizedstringid":
                    SubHeadingLocalizedStringId = ToGuid(value);
                    break;
                case "visible":
                    Visible = (bool?)value;
                    break;
                case "width":
                    Width = (decimal?)value;
                    break;
                // The key sets DataId and Id together so the two stay equal; .Value throws
                // InvalidOperationException if ToGuid yields no Guid.
                case "documentlistfieldcolumnid":
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// All sixteen properties are written, nulls included, so the record gets an entry for
        /// every column even when it is unset. The as cast returns null when T is not compatible
        /// with DocumentListFieldColumnRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessData = new DocumentListFieldColumnRecord();
            businessData["alternativefieldname"] = AlternativeFieldName;
            businessData["bold"] = Bold;
            businessData["displayposition"] = DisplayPosition;
            businessData["documentfieldqueryid"] = DocumentFieldQueryId;
            businessData["documentlistfieldid"] = DocumentListFieldId;
            businessData["fontcolorid"] = FontColorId;
            businessData["fontsizeid"] = FontSizeId;
            businessData["headerlocalizedstringid"] = HeaderLocalizedStringId;
            businessData["headertext"] = HeaderText;
            businessData["hideheader"] = HideHeader;
            businessData["name"] = Name;
            businessData["picklistdisplayid"] = PicklistDisplayId;
            businessData["subheading"] = SubHeading;
            businessData["subheadinglocalizedstringid"] = SubHeadingLocalizedStringId;
            businessData["visible"] = Visible;
            businessData["width"] = Width;

            // The key column is written only when DataId differs from Guid.Empty; otherwise the
            // record carries no key entry.
            if (DataId != Guid.Empty) businessData["documentlistfieldcolumnid"] = DataId;
            return businessData as T;
        }

        #region Custom

        /// <summary>
        /// A null PicklistDisplayId becomes 0 through GetValueOrDefault before the enum cast, so
        /// null gives (PickListDisplay)0 and 3 gives (PickListDisplay)3. The cast does not check
        /// that the number is a defined member.
        /// </summary>
        public PickListDisplay PickListDisplay
        {
            get { return (PickListDisplay)PicklistDisplayId.GetValueOrDefault(); }
        }

        public bool StoreByName { get { return false; } }

        /// <summary>
        /// Only group 1 is used: instances are grouped by DocumentListFieldId. A null id maps to
        /// Guid.Empty, so every column without a parent id lands in that one group.
        /// </summary>
        public bool StoreByGroupId1 { get { return true; } }
        public Guid CacheGroupId1
        {
            get { return this.DocumentListFieldId.GetValueOrDefault(); }
        }

        /// <summary>
        /// Group 2 and storage by name are switched off, and the three field-name properties return
        /// empty strings.
        /// </summary>
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        public string GroupId1Field { get { return ""; } }

        public string GroupId2Field { get { return ""; } }

        public string CacheNameField { get { return ""; } }

        #endregion
    }
}
