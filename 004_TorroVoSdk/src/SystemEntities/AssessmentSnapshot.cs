/*
 * Represents one saved snapshot of an assessment's answers and state. Its column properties read
 * and write the record's base field store by lower-case column key, and each has matching
 * Previous… and …HasChanged accessors on the same key. Separate in-memory properties hold answers,
 * list fields, linked display data and rule data, and the Json_… getters serialize these with
 * null-valued members left out. HasLegacyAnswers classifies the snapshot by the major number of
 * productversion. SnapshotDocumentAnswers converts DocumentAnswers into a new collection each time
 * it is read.
 */
using LorvoVia.Foundation;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using JsonSerializer = LorvoVia.Foundation.Helpers.JsonSerializer;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>Record contains answer/state values for an assessment</summary>
	/// <exclude />
	[DataContract]
	public class AssessmentSnapshot : BusinessData
    {
        /// <summary>Name of database table</summary>
		public const string DatabaseTableName = "assessmentsnapshot";
        /// <summary>Name of database primary key field</summary>
        public const string DatabasePrimaryKeyName = "assessmentsnapshotid";
        /// <summary>Name of primary field</summary>
        public const string PrimaryFieldName = "name";

        #region Constructor
        /// <summary>Get all field names</summary>
        public static new string[] GetFieldNames()
        {
            // The list is in alphabetical order and also contains the display companions
            // assessmentidname and assessmentidtablename. Because the method is declared static
            // new, it hides the base member, so which one runs depends on the type named at the
            // call site.
            return new string[] { "answerdata", "assessmentid", "assessmentidname", "assessmentidtablename", "assessmentsnapshotid", "cmslistdata", "createdon", "inactive", "listfielddata", "modifiedon", "name", "printrulesdata", "productversion", "rulesdata", "snapshoptypeid" };
        }
        /// <summary>Initialize a new instance of this class object</summary>
		public AssessmentSnapshot()
            : base("assessmentsnapshot", "assessmentsnapshotid")
		{
		}
		#endregion

        #region Entity Fields

        /// <remarks>Data type String with a maximum length of 0</remarks>
        [IgnoreDataMember]
        public string answerdata
        {
            // The getter and setter use the same "answerdata" key, so a value written here is the
            // one Previousanswerdata and answerdataHasChanged compare against.
            get { return GetFieldValue<string>("answerdata"); }
            set { this["answerdata"] = value; }
        }
        [IgnoreDataMember]
        public Guid? assessmentid
        {
            // Guid columns are read through GetGuidValue rather than GetFieldValue, so the base
            // class converts the stored value to a nullable Guid.
            get { return GetGuidValue("assessmentid"); }
            set { this["assessmentid"] = value; }
        }
        /// <remarks>Data type String with a maximum length of 0</remarks>
        [IgnoreDataMember]
        public string cmslistdata
        {
            get { return GetFieldValue<string>("cmslistdata"); }
            set { this["cmslistdata"] = value; }
        }

        /// <remarks>Data type Bool</remarks>
        [IgnoreDataMember]
        public bool? Inactive
        {
            // The property is capitalised but the key is lower-case "inactive". The key must stay
            // in step with Fields.Inactive and the Previous and HasChanged accessors.
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        /// <remarks>Data type String with a maximum length of 0</remarks>
        [IgnoreDataMember]
        public string listfielddata
        {
            get { return GetFieldValue<string>("listfielddata"); }
            set { this["listfielddata"] = value; }
        }
        [IgnoreDataMember]
        public string name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }
        /// <remarks>Data type String with a maximum length of 0</remarks>
        [IgnoreDataMember]
        public string printrulesdata
        {
            get { return GetFieldValue<string>("printrulesdata"); }
            set { this["printrulesdata"] = value; }
        }
        /// <remarks>Data type String with a maximum length of 40</remarks>
        [IgnoreDataMember]
        public string productversion
        {
            get { return GetFieldValue<string>("productversion"); }
            set { this["productversion"] = value; }
        }
        /// <remarks>Data type String with a maximum length of 0</remarks>
        [IgnoreDataMember]
        public string rulesdata
        {
            get { return GetFieldValue<string>("rulesdata"); }
            set { this["rulesdata"] = value; }
        }

        /// <remarks>Data type Integer</remarks>
        [IgnoreDataMember]
        public int? snapshoptypeid
        {
            // This is an integer lookup column; its display name comes from snapshoptypeidName and
            // its internal code from snapshoptypeidCode below.
            get { return GetFieldValue<int?>("snapshoptypeid"); }
            set { this["snapshoptypeid"] = value; }
        }
        [IgnoreDataMember]
        public string assessmentidName
        {
            // assessmentid is a multi-lookup. Its display text and target table name are kept by
            // the multi-lookup helpers under the assessmentid key, not as separate plain fields.
            get { return GetMultilookupDisplayValue("assessmentid"); }
            set { SetMultilookupDisplayValue("assessmentid", value); }
        }
        [IgnoreDataMember]
        public string assessmentidTableName
        {
            get { return GetMultilookupBusinessObjectName("assessmentid"); }
            set { SetMultilookupBusinessObjectName("assessmentid", value); }
        }
        [IgnoreDataMember]
        public string snapshoptypeidName
        {
            get { return GetReferenceFieldValueName("snapshoptypeid"); }
            set { SetReferenceFieldValueName("snapshoptypeid", value); }
        }

        /// <summary>Internal reference code for snapshoptypeid</summary>
        [IgnoreDataMember]
        public string snapshoptypeidCode
        {
            // This is read-only: it maps the stored snapshoptypeid onto its pick-list code, and no
            // setter is offered.
            get { return GetPickListCode("snapshoptypeid"); }
        }
        public string Previousanswerdata
        {
            // This returns the value the base class holds as the earlier value for "answerdata",
            // which can be compared with the current answerdata.
            get { return (string)GetPreviousFieldValue<string>("answerdata"); }
        }
        public Guid? Previousassessmentid
        {
            get { return GetPreviousGuidValue("assessmentid"); }
        }
        public string PreviousassessmentidName
        {
            get { return GetPreviousMultilookupDisplayValue("assessmentid"); }
        }
        public string PreviousassessmentidTableName
        {
            get { return GetPreviousMultilookupBusinessObjectName("assessmentid"); }
        }
        public string Previouscmslistdata
        {
            get { return (string)GetPreviousFieldValue<string>("cmslistdata"); }
        }

        public bool? PreviousInactive
        {
            get { return (bool?)GetPreviousFieldValue<bool?>("inactive"); }
        }

        public string Previouslistfielddata
        {
            get { return (string)GetPreviousFieldValue<string>("listfielddata"); }
        }
        public string Previousname
        {
            get { return (string)GetPreviousFieldValue<string>("name"); }
        }
        public string Previousprintrulesdata
        {
            get { return (string)GetPreviousFieldValue<string>("printrulesdata"); }
        }
        public string Previousproductversion
        {
            get { return (string)GetPreviousFieldValue<string>("productversion"); }
        }
        public string Previousrulesdata
        {
            get { return (string)GetPreviousFieldValue<string>("rulesdata"); }
        }

        public int? Previoussnapshoptypeid
        {
            get { return (int?)GetPreviousFieldValue<int?>("snapshoptypeid"); }
        }
        public string PrevioussnapshoptypeidName
        {
            get { return GetPreviousReferenceFieldValueName("snapshoptypeid"); }
        }
        /// <summary>
        /// This flag is true when the base class records a change on "answerdata". It uses the same
        /// key as the property above, so a renamed column must be changed in both places.
        /// </summary>
        public bool answerdataHasChanged
        {
            get { return HasChanged("answerdata"); }
        }
        public bool assessmentidHasChanged
        {
            get { return HasChanged("assessmentid"); }
        }
        public bool cmslistdataHasChanged
        {
            get { return HasChanged("cmslistdata"); }
        }

        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        public bool listfielddataHasChanged
        {
            get { return HasChanged("listfielddata"); }
        }
        public bool nameHasChanged
        {
            get { return HasChanged("name"); }
        }
        public bool printrulesdataHasChanged
        {
            get { return HasChanged("printrulesdata"); }
        }
        public bool productversionHasChanged
        {
            get { return HasChanged("productversion"); }
        }
        public bool rulesdataHasChanged
        {
            get { return HasChanged("rulesdata"); }
        }

        public bool snapshoptypeidHasChanged
        {
            get { return HasChanged("snapshoptypeid"); }
        }
        /// <summary>Key name, value name pairs for all fields</summary>
		public static class Fields
        {
		/// <summary>
		/// These are static readonly strings, not constants, so they can be passed where a key is
		/// needed but cannot be used as switch case labels.
		/// </summary>
		public static readonly string answerdata = "answerdata";
		public static readonly string assessmentid = "assessmentid";
		public static readonly string cmslistdata = "cmslistdata";
		public static readonly string Inactive = "inactive";
		public static readonly string listfielddata = "listfielddata";
		public static readonly string name = "name";
		public static readonly string printrulesdata = "printrulesdata";
		public static readonly string productversion = "productversion";
		public static readonly string rulesdata = "rulesdata";
		public static readonly string snapshoptypeid = "snapshoptypeid";
        }
        #endregion

        #region Extended Fields

        /// <summary>Id property from parent</summary>
		public Guid? AssessmentSnapshotId { get; set; }

        /// <summary>Assessment Id property from parent</summary>
		public Guid? AssessmentId { get; set; }

        /// <summary>Gets or sets the document answers available in the context of a runner, such as the TestRunner</summary>
		public DocumentAnswerCollection DocumentAnswers { get; set; }

        /// <summary>Gets only the entire collection of snapshot document answers.</summary>
		public TorroVo.Sdk.SystemEntities.SnapshotDocumentAnswerCollection SnapshotDocumentAnswers
        {
            // This builds a fresh collection on every read. Edits made to the returned collection
            // are not kept, and each read converts all of DocumentAnswers again.
            get { return GetSnapshotAnswers(); }
        }

        /// <summary>Gets or sets a list of elements, the keys represent the id field and the values represent the context's outputfields (i.e. ouput mapping field group.</summary>
		public GuidValueDictionary<EntityDataCollection> DocumentListFields { get; set; }
        /// <summary>
        /// Guid-keyed linked display data. It is serialized only through Json_LinkedDataDisplay and
        /// is not backed by the field store.
        /// </summary>
        public GuidValueDictionary<LinkedDataDisplayCollection> LinkedDataDisplay { get; set; }

        public AssessmentSnapshotType SnapshotType { get; set; }
        /// <summary>
        /// Main rule data and print rule data are held apart and serialized separately by
        /// Json_RuleData and Json_PrintRuleData.
        /// </summary>
        public SnapshotRuleData RuleData { get; set; }
        public SnapshotRuleData PrintRuleData { get; set; }

        /// <summary>
        /// The setter is private, so only this class can replace the list reference.
        /// </summary>
        [IgnoreDataMember]
        public List<AssessmentFileData> Images { get; private set; }

        /// <summary>
        /// Created on first use and reused for the life of the object. NullValueHandling.Ignore
        /// drops null members from every Json_… output that uses it.
        /// </summary>
        private JsonSerializerSettings _JsonSettings;
        [IgnoreDataMember]
        private JsonSerializerSettings JsonSettings
        {
            get
            {
                if (_JsonSettings == null)
                    _JsonSettings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };

                return _JsonSettings;
            }
        }

        [IgnoreDataMember]
        public string Json_DocumentAnswers
        {
            get
            {
                // The check is on DocumentAnswers because SnapshotDocumentAnswers never returns
                // null. A null DocumentAnswers gives null, while an empty one serializes an empty
                // collection.
                if (DocumentAnswers != null)
                {
                    return JsonSerializer.Serialize<SnapshotDocumentAnswerCollection>(SnapshotDocumentAnswers, JsonSettings);
                }
                return null;
            }
        }
        [IgnoreDataMember]
        public string Json_DocumentListFields {
            get
            {
                if(DocumentListFields != null)
                {
                    // The generic argument makes the serializer treat the GuidValueDictionary as a
                    // plain Dictionary<Guid, EntityDataCollection>, so the output is a Guid-keyed
                    // JSON object.
                    return JsonSerializer.Serialize<Dictionary<Guid, EntityDataCollection>>(DocumentListFields, JsonSettings);
                }
                return null;
            }
        }
        [IgnoreDataMember]
        public string Json_LinkedDataDisplay
        {
            get
            {
                if (LinkedDataDisplay != null)
                {
                    return JsonSerializer.Serialize<Dictionary<Guid, LinkedDataDisplayCollection>>(LinkedDataDisplay, JsonSettings);
                }
                return null;
            }
        }
        [IgnoreDataMember]
        public string Json_RuleData
        {
            get
            {
                if (RuleData != null)
                {
                    return JsonSerializer.Serialize<SnapshotRuleData>(RuleData, JsonSettings);
                }
                return null;
            }
        }
        [IgnoreDataMember]
        public string Json_PrintRuleData
        {
            get
            {
                if (PrintRuleData != null)
                {
                    return JsonSerializer.Serialize<SnapshotRuleData>(PrintRuleData, JsonSettings);
                }
                return null;
            }
        }

        /// <summary>
        /// Worked examples: a null or blank version gives true; "1.9.4" has major 1, so it gives
        /// true; "2.0" gives false; "x.3" has a non-numeric major part, so it gives true.
        /// </summary>
        public bool HasLegacyAnswers
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this.productversion))
                {
                    // Legacy!
                    return true;
                }

                // Only the text before the first dot matters to the result; the minor and later
                // parts are never read.
                var parts = this.productversion.Split(new char[] { '.' });

                if (parts.Length < 1)
                {
                    // Legacy!
                    return true;
                }

                // ToNullableInt yields no value for non-numeric text, and the next check treats
                // that case as legacy.
                var majorVersion = parts[0].ToNullableInt();

                if (!majorVersion.HasValue)
                    return true;

                return majorVersion.Value < 2;
            }
        }

        #endregion

        #region Extended Methods

        /// <summary>Gets the collection of answers as a snapshot document answer collection</summary>
		private TorroVo.Sdk.SystemEntities.SnapshotDocumentAnswerCollection GetSnapshotAnswers()
        {
            // A null or empty source gives an empty collection instead of null, which the
            // SnapshotDocumentAnswers property relies on.
            if (DocumentAnswers == null || DocumentAnswers.Count == 0)
            {
                return new SnapshotDocumentAnswerCollection();
            }

            var answers = new SnapshotDocumentAnswerCollection();
            // Each DocumentAnswer is converted in order through
            // SnapshotDocumentAnswer.FromDocumentAnswer, so the result has the same count and
            // order as the source.
            DocumentAnswers.ForEach(d => answers.Add(SnapshotDocumentAnswer.FromDocumentAnswer(d)));
            return answers;
        }
        #endregion
    }
}
