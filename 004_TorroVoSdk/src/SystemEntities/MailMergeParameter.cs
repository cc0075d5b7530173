/*
 * Wraps a mailmergeparameter record in typed accessors over the BusinessData store. It holds a
 * display name and order, an inactive flag, a name, a MailMergeId reference and an integer
 * ParameterTypeId. Each property reads and writes the base class under its Fields key, and the
 * Previous and HasChanged members query the same keys. ParameterTypeId is treated both as a
 * reference field with a display name and as a pick list whose code is read-only here.
 * GetFieldNames lists the seven stored columns in alphabetical order.
 */
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class MailMergeParameter : BusinessData
    {
        /// <summary>
        /// Passes this entity's table and primary key column names to the BusinessData constructor.
        /// </summary>
        public MailMergeParameter():base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }
        
        public const string DatabaseTableName = "mailmergeparameter";
        public const string DatabasePrimaryKeyName = "mailmergeparameterid";
        public const string PrimaryFieldName="name";


        /// <summary>
        /// Returns a fresh array on each call, ordered alphabetically by column name, so
        /// mailmergeparameterid sits fifth, between mailmergeid and name.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                Fields.DisplayName,
                Fields.DisplayOrder,
                Fields.Inactive,
                Fields.MailMergeId,
                DatabasePrimaryKeyName,
                Fields.Name,
                Fields.ParameterTypeId
            };
        }



        #region Properties

        /// <summary>
        /// - DisplayName
        /// </summary>
        [IgnoreDataMember]
        public string DisplayName
        {
            get { return GetFieldValue<string>(Fields.DisplayName); }
            set { this[Fields.DisplayName] = value; }
        }
        /// <summary>
        /// - DisplayOrder
        /// </summary>
        [IgnoreDataMember]
        public int? DisplayOrder
        {
            // Nullable int, so callers that sort by it must decide where entries without an order
            // go.
            get { return GetFieldValue<int?>(Fields.DisplayOrder); }
            set { this[Fields.DisplayOrder] = value; }
        }
        /// <summary>
        /// - Inactive
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }
        /// <summary>
        /// - MailMergeId
        /// </summary>
        [IgnoreDataMember]
        public Guid? MailMergeId
        {
            // Guid reference read with GetGuidValue; its display name is reached through
            // MailMergeIdName below.
            get { return GetGuidValue(Fields.MailMergeId); }
            set { this[Fields.MailMergeId] = value; }
        }
        /// <summary>
        /// - Name
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }
        /// <summary>
        /// - ParameterTypeId
        /// </summary>
        [IgnoreDataMember]
        public int? ParameterTypeId
        {
            // An int, not a Guid, so it is read with GetFieldValue<int?>. Its name and pick list
            // code come from the reference and pick list helpers below.
            get { return GetFieldValue<int?>(Fields.ParameterTypeId); }
            set { this[Fields.ParameterTypeId] = value; }
        }
        /// <summary>
        /// Reference Field - MailMergeId
        /// </summary>
        [IgnoreDataMember]
        public string MailMergeIdName
        {
            // Display name held for the MailMergeId reference, read and written through the base
            // reference helpers under mailmergeid.
            get { return GetReferenceFieldValueName(Fields.MailMergeId); }
            set { this.SetReferenceFieldValueName(Fields.MailMergeId, value); }
        }
        /// <summary>
        /// Reference Field - ParameterTypeId
        /// </summary>
        [IgnoreDataMember]
        public string ParameterTypeIdName
        {
            get { return GetReferenceFieldValueName(Fields.ParameterTypeId); }
            set { this.SetReferenceFieldValueName(Fields.ParameterTypeId, value); }
        }
        /// <summary>
        /// PickList Code - ParameterTypeId
        /// </summary>
        [IgnoreDataMember]
        public string ParameterTypeIdCode
        {
            // Getter only, read by the base class for the parametertypeid key. It has no setter
            // and no Previous counterpart.
            get { return GetPickListCode(Fields.ParameterTypeId); }
        }

        public string PreviousDisplayName { get { return GetPreviousFieldValue<string>(Fields.DisplayName); } }
        public int? PreviousDisplayOrder { get { return GetPreviousFieldValue<int?>(Fields.DisplayOrder); } }
        public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>(Fields.Inactive); } }
        public Guid? PreviousMailMergeId { get { return GetPreviousGuidValue(Fields.MailMergeId); } }
        public string PreviousMailMergeIdName { get { return GetPreviousReferenceFieldValueName(Fields.MailMergeId); } }
        public string PreviousName { get { return GetPreviousFieldValue<string>(Fields.Name); } }
        /// <summary>
        /// PreviousParameterTypeId uses GetPreviousFieldValue&lt;int?&gt; to match the int getter,
        /// while PreviousMailMergeId above uses the Guid helper.
        /// </summary>
        public int? PreviousParameterTypeId { get { return GetPreviousFieldValue<int?>(Fields.ParameterTypeId); } }
        public string PreviousParameterTypeIdName { get { return GetPreviousReferenceFieldValueName(Fields.ParameterTypeId); } }

        /// <summary>
        /// Change flags cover the six stored fields only; the reference names and the pick list
        /// code have none of their own.
        /// </summary>
        public bool DisplayNameHasChanged { get { return HasChanged(Fields.DisplayName); } }
        public bool DisplayOrderHasChanged { get { return HasChanged(Fields.DisplayOrder); } }
        public bool InactiveHasChanged { get { return HasChanged(Fields.Inactive); } }
        public bool MailMergeIdHasChanged { get { return HasChanged(Fields.MailMergeId); } }
        public bool NameHasChanged { get { return HasChanged(Fields.Name); } }
        public bool ParameterTypeIdHasChanged { get { return HasChanged(Fields.ParameterTypeId); } }

        #endregion

        public static class Fields
        {
            public const string DisplayName = "displayname";
            public const string DisplayOrder = "displayorder";
            public const string Inactive = "inactive";
            public const string MailMergeId = "mailmergeid";
            public const string Name = "name";
            public const string ParameterTypeId = "parametertypeid";
        }
    }
}
