using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// The typed properties below are all marked IgnoreDataMember, so data-contract serialization
	/// never writes them as members of their own. Field values travel only through whatever the
	/// BusinessData base class carries, and adding a property here does not change the serialized
	/// shape.
	/// </summary>
	[DataContract]
	public class DocumentRecord : BusinessData
	{
		/// <summary>
		/// These are const, so their values are compiled into every calling assembly. Changing one
		/// means rebuilding those callers as well, or they keep the old string.
		/// </summary>
		public const string DatabaseTableName = "document";
		/// <summary>
		/// This is passed to the base constructor and also placed into GetFieldNames, so the key
		/// column name is defined in one place.
		/// </summary>
		public const string DatabasePrimaryKeyName = "documentid";
		/// <summary>
		/// This is reused inside GetFieldNames, which keeps the primary display field in that list
		/// in step with this constant.
		/// </summary>
		public const string PrimaryFieldName = "name";
		
		/// <summary>
		/// This returns every column name the record knows, in alphabetical order. A fresh array is
		/// built on each call, so a caller may sort or change its copy without affecting other
		/// callers.
		/// </summary>
		public static string[] GetFieldNames()
		{
			// Adding a field means adding its name here, in the Fields class and on the typed
			// property. Nothing ties these three together except the matching strings.
			return new string[] {"allowformstatuscloning", "answerfontsizeid", "automaticallycloseoncompletion", "availabilityid", "availableinmobile", "careplanneeddomainid", "caseclosurebeforeformcompletedcloseddate", "commentbold", "commentfontsizeid", "commentitalic", "commentunderline", "completiondateallowedbeforestartdate", "daystocomplete", "disableautosave", "displaypagenumber", "documentcategoryid", DatabasePrimaryKeyName, "documentnamelocalizedstringid", "documenttypeid", "doesnotrequiremanagersignoff", "edmsdocumentsubtypeid", "edmsdocumenttypeid", "enablereporting", "fontstyleid", "identifiersjson", "inactive", "instructionbackgroundcolorid", "instructionbold", "instructionfontcolorid", "instructionfontsizeid", "instructionitalic", "instructionunderline", "isreportingtableinsync", "lastupgradedon", "multipleopenformsallowed", PrimaryFieldName, "primaryquestionbackgroundcolorid", "primaryquestionbold", "primaryquestionfontcolorid", "primaryquestionfontsizeid", "primaryquestionitalic", "primaryquestionunderline", "protectivemarkingschemeid", "questionbold", "questionfontsizeid", "questionitalic", "questionnumberingid", "questionsubheadingfontsizeid", "questionunderline", "recordassessmentfactor", "reportinglastsyncdatetime", "reportingtablename", "responsibleuserselfsignoffallowed", "reviewdateallowedbeforestartdate", "ruleevents", "rulesjson", "scriptfilesjson", "sdemappingmodeid", "sectionbold", "sectionfontcolorid", "sectionfontsizeid", "sectionheadingbackgroundcolorid", "sectionitalic", "sectionprintsettingsjson", "sectionsjson", "sectionunderline", "signoffdateallowedbeforecasedate", "signoffdateallowedbeforecompletion", "signoffdateallowedbeforestartdate", "snomedctid", "snomedctidname", "startdateallowedbeforecasestartdate", "statusid", "subheadingbold", "subheadingitalic", "subheadingunderline", "syncquestionids", "tablebordercolorid", "tableheaderbackgroundcolorid", "tableheaderbold", "tableheaderfontcolorid", "tableheaderfontsizeid", "tableheaderitalic", "tableheaderunderline", "typeofdaysid", "version"};		}
		
		/// <summary>
		/// The table and key names handed to the base are what let the shared BusinessData
		/// accessors address this record's fields.
		/// </summary>
		public DocumentRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>Gets or sets the 'allowformstatuscloning' field.</summary>
		[IgnoreDataMember]
		public bool? AllowFormStatusCloning
		{
			// Typed getters read through the base field store by a lower-case column name. A
			// mistyped key compiles fine and is only caught at run time, so keep it identical to
			// the entry in Fields.
			get { return this.GetFieldValue<bool?>("allowformstatuscloning"); }
			set { this["allowformstatuscloning"] = value; }
		}

		/// <summary>Gets or sets the 'answerfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? AnswerFontSizeId
		{
			get { return this.GetFieldValue<int?>("answerfontsizeid"); }
			set { this["answerfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'automaticallycloseoncompletion' field.</summary>
		[IgnoreDataMember]
		public bool? AutomaticallyCloseOnCompletion
		{
			get { return this.GetFieldValue<bool?>("automaticallycloseoncompletion"); }
			set { this["automaticallycloseoncompletion"] = value; }
		}

		/// <summary>Gets or sets the 'availabilityid' field.</summary>
		[IgnoreDataMember]
		public int? AvailabilityId
		{
			get { return this.GetFieldValue<int?>("availabilityid"); }
			set { this["availabilityid"] = value; }
		}

		/// <summary>Gets or sets the 'availableinmobile' field.</summary>
		[IgnoreDataMember]
		public bool? AvailableInMobile
		{
			get { return this.GetFieldValue<bool?>("availableinmobile"); }
			set { this["availableinmobile"] = value; }
		}

		/// <summary>Gets or sets the 'careplanneeddomainid' field.</summary>
		[IgnoreDataMember]
		public Guid? CarePlanNeedDomainId
		{
			// Guid reference columns are read through GetGuidValue rather than GetFieldValue. New
			// Guid fields should follow the same pairing as the other Guid properties here.
			get { return base.GetGuidValue("careplanneeddomainid"); }
			// The setter stores the value through the indexer under the same key the getter reads.
			// Both strings must change together.
			set { this["careplanneeddomainid"] = value; }
		}

		/// <summary>Gets or sets the 'caseclosurebeforeformcompletedcloseddate' field.</summary>
		[IgnoreDataMember]
		public bool? CaseClosureBeforeFormCompletedClosedDate
		{
			get { return this.GetFieldValue<bool?>("caseclosurebeforeformcompletedcloseddate"); }
			set { this["caseclosurebeforeformcompletedcloseddate"] = value; }
		}

		/// <summary>Gets or sets the 'commentbold' field.</summary>
		[IgnoreDataMember]
		public bool? CommentBold
		{
			get { return this.GetFieldValue<bool?>("commentbold"); }
			set { this["commentbold"] = value; }
		}

		/// <summary>Gets or sets the 'commentfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? CommentFontSizeId
		{
			get { return this.GetFieldValue<int?>("commentfontsizeid"); }
			set { this["commentfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'commentitalic' field.</summary>
		[IgnoreDataMember]
		public bool? CommentItalic
		{
			get { return this.GetFieldValue<bool?>("commentitalic"); }
			set { this["commentitalic"] = value; }
		}

		/// <summary>Gets or sets the 'commentunderline' field.</summary>
		[IgnoreDataMember]
		public bool? CommentUnderline
		{
			get { return this.GetFieldValue<bool?>("commentunderline"); }
			set { this["commentunderline"] = value; }
		}

		/// <summary>Gets or sets the 'completiondateallowedbeforestartdate' field.</summary>
		[IgnoreDataMember]
		public bool? CompletionDateAllowedBeforeStartDate
		{
			get { return this.GetFieldValue<bool?>("completiondateallowedbeforestartdate"); }
			set { this["completiondateallowedbeforestartdate"] = value; }
		}

		/// <summary>Gets or sets the 'daystocomplete' field.</summary>
		[IgnoreDataMember]
		public int? DaysToComplete
		{
			get { return this.GetFieldValue<int?>("daystocomplete"); }
			set { this["daystocomplete"] = value; }
		}

		/// <summary>Gets or sets the 'disableautosave' field.</summary>
		[IgnoreDataMember]
		public bool? DisableAutoSave
		{
			get { return this.GetFieldValue<bool?>("disableautosave"); }
			set { this["disableautosave"] = value; }
		}

		/// <summary>Gets or sets the 'displaypagenumber' field.</summary>
		[IgnoreDataMember]
		public bool? DisplayPageNumber
		{
			get { return this.GetFieldValue<bool?>("displaypagenumber"); }
			set { this["displaypagenumber"] = value; }
		}

		/// <summary>Gets or sets the 'documentcategoryid' field.</summary>
		[IgnoreDataMember]
		public Guid? DocumentCategoryId
		{
			get { return base.GetGuidValue("documentcategoryid"); }
			set { this["documentcategoryid"] = value; }
		}

		/// <summary>Gets or sets the 'documentnamelocalizedstringid' field.</summary>
		[IgnoreDataMember]
		public Guid? DocumentNameLocalizedStringId
		{
			get { return base.GetGuidValue("documentnamelocalizedstringid"); }
			set { this["documentnamelocalizedstringid"] = value; }
		}

		/// <summary>Gets or sets the 'documenttypeid' field.</summary>
		[IgnoreDataMember]
		public Guid? DocumentTypeId
		{
			get { return base.GetGuidValue("documenttypeid"); }
			set { this["documenttypeid"] = value; }
		}

		/// <summary>Gets or sets the 'doesnotrequiremanagersignoff' field.</summary>
		[IgnoreDataMember]
		public bool? DoesNotRequireManagerSignOff
		{
			get { return this.GetFieldValue<bool?>("doesnotrequiremanagersignoff"); }
			set { this["doesnotrequiremanagersignoff"] = value; }
		}

		/// <summary>Gets or sets the 'edmsdocumentsubtypeid' field.</summary>
		[IgnoreDataMember]
		public Guid? EdmsDocumentSubTypeId
		{
			get { return base.GetGuidValue("edmsdocumentsubtypeid"); }
			set { this["edmsdocumentsubtypeid"] = value; }
		}

		/// <summary>Gets or sets the 'edmsdocumenttypeid' field.</summary>
		[IgnoreDataMember]
		public Guid? EdmsDocumentTypeId
		{
			get { return base.GetGuidValue("edmsdocumenttypeid"); }
			set { this["edmsdocumenttypeid"] = value; }
		}

		/// <summary>Gets or sets the 'enablereporting' field.</summary>
		[IgnoreDataMember]
		public bool? EnableReporting
		{
			get { return this.GetFieldValue<bool?>("enablereporting"); }
			set { this["enablereporting"] = value; }
		}

		/// <summary>Gets or sets the 'fontstyleid' field.</summary>
		[IgnoreDataMember]
		public int? FontStyleId
		{
			// This is stored as an int picklist value. Its display text and code come from
			// FontStyleIdName and FontStyleIdCode, which are keyed by the same column.
			get { return this.GetFieldValue<int?>("fontstyleid"); }
			set { this["fontstyleid"] = value; }
		}

		/// <summary>Gets or sets the 'identifiersjson' field.</summary>
		[IgnoreDataMember]
		public string IdentifiersJson
		{
			// This holds JSON as a plain string. Nothing here parses or validates it, so a
			// malformed value is stored as given.
			get { return this.GetFieldValue<string>("identifiersjson"); }
			set { this["identifiersjson"] = value; }
		}

		/// <summary>Gets or sets the 'inactive' field.</summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return this.GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>Gets or sets the 'instructionbackgroundcolorid' field.</summary>
		[IgnoreDataMember]
		public int? InstructionBackgroundColorId
		{
			get { return this.GetFieldValue<int?>("instructionbackgroundcolorid"); }
			set { this["instructionbackgroundcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'instructionbold' field.</summary>
		[IgnoreDataMember]
		public bool? InstructionBold
		{
			get { return this.GetFieldValue<bool?>("instructionbold"); }
			set { this["instructionbold"] = value; }
		}

		/// <summary>Gets or sets the 'instructionfontcolorid' field.</summary>
		[IgnoreDataMember]
		public int? InstructionFontColorId
		{
			get { return this.GetFieldValue<int?>("instructionfontcolorid"); }
			set { this["instructionfontcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'instructionfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? InstructionFontSizeId
		{
			get { return this.GetFieldValue<int?>("instructionfontsizeid"); }
			set { this["instructionfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'instructionitalic' field.</summary>
		[IgnoreDataMember]
		public bool? InstructionItalic
		{
			get { return this.GetFieldValue<bool?>("instructionitalic"); }
			set { this["instructionitalic"] = value; }
		}

		/// <summary>Gets or sets the 'instructionunderline' field.</summary>
		[IgnoreDataMember]
		public bool? InstructionUnderline
		{
			get { return this.GetFieldValue<bool?>("instructionunderline"); }
			set { this["instructionunderline"] = value; }
		}

		/// <summary>Gets or sets the 'isreportingtableinsync' field.</summary>
		[IgnoreDataMember]
		public bool? IsReportingTableInSync
		{
			get { return this.GetFieldValue<bool?>("isreportingtableinsync"); }
			set { this["isreportingtableinsync"] = value; }
		}

		/// <summary>Gets or sets the 'lastupgradedon' field.</summary>
		[IgnoreDataMember]
		public DateTime? LastUpgradedOn
		{
			// This is kept as stored. Use GetLocalLastUpgradedOn when the value must be shown in
			// the user's time zone.
			get { return this.GetFieldValue<DateTime?>("lastupgradedon"); }
			set { this["lastupgradedon"] = value; }
		}

		/// <summary>Gets or sets the 'multipleopenformsallowed' field.</summary>
		[IgnoreDataMember]
		public bool? MultipleOpenFormsAllowed
		{
			get { return this.GetFieldValue<bool?>("multipleopenformsallowed"); }
			set { this["multipleopenformsallowed"] = value; }
		}

		/// <summary>Gets or sets the 'name' field.</summary>
		[IgnoreDataMember]
		public string Name
		{
			get { return this.GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		/// <summary>Gets or sets the 'primaryquestionbackgroundcolorid' field.</summary>
		[IgnoreDataMember]
		public int? PrimaryQuestionBackgroundColorId
		{
			get { return this.GetFieldValue<int?>("primaryquestionbackgroundcolorid"); }
			set { this["primaryquestionbackgroundcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'primaryquestionbold' field.</summary>
		[IgnoreDataMember]
		public bool? PrimaryQuestionBold
		{
			get { return this.GetFieldValue<bool?>("primaryquestionbold"); }
			set { this["primaryquestionbold"] = value; }
		}

		/// <summary>Gets or sets the 'primaryquestionfontcolorid' field.</summary>
		[IgnoreDataMember]
		public int? PrimaryQuestionFontColorId
		{
			get { return this.GetFieldValue<int?>("primaryquestionfontcolorid"); }
			set { this["primaryquestionfontcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'primaryquestionfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? PrimaryQuestionFontSizeId
		{
			get { return this.GetFieldValue<int?>("primaryquestionfontsizeid"); }
			set { this["primaryquestionfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'primaryquestionitalic' field.</summary>
		[IgnoreDataMember]
		public bool? PrimaryQuestionItalic
		{
			get { return this.GetFieldValue<bool?>("primaryquestionitalic"); }
			set { this["primaryquestionitalic"] = value; }
		}

		/// <summary>Gets or sets the 'primaryquestionunderline' field.</summary>
		[IgnoreDataMember]
		public bool? PrimaryQuestionUnderline
		{
			get { return this.GetFieldValue<bool?>("primaryquestionunderline"); }
			set { this["primaryquestionunderline"] = value; }
		}

		/// <summary>Gets or sets the 'protectivemarkingschemeid' field.</summary>
		[IgnoreDataMember]
		public Guid? ProtectiveMarkingSchemeId
		{
			get { return base.GetGuidValue("protectivemarkingschemeid"); }
			set { this["protectivemarkingschemeid"] = value; }
		}

		/// <summary>Gets or sets the 'questionbold' field.</summary>
		[IgnoreDataMember]
		public bool? QuestionBold
		{
			get { return this.GetFieldValue<bool?>("questionbold"); }
			set { this["questionbold"] = value; }
		}

		/// <summary>Gets or sets the 'questionfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? QuestionFontSizeId
		{
			get { return this.GetFieldValue<int?>("questionfontsizeid"); }
			set { this["questionfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'questionitalic' field.</summary>
		[IgnoreDataMember]
		public bool? QuestionItalic
		{
			get { return this.GetFieldValue<bool?>("questionitalic"); }
			set { this["questionitalic"] = value; }
		}

		/// <summary>Gets or sets the 'questionnumberingid' field.</summary>
		[IgnoreDataMember]
		public int? QuestionNumberingId
		{
			get { return this.GetFieldValue<int?>("questionnumberingid"); }
			set { this["questionnumberingid"] = value; }
		}

		/// <summary>Gets or sets the 'questionsubheadingfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? QuestionSubHeadingFontSizeId
		{
			get { return this.GetFieldValue<int?>("questionsubheadingfontsizeid"); }
			set { this["questionsubheadingfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'questionunderline' field.</summary>
		[IgnoreDataMember]
		public bool? QuestionUnderline
		{
			get { return this.GetFieldValue<bool?>("questionunderline"); }
			set { this["questionunderline"] = value; }
		}

		/// <summary>Gets or sets the 'recordassessmentfactor' field.</summary>
		[IgnoreDataMember]
		public bool? RecordAssessmentFactor
		{
			get { return this.GetFieldValue<bool?>("recordassessmentfactor"); }
			set { this["recordassessmentfactor"] = value; }
		}

		/// <summary>Gets or sets the 'reportinglastsyncdatetime' field.</summary>
		[IgnoreDataMember]
		public DateTime? ReportingLastSyncDateTime
		{
			// This is kept as stored. GetLocalReportingLastSyncDateTime and its formatted variant
			// convert it for a given user.
			get { return this.GetFieldValue<DateTime?>("reportinglastsyncdatetime"); }
			set { this["reportinglastsyncdatetime"] = value; }
		}

		/// <summary>Gets or sets the 'reportingtablename' field.</summary>
		[IgnoreDataMember]
		public string ReportingTableName
		{
			get { return this.GetFieldValue<string>("reportingtablename"); }
			set { this["reportingtablename"] = value; }
		}

		/// <summary>Gets or sets the 'responsibleuserselfsignoffallowed' field.</summary>
		[IgnoreDataMember]
		public bool? ResponsibleUserSelfSignOffAllowed
		{
			get { return this.GetFieldValue<bool?>("responsibleuserselfsignoffallowed"); }
			set { this["responsibleuserselfsignoffallowed"] = value; }
		}

		/// <summary>Gets or sets the 'reviewdateallowedbeforestartdate' field.</summary>
		[IgnoreDataMember]
		public bool? ReviewDateAllowedBeforeStartDate
		{
			get { return this.GetFieldValue<bool?>("reviewdateallowedbeforestartdate"); }
			set { this["reviewdateallowedbeforestartdate"] = value; }
		}

		/// <summary>Gets or sets the 'ruleevents' field.</summary>
		[IgnoreDataMember]
		public int? RuleEvents
		{
			get { return this.GetFieldValue<int?>("ruleevents"); }
			set { this["ruleevents"] = value; }
		}

		/// <summary>Gets or sets the 'rulesjson' field.</summary>
		[IgnoreDataMember]
		public string RulesJson
		{
			// This is raw JSON text, like the other *Json fields. Callers own its parsing and
			// format.
			get { return this.GetFieldValue<string>("rulesjson"); }
			set { this["rulesjson"] = value; }
		}

		/// <summary>Gets or sets the 'scriptfilesjson' field.</summary>
		[IgnoreDataMember]
		public string ScriptFilesJson
		{
			get { return this.GetFieldValue<string>("scriptfilesjson"); }
			set { this["scriptfilesjson"] = value; }
		}

		/// <summary>Gets or sets the 'sdemappingmodeid' field.</summary>
		[IgnoreDataMember]
		public int? SDEMappingModeId
		{
			get { return this.GetFieldValue<int?>("sdemappingmodeid"); }
			set { this["sdemappingmodeid"] = value; }
		}

		/// <summary>Gets or sets the 'sectionbold' field.</summary>
		[IgnoreDataMember]
		public bool? SectionBold
		{
			get { return this.GetFieldValue<bool?>("sectionbold"); }
			set { this["sectionbold"] = value; }
		}

		/// <summary>Gets or sets the 'sectionfontcolorid' field.</summary>
		[IgnoreDataMember]
		public int? SectionFontColorId
		{
			get { return this.GetFieldValue<int?>("sectionfontcolorid"); }
			set { this["sectionfontcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'sectionfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? SectionFontSizeId
		{
			get { return this.GetFieldValue<int?>("sectionfontsizeid"); }
			set { this["sectionfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'sectionheadingbackgroundcolorid' field.</summary>
		[IgnoreDataMember]
		public int? SectionHeadingBackgroundColorId
		{
			get { return this.GetFieldValue<int?>("sectionheadingbackgroundcolorid"); }
			set { this["sectionheadingbackgroundcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'sectionitalic' field.</summary>
		[IgnoreDataMember]
		public bool? SectionItalic
		{
			get { return this.GetFieldValue<bool?>("sectionitalic"); }
			set { this["sectionitalic"] = value; }
		}

		/// <summary>Gets or sets the 'sectionprintsettingsjson' field.</summary>
		[IgnoreDataMember]
		public string SectionPrintSettingsJson
		{
			get { return this.GetFieldValue<string>("sectionprintsettingsjson"); }
			set { this["sectionprintsettingsjson"] = value; }
		}

		/// <summary>Gets or sets the 'sectionsjson' field.</summary>
		[IgnoreDataMember]
		public string SectionsJson
		{
			get { return this.GetFieldValue<string>("sectionsjson"); }
			set { this["sectionsjson"] = value; }
		}

		/// <summary>Gets or sets the 'sectionunderline' field.</summary>
		[IgnoreDataMember]
		public bool? SectionUnderline
		{
			get { return this.GetFieldValue<bool?>("sectionunderline"); }
			set { this["sectionunderline"] = value; }
		}

		/// <summary>Gets or sets the 'signoffdateallowedbeforecasedate' field.</summary>
		[IgnoreDataMember]
		public bool? SignOffDateAllowedBeforeCaseDate
		{
			get { return this.GetFieldValue<bool?>("signoffdateallowedbeforecasedate"); }
			set { this["signoffdateallowedbeforecasedate"] = value; }
		}

		/// <summary>Gets or sets the 'signoffdateallowedbeforecompletion' field.</summary>
		[IgnoreDataMember]
		public bool? SignOffDateAllowedBeforeCompletion
		{
			get { return this.GetFieldValue<bool?>("signoffdateallowedbeforecompletion"); }
			set { this["signoffdateallowedbeforecompletion"] = value; }
		}

		/// <summary>Gets or sets the 'signoffdateallowedbeforestartdate' field.</summary>
		[IgnoreDataMember]
		public bool? SignOffDateAllowedBeforeStartDate
		{
			get { return this.GetFieldValue<bool?>("signoffdateallowedbeforestartdate"); }
			set { this["signoffdateallowedbeforestartdate"] = value; }
		}

		/// <summary>Gets or sets the 'snomedctid' field.</summary>
		[IgnoreDataMember]
		public string SnomedCTId
		{
			get { return this.GetFieldValue<string>("snomedctid"); }
			set { this["snomedctid"] = value; }
		}

		/// <summary>Gets or sets the 'startdateallowedbeforecasestartdate' field.</summary>
		[IgnoreDataMember]
		public bool? StartDateallowedBeforeCaseStartDate
		{
			// The lower-case "allowed" in this property name is part of the public member name.
			// Renaming it would break callers that use it, including the matching Previous and
			// HasChanged members.
			get { return this.GetFieldValue<bool?>("startdateallowedbeforecasestartdate"); }
			set { this["startdateallowedbeforecasestartdate"] = value; }
		}

		/// <summary>Gets or sets the 'statusid' field.</summary>
		[IgnoreDataMember]
		public int? StatusId
		{
			get { return this.GetFieldValue<int?>("statusid"); }
			set { this["statusid"] = value; }
		}

		/// <summary>Gets or sets the 'subheadingbold' field.</summary>
		[IgnoreDataMember]
		public bool? SubHeadingBold
		{
			get { return this.GetFieldValue<bool?>("subheadingbold"); }
			set { this["subheadingbold"] = value; }
		}

		/// <summary>Gets or sets the 'subheadingitalic' field.</summary>
		[IgnoreDataMember]
		public bool? SubHeadingItalic
		{
			get { return this.GetFieldValue<bool?>("subheadingitalic"); }
			set { this["subheadingitalic"] = value; }
		}

		/// <summary>Gets or sets the 'subheadingunderline' field.</summary>
		[IgnoreDataMember]
		public bool? SubHeadingUnderline
		{
			get { return this.GetFieldValue<bool?>("subheadingunderline"); }
			set { this["subheadingunderline"] = value; }
		}

		/// <summary>Gets or sets the 'syncquestionids' field.</summary>
		[IgnoreDataMember]
		public bool? SyncQuestionIds
		{
			get { return this.GetFieldValue<bool?>("syncquestionids"); }
			set { this["syncquestionids"] = value; }
		}

		/// <summary>Gets or sets the 'tablebordercolorid' field.</summary>
		[IgnoreDataMember]
		public int? TableBorderColorId
		{
			get { return this.GetFieldValue<int?>("tablebordercolorid"); }
			set { this["tablebordercolorid"] = value; }
		}

		/// <summary>Gets or sets the 'tableheaderbackgroundcolorid' field.</summary>
		[IgnoreDataMember]
		public int? TableHeaderBackgroundColorId
		{
			get { return this.GetFieldValue<int?>("tableheaderbackgroundcolorid"); }
			set { this["tableheaderbackgroundcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'tableheaderbold' field.</summary>
		[IgnoreDataMember]
		public bool? TableHeaderBold
		{
			get { return this.GetFieldValue<bool?>("tableheaderbold"); }
			set { this["tableheaderbold"] = value; }
		}

		/// <summary>Gets or sets the 'tableheaderfontcolorid' field.</summary>
		[IgnoreDataMember]
		public int? TableHeaderFontColorId
		{
			get { return this.GetFieldValue<int?>("tableheaderfontcolorid"); }
			set { this["tableheaderfontcolorid"] = value; }
		}

		/// <summary>Gets or sets the 'tableheaderfontsizeid' field.</summary>
		[IgnoreDataMember]
		public int? TableHeaderFontSizeId
		{
			get { return this.GetFieldValue<int?>("tableheaderfontsizeid"); }
			set { this["tableheaderfontsizeid"] = value; }
		}

		/// <summary>Gets or sets the 'tableheaderitalic' field.</summary>
		[IgnoreDataMember]
		public bool? TableHeaderItalic
		{
			get { return this.GetFieldValue<bool?>("tableheaderitalic"); }
			set { this["tableheaderitalic"] = value; }
		}

		/// <summary>Gets or sets the 'tableheaderunderline' field.</summary>
		[IgnoreDataMember]
		public bool? TableHeaderUnderline
		{
			get { return this.GetFieldValue<bool?>("tableheaderunderline"); }
			set { this["tableheaderunderline"] = value; }
		}

		/// <summary>Gets or sets the 'typeofdaysid' field.</summary>
		[IgnoreDataMember]
		public int? TypeOfDaysId
		{
			get { return this.GetFieldValue<int?>("typeofdaysid"); }
			set { this["typeofdaysid"] = value; }
		}

		/// <summary>Gets or sets the 'version' field.</summary>
		[IgnoreDataMember]
		public decimal? Version
		{
			// This is read as decimal rather than int, so fractional version values round-trip
			// without loss.
			get { return this.GetFieldValue<decimal?>("version"); }
			set { this["version"] = value; }
		}

		/// <summary>Gets or sets the 'answerfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string AnswerFontSizeIdName
		{
			// Name accessors are keyed by the id column, not by a separate column. Renaming
			// "answerfontsizeid" must update the id property, this one, the Code property, the
			// Previous members and HasChanged together.
			get { return GetReferenceFieldValueName("answerfontsizeid"); }
			set { SetReferenceFieldValueName("answerfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'answerfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string AnswerFontSizeIdCode
		{
			// Code accessors only have a getter. The code is read through GetPickListCode for the
			// int picklist field, and it cannot be set directly.
			get { return GetPickListCode("answerfontsizeid"); }
		}

		/// <summary>Gets or sets the 'availabilityid' name value.</summary>
		[IgnoreDataMember]
		public string AvailabilityIdName
		{
			get { return GetReferenceFieldValueName("availabilityid"); }
			set { SetReferenceFieldValueName("availabilityid", value); }
		}

		/// <summary>Gets or sets the 'availabilityid' code value.</summary>
		[IgnoreDataMember]
		public string AvailabilityIdCode
		{
			get { return GetPickListCode("availabilityid"); }
		}

		/// <summary>Gets or sets the 'careplanneeddomainid' name value.</summary>
		[IgnoreDataMember]
		public string CarePlanNeedDomainIdName
		{
			// Guid reference fields such as this one get a Name accessor but no Code accessor.
			// Codes are exposed only for the int picklist fields.
			get { return GetReferenceFieldValueName("careplanneeddomainid"); }
			set { SetReferenceFieldValueName("careplanneeddomainid", value); }
		}

		/// <summary>Gets or sets the 'commentfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string CommentFontSizeIdName
		{
			get { return GetReferenceFieldValueName("commentfontsizeid"); }
			set { SetReferenceFieldValueName("commentfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'commentfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string CommentFontSizeIdCode
		{
			get { return GetPickListCode("commentfontsizeid"); }
		}

		/// <summary>Gets or sets the 'documentcategoryid' name value.</summary>
		[IgnoreDataMember]
		public string DocumentCategoryIdName
		{
			get { return GetReferenceFieldValueName("documentcategoryid"); }
			set { SetReferenceFieldValueName("documentcategoryid", value); }
		}

		/// <summary>Gets or sets the 'documentnamelocalizedstringid' name value.</summary>
		[IgnoreDataMember]
		public string DocumentNameLocalizedStringIdName
		{
			get { return GetReferenceFieldValueName("documentnamelocalizedstringid"); }
			set { SetReferenceFieldValueName("documentnamelocalizedstringid", value); }
		}

		/// <summary>Gets or sets the 'documenttypeid' name value.</summary>
		[IgnoreDataMember]
		public string DocumentTypeIdName
		{
			get { return GetReferenceFieldValueName("documenttypeid"); }
			set { SetReferenceFieldValueName("documenttypeid", value); }
		}

		/// <summary>Gets or sets the 'edmsdocumentsubtypeid' name value.</summary>
		[IgnoreDataMember]
		public string EdmsDocumentSubTypeIdName
		{
			get { return GetReferenceFieldValueName("edmsdocumentsubtypeid"); }
			set { SetReferenceFieldValueName("edmsdocumentsubtypeid", value); }
		}

		/// <summary>Gets or sets the 'edmsdocumenttypeid' name value.</summary>
		[IgnoreDataMember]
		public string EdmsDocumentTypeIdName
		{
			get { return GetReferenceFieldValueName("edmsdocumenttypeid"); }
			set { SetReferenceFieldValueName("edmsdocumenttypeid", value); }
		}

		/// <summary>Gets or sets the 'fontstyleid' name value.</summary>
		[IgnoreDataMember]
		public string FontStyleIdName
		{
			get { return GetReferenceFieldValueName("fontstyleid"); }
			set { SetReferenceFieldValueName("fontstyleid", value); }
		}

		/// <summary>Gets or sets the 'fontstyleid' code value.</summary>
		[IgnoreDataMember]
		public string FontStyleIdCode
		{
			get { return GetPickListCode("fontstyleid"); }
		}

		/// <summary>Gets or sets the 'instructionbackgroundcolorid' name value.</summary>
		[IgnoreDataMember]
		public string InstructionBackgroundColorIdName
		{
			get { return GetReferenceFieldValueName("instructionbackgroundcolorid"); }
			set { SetReferenceFieldValueName("instructionbackgroundcolorid", value); }
		}

		/// <summary>Gets or sets the 'instructionbackgroundcolorid' code value.</summary>
		[IgnoreDataMember]
		public string InstructionBackgroundColorIdCode
		{
			get { return GetPickListCode("instructionbackgroundcolorid"); }
		}

		/// <summary>Gets or sets the 'instructionfontcolorid' name value.</summary>
		[IgnoreDataMember]
		public string InstructionFontColorIdName
		{
			get { return GetReferenceFieldValueName("instructionfontcolorid"); }
			set { SetReferenceFieldValueName("instructionfontcolorid", value); }
		}

		/// <summary>Gets or sets the 'instructionfontcolorid' code value.</summary>
		[IgnoreDataMember]
		public string InstructionFontColorIdCode
		{
			get { return GetPickListCode("instructionfontcolorid"); }
		}

		/// <summary>Gets or sets the 'instructionfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string InstructionFontSizeIdName
		{
			get { return GetReferenceFieldValueName("instructionfontsizeid"); }
			set { SetReferenceFieldValueName("instructionfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'instructionfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string InstructionFontSizeIdCode
		{
			get { return GetPickListCode("instructionfontsizeid"); }
		}

		/// <summary>Gets or sets the 'primaryquestionbackgroundcolorid' name value.</summary>
		[IgnoreDataMember]
		public string PrimaryQuestionBackgroundColorIdName
		{
			get { return GetReferenceFieldValueName("primaryquestionbackgroundcolorid"); }
			set { SetReferenceFieldValueName("primaryquestionbackgroundcolorid", value); }
		}

		/// <summary>Gets or sets the 'primaryquestionbackgroundcolorid' code value.</summary>
		[IgnoreDataMember]
		public string PrimaryQuestionBackgroundColorIdCode
		{
			get { return GetPickListCode("primaryquestionbackgroundcolorid"); }
		}

		/// <summary>Gets or sets the 'primaryquestionfontcolorid' name value.</summary>
		[IgnoreDataMember]
		public string PrimaryQuestionFontColorIdName
		{
			get { return GetReferenceFieldValueName("primaryquestionfontcolorid"); }
			set { SetReferenceFieldValueName("primaryquestionfontcolorid", value); }
		}

		/// <summary>Gets or sets the 'primaryquestionfontcolorid' code value.</summary>
		[IgnoreDataMember]
		public string PrimaryQuestionFontColorIdCode
		{
			get { return GetPickListCode("primaryquestionfontcolorid"); }
		}

		/// <summary>Gets or sets the 'primaryquestionfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string PrimaryQuestionFontSizeIdName
		{
			get { return GetReferenceFieldValueName("primaryquestionfontsizeid"); }
			set { SetReferenceFieldValueName("primaryquestionfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'primaryquestionfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string PrimaryQuestionFontSizeIdCode
		{
			get { return GetPickListCode("primaryquestionfontsizeid"); }
		}

		/// <summary>Gets or sets the 'protectivemarkingschemeid' name value.</summary>
		[IgnoreDataMember]
		public string ProtectiveMarkingSchemeIdName
		{
			get { return GetReferenceFieldValueName("protectivemarkingschemeid"); }
			set { SetReferenceFieldValueName("protectivemarkingschemeid", value); }
		}

		/// <summary>Gets or sets the 'questionfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string QuestionFontSizeIdName
		{
			get { return GetReferenceFieldValueName("questionfontsizeid"); }
			set { SetReferenceFieldValueName("questionfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'questionfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string QuestionFontSizeIdCode
		{
			get { return GetPickListCode("questionfontsizeid"); }
		}

		/// <summary>Gets or sets the 'questionnumberingid' name value.</summary>
		[IgnoreDataMember]
		public string QuestionNumberingIdName
		{
			get { return GetReferenceFieldValueName("questionnumberingid"); }
			set { SetReferenceFieldValueName("questionnumberingid", value); }
		}

		/// <summary>Gets or sets the 'questionnumberingid' code value.</summary>
		[IgnoreDataMember]
		public string QuestionNumberingIdCode
		{
			get { return GetPickListCode("questionnumberingid"); }
		}

		/// <summary>Gets or sets the 'questionsubheadingfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string QuestionSubHeadingFontSizeIdName
		{
			get { return GetReferenceFieldValueName("questionsubheadingfontsizeid"); }
			set { SetReferenceFieldValueName("questionsubheadingfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'questionsubheadingfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string QuestionSubHeadingFontSizeIdCode
		{
			get { return GetPickListCode("questionsubheadingfontsizeid"); }
		}

		/// <summary>Gets or sets the 'sdemappingmodeid' name value.</summary>
		[IgnoreDataMember]
		public string SDEMappingModeIdName
		{
			get { return GetReferenceFieldValueName("sdemappingmodeid"); }
			set { SetReferenceFieldValueName("sdemappingmodeid", value); }
		}

		/// <summary>Gets or sets the 'sdemappingmodeid' code value.</summary>
		[IgnoreDataMember]
		public string SDEMappingModeIdCode
		{
			get { return GetPickListCode("sdemappingmodeid"); }
		}

		/// <summary>Gets or sets the 'sectionfontcolorid' name value.</summary>
		[IgnoreDataMember]
		public string SectionFontColorIdName
		{
			get { return GetReferenceFieldValueName("sectionfontcolorid"); }
			set { SetReferenceFieldValueName("sectionfontcolorid", value); }
		}

		/// <summary>Gets or sets the 'sectionfontcolorid' code value.</summary>
		[IgnoreDataMember]
		public string SectionFontColorIdCode
		{
			get { return GetPickListCode("sectionfontcolorid"); }
		}

		/// <summary>Gets or sets the 'sectionfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string SectionFontSizeIdName
		{
			get { return GetReferenceFieldValueName("sectionfontsizeid"); }
			set { SetReferenceFieldValueName("sectionfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'sectionfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string SectionFontSizeIdCode
		{
			get { return GetPickListCode("sectionfontsizeid"); }
		}

		/// <summary>Gets or sets the 'sectionheadingbackgroundcolorid' name value.</summary>
		[IgnoreDataMember]
		public string SectionHeadingBackgroundColorIdName
		{
			get { return GetReferenceFieldValueName("sectionheadingbackgroundcolorid"); }
			set { SetReferenceFieldValueName("sectionheadingbackgroundcolorid", value); }
		}

		/// <summary>Gets or sets the 'sectionheadingbackgroundcolorid' code value.</summary>
		[IgnoreDataMember]
		public string SectionHeadingBackgroundColorIdCode
		{
			get { return GetPickListCode("sectionheadingbackgroundcolorid"); }
		}

		/// <summary>Gets or sets the 'statusid' name value.</summary>
		[IgnoreDataMember]
		public string StatusIdName
		{
			get { return GetReferenceFieldValueName("statusid"); }
			set { SetReferenceFieldValueName("statusid", value); }
		}

		/// <summary>Gets or sets the 'statusid' code value.</summary>
		[IgnoreDataMember]
		public string StatusIdCode
		{
			get { return GetPickListCode("statusid"); }
		}

		/// <summary>Gets or sets the 'tablebordercolorid' name value.</summary>
		[IgnoreDataMember]
		public string TableBorderColorIdName
		{
			get { return GetReferenceFieldValueName("tablebordercolorid"); }
			set { SetReferenceFieldValueName("tablebordercolorid", value); }
		}

		/// <summary>Gets or sets the 'tablebordercolorid' code value.</summary>
		[IgnoreDataMember]
		public string TableBorderColorIdCode
		{
			get { return GetPickListCode("tablebordercolorid"); }
		}

		/// <summary>Gets or sets the 'tableheaderbackgroundcolorid' name value.</summary>
		[IgnoreDataMember]
		public string TableHeaderBackgroundColorIdName
		{
			get { return GetReferenceFieldValueName("tableheaderbackgroundcolorid"); }
			set { SetReferenceFieldValueName("tableheaderbackgroundcolorid", value); }
		}

		/// <summary>Gets or sets the 'tableheaderbackgroundcolorid' code value.</summary>
		[IgnoreDataMember]
		public string TableHeaderBackgroundColorIdCode
		{
			get { return GetPickListCode("tableheaderbackgroundcolorid"); }
		}

		/// <summary>Gets or sets the 'tableheaderfontcolorid' name value.</summary>
		[IgnoreDataMember]
		public string TableHeaderFontColorIdName
		{
			get { return GetReferenceFieldValueName("tableheaderfontcolorid"); }
			set { SetReferenceFieldValueName("tableheaderfontcolorid", value); }
		}

		/// <summary>Gets or sets the 'tableheaderfontcolorid' code value.</summary>
		[IgnoreDataMember]
		public string TableHeaderFontColorIdCode
		{
			get { return GetPickListCode("tableheaderfontcolorid"); }
		}

		/// <summary>Gets or sets the 'tableheaderfontsizeid' name value.</summary>
		[IgnoreDataMember]
		public string TableHeaderFontSizeIdName
		{
			get { return GetReferenceFieldValueName("tableheaderfontsizeid"); }
			set { SetReferenceFieldValueName("tableheaderfontsizeid", value); }
		}

		/// <summary>Gets or sets the 'tableheaderfontsizeid' code value.</summary>
		[IgnoreDataMember]
		public string TableHeaderFontSizeIdCode
		{
			get { return GetPickListCode("tableheaderfontsizeid"); }
		}

		/// <summary>Gets or sets the 'typeofdaysid' name value.</summary>
		[IgnoreDataMember]
		public string TypeOfDaysIdName
		{
			get { return GetReferenceFieldValueName("typeofdaysid"); }
			set { SetReferenceFieldValueName("typeofdaysid", value); }
		}

		/// <summary>Gets or sets the 'typeofdaysid' code value.</summary>
		[IgnoreDataMember]
		public string TypeOfDaysIdCode
		{
			get { return GetPickListCode("typeofdaysid"); }
		}


		/// <summary>Returns the value of the field 'reportinglastsyncdatetime' in local user time.</summary>
		public DateTime? GetLocalReportingLastSyncDateTime(IUserSetting userSetting)
		{
			// This converts the stored value using the supplied user setting. The same record can
			// therefore give different local times for different users.
			return base.GetLocalDateTimeValue("reportinglastsyncdatetime", userSetting);
		}

		/// <summary>Returns the formatted value of the field 'reportinglastsyncdatetime' in user time.</summary>
		public string GetFormattedLocalReportingLastSyncDateTime(IUserSetting userSetting)
		{
			// This returns text formatted for the user rather than a DateTime, so it suits display
			// only, not comparison.
			return base.GetFormattedLocalDateTimeValue("reportinglastsyncdatetime", userSetting);
		}
		/// <summary>Returns the value of the field 'lastupgradedon' in local user time.</summary>
		public DateTime? GetLocalLastUpgradedOn(IUserSetting userSetting)
		{
			// This uses the same conversion as the reporting sync time, applied to the
			// 'lastupgradedon' column.
			return base.GetLocalDateTimeValue("lastupgradedon", userSetting);
		}

		/// <summary>Returns the formatted value of the field 'lastupgradedon' in user time.</summary>
		public string GetFormattedLocalLastUpgradedOn(IUserSetting userSetting)
		{
			// This is the formatted, display-only form of GetLocalLastUpgradedOn.
			return base.GetFormattedLocalDateTimeValue("lastupgradedon", userSetting);
		}


		/// <summary>Gets the value of the field 'allowformstatuscloning' as it was before any unsaved modifications.</summary>
		public bool? PreviousAllowFormStatusCloning
		{
			// Previous values are read-only. They reflect the value before unsaved changes, so
			// after a set they may differ from AllowFormStatusCloning until the record is saved.
			get { return this.GetPreviousFieldValue<bool?>("allowformstatuscloning"); }
		}

		/// <summary>Gets the value of the field 'answerfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousAnswerFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("answerfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'answerfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousAnswerFontSizeIdName
		{
			// The previous display name is looked up through the same id column key as
			// AnswerFontSizeIdName.
			get { return GetPreviousReferenceFieldValueName("answerfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'automaticallycloseoncompletion' as it was before any unsaved modifications.</summary>
		public bool? PreviousAutomaticallyCloseOnCompletion
		{
			get { return this.GetPreviousFieldValue<bool?>("automaticallycloseoncompletion"); }
		}

		/// <summary>Gets the value of the field 'availabilityid' as it was before any unsaved modifications.</summary>
		public int? PreviousAvailabilityId
		{
			get { return this.GetPreviousFieldValue<int?>("availabilityid"); }
		}

		/// <summary>Gets the value of the field 'availabilityid' name value as it was before any unsaved modifications.</summary>
		public string PreviousAvailabilityIdName
		{
			get { return GetPreviousReferenceFieldValueName("availabilityid"); }
		}

		/// <summary>Gets the value of the field 'availableinmobile' as it was before any unsaved modifications.</summary>
		public bool? PreviousAvailableInMobile
		{
			get { return this.GetPreviousFieldValue<bool?>("availableinmobile"); }
		}

		/// <summary>Gets the value of the field 'careplanneeddomainid' as it was before any unsaved modifications.</summary>
		public Guid? PreviousCarePlanNeedDomainId
		{
			// Guid previous values use GetPreviousGuidValue, matching the GetGuidValue getter of
			// the current value.
			get { return base.GetPreviousGuidValue("careplanneeddomainid"); }
		}

		/// <summary>Gets the value of the field 'careplanneeddomainid' name value as it was before any unsaved modifications.</summary>
		public string PreviousCarePlanNeedDomainIdName
		{
			get { return GetPreviousReferenceFieldValueName("careplanneeddomainid"); }
		}

		/// <summary>Gets the value of the field 'caseclosurebeforeformcompletedcloseddate' as it was before any unsaved modifications.</summary>
		public bool? PreviousCaseClosureBeforeFormCompletedClosedDate
		{
			get { return this.GetPreviousFieldValue<bool?>("caseclosurebeforeformcompletedcloseddate"); }
		}

		/// <summary>Gets the value of the field 'commentbold' as it was before any unsaved modifications.</summary>
		public bool? PreviousCommentBold
		{
			get { return this.GetPreviousFieldValue<bool?>("commentbold"); }
		}

		/// <summary>Gets the value of the field 'commentfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousCommentFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("commentfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'commentfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousCommentFontSizeIdName
		{
			get { return GetPreviousReferenceFieldValueName("commentfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'commentitalic' as it was before any unsaved modifications.</summary>
		public bool? PreviousCommentItalic
		{
			get { return this.GetPreviousFieldValue<bool?>("commentitalic"); }
		}

		/// <summary>Gets the value of the field 'commentunderline' as it was before any unsaved modifications.</summary>
		public bool? PreviousCommentUnderline
		{
			get { return this.GetPreviousFieldValue<bool?>("commentunderline"); }
		}

		/// <summary>Gets the value of the field 'completiondateallowedbeforestartdate' as it was before any unsaved modifications.</summary>
		public bool? PreviousCompletionDateAllowedBeforeStartDate
		{
			get { return this.GetPreviousFieldValue<bool?>("completiondateallowedbeforestartdate"); }
		}

		/// <summary>Gets the value of the field 'daystocomplete' as it was before any unsaved modifications.</summary>
		public int? PreviousDaysToComplete
		{
			get { return this.GetPreviousFieldValue<int?>("daystocomplete"); }
		}

		/// <summary>Gets the value of the field 'disableautosave' as it was before any unsaved modifications.</summary>
		public bool? PreviousDisableAutoSave
		{
			get { return this.GetPreviousFieldValue<bool?>("disableautosave"); }
		}

		/// <summary>Gets the value of the field 'displaypagenumber' as it was before any unsaved modifications.</summary>
		public bool? PreviousDisplayPageNumber
		{
			get { return this.GetPreviousFieldValue<bool?>("displaypagenumber"); }
		}

		/// <summary>Gets the value of the field 'documentcategoryid' as it was before any unsaved modifications.</summary>
		public Guid? PreviousDocumentCategoryId
		{
			get { return base.GetPreviousGuidValue("documentcategoryid"); }
		}

		/// <summary>Gets the value of the field 'documentcategoryid' name value as it was before any unsaved modifications.</summary>
		public string PreviousDocumentCategoryIdName
		{
			get { return GetPreviousReferenceFieldValueName("documentcategoryid"); }
		}

		/// <summary>Gets the value of the field 'documentnamelocalizedstringid' as it was before any unsaved modifications.</summary>
		public Guid? PreviousDocumentNameLocalizedStringId
		{
			get { return base.GetPreviousGuidValue("documentnamelocalizedstringid"); }
		}

		/// <summary>Gets the value of the field 'documentnamelocalizedstringid' name value as it was before any unsaved modifications.</summary>
		public string PreviousDocumentNameLocalizedStringIdName
		{
			get { return GetPreviousReferenceFieldValueName("documentnamelocalizedstringid"); }
		}

		/// <summary>Gets the value of the field 'documenttypeid' as it was before any unsaved modifications.</summary>
		public Guid? PreviousDocumentTypeId
		{
			get { return base.GetPreviousGuidValue("documenttypeid"); }
		}

		/// <summary>Gets the value of the field 'documenttypeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousDocumentTypeIdName
		{
			get { return GetPreviousReferenceFieldValueName("documenttypeid"); }
		}

		/// <summary>Gets the value of the field 'doesnotrequiremanagersignoff' as it was before any unsaved modifications.</summary>
		public bool? PreviousDoesNotRequireManagerSignOff
		{
			get { return this.GetPreviousFieldValue<bool?>("doesnotrequiremanagersignoff"); }
		}

		/// <summary>Gets the value of the field 'edmsdocumentsubtypeid' as it was before any unsaved modifications.</summary>
		public Guid? PreviousEdmsDocumentSubTypeId
		{
			get { return base.GetPreviousGuidValue("edmsdocumentsubtypeid"); }
		}

		/// <summary>Gets the value of the field 'edmsdocumentsubtypeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousEdmsDocumentSubTypeIdName
		{
			get { return GetPreviousReferenceFieldValueName("edmsdocumentsubtypeid"); }
		}

		/// <summary>Gets the value of the field 'edmsdocumenttypeid' as it was before any unsaved modifications.</summary>
		public Guid? PreviousEdmsDocumentTypeId
		{
			get { return base.GetPreviousGuidValue("edmsdocumenttypeid"); }
		}

		/// <summary>Gets the value of the field 'edmsdocumenttypeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousEdmsDocumentTypeIdName
		{
			get { return GetPreviousReferenceFieldValueName("edmsdocumenttypeid"); }
		}

		/// <summary>Gets the value of the field 'enablereporting' as it was before any unsaved modifications.</summary>
		public bool? PreviousEnableReporting
		{
			get { return this.GetPreviousFieldValue<bool?>("enablereporting"); }
		}

		/// <summary>Gets the value of the field 'fontstyleid' as it was before any unsaved modifications.</summary>
		public int? PreviousFontStyleId
		{
			get { return this.GetPreviousFieldValue<int?>("fontstyleid"); }
		}

		/// <summary>Gets the value of the field 'fontstyleid' name value as it was before any unsaved modifications.</summary>
		public string PreviousFontStyleIdName
		{
			get { return GetPreviousReferenceFieldValueName("fontstyleid"); }
		}

		/// <summary>Gets the value of the field 'identifiersjson' as it was before any unsaved modifications.</summary>
		public string PreviousIdentifiersJson
		{
			get { return this.GetPreviousFieldValue<string>("identifiersjson"); }
		}

		/// <summary>Gets the value of the field 'inactive' as it was before any unsaved modifications.</summary>
		public bool? PreviousInactive
		{
			get { return this.GetPreviousFieldValue<bool?>("inactive"); }
		}

		/// <summary>Gets the value of the field 'instructionbackgroundcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousInstructionBackgroundColorId
		{
			get { return this.GetPreviousFieldValue<int?>("instructionbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'instructionbackgroundcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousInstructionBackgroundColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("instructionbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'instructionbold' as it was before any unsaved modifications.</summary>
		public bool? PreviousInstructionBold
		{
			get { return this.GetPreviousFieldValue<bool?>("instructionbold"); }
		}

		/// <summary>Gets the value of the field 'instructionfontcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousInstructionFontColorId
		{
			get { return this.GetPreviousFieldValue<int?>("instructionfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'instructionfontcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousInstructionFontColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("instructionfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'instructionfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousInstructionFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("instructionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'instructionfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousInstructionFontSizeIdName
		{
			get { return GetPreviousReferenceFieldValueName("instructionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'instructionitalic' as it was before any unsaved modifications.</summary>
		public bool? PreviousInstructionItalic
		{
			get { return this.GetPreviousFieldValue<bool?>("instructionitalic"); }
		}

		/// <summary>Gets the value of the field 'instructionunderline' as it was before any unsaved modifications.</summary>
		public bool? PreviousInstructionUnderline
		{
			get { return this.GetPreviousFieldValue<bool?>("instructionunderline"); }
		}

		/// <summary>Gets the value of the field 'isreportingtableinsync' as it was before any unsaved modifications.</summary>
		public bool? PreviousIsReportingTableInSync
		{
			get { return this.GetPreviousFieldValue<bool?>("isreportingtableinsync"); }
		}

		/// <summary>Gets the value of the field 'lastupgradedon' as it was before any unsaved modifications.</summary>
		public DateTime? PreviousLastUpgradedOn
		{
			get { return this.GetPreviousFieldValue<DateTime?>("lastupgradedon"); }
		}

		/// <summary>Gets the value of the field 'multipleopenformsallowed' as it was before any unsaved modifications.</summary>
		public bool? PreviousMultipleOpenFormsAllowed
		{
			get { return this.GetPreviousFieldValue<bool?>("multipleopenformsallowed"); }
		}

		/// <summary>Gets the value of the field 'name' as it was before any unsaved modifications.</summary>
		public string PreviousName
		{
			get { return this.GetPreviousFieldValue<string>("name"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionbackgroundcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousPrimaryQuestionBackgroundColorId
		{
			get { return this.GetPreviousFieldValue<int?>("primaryquestionbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionbackgroundcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousPrimaryQuestionBackgroundColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("primaryquestionbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionbold' as it was before any unsaved modifications.</summary>
		public bool? PreviousPrimaryQuestionBold
		{
			get { return this.GetPreviousFieldValue<bool?>("primaryquestionbold"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionfontcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousPrimaryQuestionFontColorId
		{
			get { return this.GetPreviousFieldValue<int?>("primaryquestionfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionfontcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousPrimaryQuestionFontColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("primaryquestionfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousPrimaryQuestionFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("primaryquestionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousPrimaryQuestionFontSizeIdName
		{
			get { return GetPreviousReferenceFieldValueName("primaryquestionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionitalic' as it was before any unsaved modifications.</summary>
		public bool? PreviousPrimaryQuestionItalic
		{
			get { return this.GetPreviousFieldValue<bool?>("primaryquestionitalic"); }
		}

		/// <summary>Gets the value of the field 'primaryquestionunderline' as it was before any unsaved modifications.</summary>
		public bool? PreviousPrimaryQuestionUnderline
		{
			get { return this.GetPreviousFieldValue<bool?>("primaryquestionunderline"); }
		}

		/// <summary>Gets the value of the field 'protectivemarkingschemeid' as it was before any unsaved modifications.</summary>
		public Guid? PreviousProtectiveMarkingSchemeId
		{
			get { return base.GetPreviousGuidValue("protectivemarkingschemeid"); }
		}

		/// <summary>Gets the value of the field 'protectivemarkingschemeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousProtectiveMarkingSchemeIdName
		{
			get { return GetPreviousReferenceFieldValueName("protectivemarkingschemeid"); }
		}

		/// <summary>Gets the value of the field 'questionbold' as it was before any unsaved modifications.</summary>
		public bool? PreviousQuestionBold
		{
			get { return this.GetPreviousFieldValue<bool?>("questionbold"); }
		}

		/// <summary>Gets the value of the field 'questionfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousQuestionFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("questionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'questionfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousQuestionFontSizeIdName
		{
			get { return GetPreviousReferenceFieldValueName("questionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'questionitalic' as it was before any unsaved modifications.</summary>
		public bool? PreviousQuestionItalic
		{
			get { return this.GetPreviousFieldValue<bool?>("questionitalic"); }
		}

		/// <summary>Gets the value of the field 'questionnumberingid' as it was before any unsaved modifications.</summary>
		public int? PreviousQuestionNumberingId
		{
			get { return this.GetPreviousFieldValue<int?>("questionnumberingid"); }
		}

		/// <summary>Gets the value of the field 'questionnumberingid' name value as it was before any unsaved modifications.</summary>
		public string PreviousQuestionNumberingIdName
		{
			get { return GetPreviousReferenceFieldValueName("questionnumberingid"); }
		}

		/// <summary>Gets the value of the field 'questionsubheadingfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousQuestionSubHeadingFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("questionsubheadingfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'questionsubheadingfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousQuestionSubHeadingFontSizeIdName
		{
			get { return GetPreviousReferenceFieldValueName("questionsubheadingfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'questionunderline' as it was before any unsaved modifications.</summary>
		public bool? PreviousQuestionUnderline
		{
			get { return this.GetPreviousFieldValue<bool?>("questionunderline"); }
		}

		/// <summary>Gets the value of the field 'recordassessmentfactor' as it was before any unsaved modifications.</summary>
		public bool? PreviousRecordAssessmentFactor
		{
			get { return this.GetPreviousFieldValue<bool?>("recordassessmentfactor"); }
		}

		/// <summary>Gets the value of the field 'reportinglastsyncdatetime' as it was before any unsaved modifications.</summary>
		public DateTime? PreviousReportingLastSyncDateTime
		{
			get { return this.GetPreviousFieldValue<DateTime?>("reportinglastsyncdatetime"); }
		}

		/// <summary>Gets the value of the field 'reportingtablename' as it was before any unsaved modifications.</summary>
		public string PreviousReportingTableName
		{
			get { return this.GetPreviousFieldValue<string>("reportingtablename"); }
		}

		/// <summary>Gets the value of the field 'responsibleuserselfsignoffallowed' as it was before any unsaved modifications.</summary>
		public bool? PreviousResponsibleUserSelfSignOffAllowed
		{
			get { return this.GetPreviousFieldValue<bool?>("responsibleuserselfsignoffallowed"); }
		}

		/// <summary>Gets the value of the field 'reviewdateallowedbeforestartdate' as it was before any unsaved modifications.</summary>
		public bool? PreviousReviewDateAllowedBeforeStartDate
		{
			get { return this.GetPreviousFieldValue<bool?>("reviewdateallowedbeforestartdate"); }
		}

		/// <summary>Gets the value of the field 'ruleevents' as it was before any unsaved modifications.</summary>
		public int? PreviousRuleEvents
		{
			get { return this.GetPreviousFieldValue<int?>("ruleevents"); }
		}

		/// <summary>Gets the value of the field 'rulesjson' as it was before any unsaved modifications.</summary>
		public string PreviousRulesJson
		{
			get { return this.GetPreviousFieldValue<string>("rulesjson"); }
		}

		/// <summary>Gets the value of the field 'scriptfilesjson' as it was before any unsaved modifications.</summary>
		public string PreviousScriptFilesJson
		{
			get { return this.GetPreviousFieldValue<string>("scriptfilesjson"); }
		}

		/// <summary>Gets the value of the field 'sdemappingmodeid' as it was before any unsaved modifications.</summary>
		public int? PreviousSDEMappingModeId
		{
			get { return this.GetPreviousFieldValue<int?>("sdemappingmodeid"); }
		}

		/// <summary>Gets the value of the field 'sdemappingmodeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousSDEMappingModeIdName
		{
			get { return GetPreviousReferenceFieldValueName("sdemappingmodeid"); }
		}

		/// <summary>Gets the value of the field 'sectionbold' as it was before any unsaved modifications.</summary>
		public bool? PreviousSectionBold
		{
			get { return this.GetPreviousFieldValue<bool?>("sectionbold"); }
		}

		/// <summary>Gets the value of the field 'sectionfontcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousSectionFontColorId
		{
			get { return this.GetPreviousFieldValue<int?>("sectionfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'sectionfontcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousSectionFontColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("sectionfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'sectionfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousSectionFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("sectionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'sectionfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousSectionFontSizeIdName
		{
			get { return GetPreviousReferenceFieldValueName("sectionfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'sectionheadingbackgroundcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousSectionHeadingBackgroundColorId
		{
			get { return this.GetPreviousFieldValue<int?>("sectionheadingbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'sectionheadingbackgroundcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousSectionHeadingBackgroundColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("sectionheadingbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'sectionitalic' as it was before any unsaved modifications.</summary>
		public bool? PreviousSectionItalic
		{
			get { return this.GetPreviousFieldValue<bool?>("sectionitalic"); }
		}

		/// <summary>Gets the value of the field 'sectionprintsettingsjson' as it was before any unsaved modifications.</summary>
		public string PreviousSectionPrintSettingsJson
		{
			get { return this.GetPreviousFieldValue<string>("sectionprintsettingsjson"); }
		}

		/// <summary>Gets the value of the field 'sectionsjson' as it was before any unsaved modifications.</summary>
		public string PreviousSectionsJson
		{
			get { return this.GetPreviousFieldValue<string>("sectionsjson"); }
		}

		/// <summary>Gets the value of the field 'sectionunderline' as it was before any unsaved modifications.</summary>
		public bool? PreviousSectionUnderline
		{
			get { return this.GetPreviousFieldValue<bool?>("sectionunderline"); }
		}

		/// <summary>Gets the value of the field 'signoffdateallowedbeforecasedate' as it was before any unsaved modifications.</summary>
		public bool? PreviousSignOffDateAllowedBeforeCaseDate
		{
			get { return this.GetPreviousFieldValue<bool?>("signoffdateallowedbeforecasedate"); }
		}

		/// <summary>Gets the value of the field 'signoffdateallowedbeforecompletion' as it was before any unsaved modifications.</summary>
		public bool? PreviousSignOffDateAllowedBeforeCompletion
		{
			get { return this.GetPreviousFieldValue<bool?>("signoffdateallowedbeforecompletion"); }
		}

		/// <summary>Gets the value of the field 'signoffdateallowedbeforestartdate' as it was before any unsaved modifications.</summary>
		public bool? PreviousSignOffDateAllowedBeforeStartDate
		{
			get { return this.GetPreviousFieldValue<bool?>("signoffdateallowedbeforestartdate"); }
		}

		/// <summary>Gets the value of the field 'snomedctid' as it was before any unsaved modifications.</summary>
		public string PreviousSnomedCTId
		{
			get { return this.GetPreviousFieldValue<string>("snomedctid"); }
		}

		/// <summary>Gets the value of the field 'startdateallowedbeforecasestartdate' as it was before any unsaved modifications.</summary>
		public bool? PreviousStartDateallowedBeforeCaseStartDate
		{
			get { return this.GetPreviousFieldValue<bool?>("startdateallowedbeforecasestartdate"); }
		}

		/// <summary>Gets the value of the field 'statusid' as it was before any unsaved modifications.</summary>
		public int? PreviousStatusId
		{
			get { return this.GetPreviousFieldValue<int?>("statusid"); }
		}

		/// <summary>Gets the value of the field 'statusid' name value as it was before any unsaved modifications.</summary>
		public string PreviousStatusIdName
		{
			get { return GetPreviousReferenceFieldValueName("statusid"); }
		}

		/// <summary>Gets the value of the field 'subheadingbold' as it was before any unsaved modifications.</summary>
		public bool? PreviousSubHeadingBold
		{
			get { return this.GetPreviousFieldValue<bool?>("subheadingbold"); }
		}

		/// <summary>Gets the value of the field 'subheadingitalic' as it was before any unsaved modifications.</summary>
		public bool? PreviousSubHeadingItalic
		{
			get { return this.GetPreviousFieldValue<bool?>("subheadingitalic"); }
		}

		/// <summary>Gets the value of the field 'subheadingunderline' as it was before any unsaved modifications.</summary>
		public bool? PreviousSubHeadingUnderline
		{
			get { return this.GetPreviousFieldValue<bool?>("subheadingunderline"); }
		}

		/// <summary>Gets the value of the field 'syncquestionids' as it was before any unsaved modifications.</summary>
		public bool? PreviousSyncQuestionIds
		{
			get { return this.GetPreviousFieldValue<bool?>("syncquestionids"); }
		}

		/// <summary>Gets the value of the field 'tablebordercolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousTableBorderColorId
		{
			get { return this.GetPreviousFieldValue<int?>("tablebordercolorid"); }
		}

		/// <summary>Gets the value of the field 'tablebordercolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousTableBorderColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("tablebordercolorid"); }
		}

		/// <summary>Gets the value of the field 'tableheaderbackgroundcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousTableHeaderBackgroundColorId
		{
			get { return this.GetPreviousFieldValue<int?>("tableheaderbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'tableheaderbackgroundcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousTableHeaderBackgroundColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("tableheaderbackgroundcolorid"); }
		}

		/// <summary>Gets the value of the field 'tableheaderbold' as it was before any unsaved modifications.</summary>
		public bool? PreviousTableHeaderBold
		{
			get { return this.GetPreviousFieldValue<bool?>("tableheaderbold"); }
		}

		/// <summary>Gets the value of the field 'tableheaderfontcolorid' as it was before any unsaved modifications.</summary>
		public int? PreviousTableHeaderFontColorId
		{
			get { return this.GetPreviousFieldValue<int?>("tableheaderfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'tableheaderfontcolorid' name value as it was before any unsaved modifications.</summary>
		public string PreviousTableHeaderFontColorIdName
		{
			get { return GetPreviousReferenceFieldValueName("tableheaderfontcolorid"); }
		}

		/// <summary>Gets the value of the field 'tableheaderfontsizeid' as it was before any unsaved modifications.</summary>
		public int? PreviousTableHeaderFontSizeId
		{
			get { return this.GetPreviousFieldValue<int?>("tableheaderfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'tableheaderfontsizeid' name value as it was before any unsaved modifications.</summary>
		public string PreviousTableHeaderFontSizeIdName
		{
			get { return GetPreviousReferenceFieldValueName("tableheaderfontsizeid"); }
		}

		/// <summary>Gets the value of the field 'tableheaderitalic' as it was before any unsaved modifications.</summary>
		public bool? PreviousTableHeaderItalic
		{
			get { return this.GetPreviousFieldValue<bool?>("tableheaderitalic"); }
		}

		/// <summary>Gets the value of the field 'tableheaderunderline' as it was before any unsaved modifications.</summary>
		public bool? PreviousTableHeaderUnderline
		{
			get { return this.GetPreviousFieldValue<bool?>("tableheaderunderline"); }
		}

		/// <summary>Gets the value of the field 'typeofdaysid' as it was before any unsaved modifications.</summary>
		public int? PreviousTypeOfDaysId
		{
			get { return this.GetPreviousFieldValue<int?>("typeofdaysid"); }
		}

		/// <summary>Gets the value of the field 'typeofdaysid' name value as it was before any unsaved modifications.</summary>
		public string PreviousTypeOfDaysIdName
		{
			get { return GetPreviousReferenceFieldValueName("typeofdaysid"); }
		}

		/// <summary>Gets the value of the field 'version' as it was before any unsaved modifications.</summary>
		public decimal? PreviousVersion
		{
			get { return this.GetPreviousFieldValue<decimal?>("version"); }
		}

		/// <summary>Gets whether the field 'allowformstatuscloning' has changed since this record was retrieved from the database.</summary>
		public bool AllowFormStatusCloningHasChanged
		{
			// Change flags are keyed by column name through HasChanged. A caller can check this
			// before deciding whether a setting was edited.
			get { return this.HasChanged("allowformstatuscloning"); }
		}

		/// <summary>Gets whether the field 'answerfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool AnswerFontSizeIdHasChanged
		{
			// The Name and Code accessors have no change flags of their own. Check the id field's
			// flag to see whether the picklist choice moved.
			get { return this.HasChanged("answerfontsizeid"); }
		}

		/// <summary>Gets whether the field 'automaticallycloseoncompletion' has changed since this record was retrieved from the database.</summary>
		public bool AutomaticallyCloseOnCompletionHasChanged
		{
			get { return this.HasChanged("automaticallycloseoncompletion"); }
		}

		/// <summary>Gets whether the field 'availabilityid' has changed since this record was retrieved from the database.</summary>
		public bool AvailabilityIdHasChanged
		{
			get { return this.HasChanged("availabilityid"); }
		}

		/// <summary>Gets whether the field 'availableinmobile' has changed since this record was retrieved from the database.</summary>
		public bool AvailableInMobileHasChanged
		{
			get { return this.HasChanged("availableinmobile"); }
		}

		/// <summary>Gets whether the field 'careplanneeddomainid' has changed since this record was retrieved from the database.</summary>
		public bool CarePlanNeedDomainIdHasChanged
		{
			get { return this.HasChanged("careplanneeddomainid"); }
		}

		/// <summary>Gets whether the field 'caseclosurebeforeformcompletedcloseddate' has changed since this record was retrieved from the database.</summary>
		public bool CaseClosureBeforeFormCompletedClosedDateHasChanged
		{
			get { return this.HasChanged("caseclosurebeforeformcompletedcloseddate"); }
		}

		/// <summary>Gets whether the field 'commentbold' has changed since this record was retrieved from the database.</summary>
		public bool CommentBoldHasChanged
		{
			get { return this.HasChanged("commentbold"); }
		}

		/// <summary>Gets whether the field 'commentfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool CommentFontSizeIdHasChanged
		{
			get { return this.HasChanged("commentfontsizeid"); }
		}

		/// <summary>Gets whether the field 'commentitalic' has changed since this record was retrieved from the database.</summary>
		public bool CommentItalicHasChanged
		{
			get { return this.HasChanged("commentitalic"); }
		}

		/// <summary>Gets whether the field 'commentunderline' has changed since this record was retrieved from the database.</summary>
		public bool CommentUnderlineHasChanged
		{
			get { return this.HasChanged("commentunderline"); }
		}

		/// <summary>Gets whether the field 'completiondateallowedbeforestartdate' has changed since this record was retrieved from the database.</summary>
		public bool CompletionDateAllowedBeforeStartDateHasChanged
		{
			get { return this.HasChanged("completiondateallowedbeforestartdate"); }
		}

		/// <summary>Gets whether the field 'daystocomplete' has changed since this record was retrieved from the database.</summary>
		public bool DaysToCompleteHasChanged
		{
			get { return this.HasChanged("daystocomplete"); }
		}

		/// <summary>Gets whether the field 'disableautosave' has changed since this record was retrieved from the database.</summary>
		public bool DisableAutoSaveHasChanged
		{
			get { return this.HasChanged("disableautosave"); }
		}

		/// <summary>Gets whether the field 'displaypagenumber' has changed since this record was retrieved from the database.</summary>
		public bool DisplayPageNumberHasChanged
		{
			get { return this.HasChanged("displaypagenumber"); }
		}

		/// <summary>Gets whether the field 'documentcategoryid' has changed since this record was retrieved from the database.</summary>
		public bool DocumentCategoryIdHasChanged
		{
			get { return this.HasChanged("documentcategoryid"); }
		}

		/// <summary>Gets whether the field 'documentnamelocalizedstringid' has changed since this record was retrieved from the database.</summary>
		public bool DocumentNameLocalizedStringIdHasChanged
		{
			get { return this.HasChanged("documentnamelocalizedstringid"); }
		}

		/// <summary>Gets whether the field 'documenttypeid' has changed since this record was retrieved from the database.</summary>
		public bool DocumentTypeIdHasChanged
		{
			get { return this.HasChanged("documenttypeid"); }
		}

		/// <summary>Gets whether the field 'doesnotrequiremanagersignoff' has changed since this record was retrieved from the database.</summary>
		public bool DoesNotRequireManagerSignOffHasChanged
		{
			get { return this.HasChanged("doesnotrequiremanagersignoff"); }
		}

		/// <summary>Gets whether the field 'edmsdocumentsubtypeid' has changed since this record was retrieved from the database.</summary>
		public bool EdmsDocumentSubTypeIdHasChanged
		{
			get { return this.HasChanged("edmsdocumentsubtypeid"); }
		}

		/// <summary>Gets whether the field 'edmsdocumenttypeid' has changed since this record was retrieved from the database.</summary>
		public bool EdmsDocumentTypeIdHasChanged
		{
			get { return this.HasChanged("edmsdocumenttypeid"); }
		}

		/// <summary>Gets whether the field 'enablereporting' has changed since this record was retrieved from the database.</summary>
		public bool EnableReportingHasChanged
		{
			get { return this.HasChanged("enablereporting"); }
		}

		/// <summary>Gets whether the field 'fontstyleid' has changed since this record was retrieved from the database.</summary>
		public bool FontStyleIdHasChanged
		{
			get { return this.HasChanged("fontstyleid"); }
		}

		/// <summary>Gets whether the field 'identifiersjson' has changed since this record was retrieved from the database.</summary>
		public bool IdentifiersJsonHasChanged
		{
			get { return this.HasChanged("identifiersjson"); }
		}

		/// <summary>Gets whether the field 'inactive' has changed since this record was retrieved from the database.</summary>
		public bool InactiveHasChanged
		{
			get { return this.HasChanged("inactive"); }
		}

		/// <summary>Gets whether the field 'instructionbackgroundcolorid' has changed since this record was retrieved from the database.</summary>
		public bool InstructionBackgroundColorIdHasChanged
		{
			get { return this.HasChanged("instructionbackgroundcolorid"); }
		}

		/// <summary>Gets whether the field 'instructionbold' has changed since this record was retrieved from the database.</summary>
		public bool InstructionBoldHasChanged
		{
			get { return this.HasChanged("instructionbold"); }
		}

		/// <summary>Gets whether the field 'instructionfontcolorid' has changed since this record was retrieved from the database.</summary>
		public bool InstructionFontColorIdHasChanged
		{
			get { return this.HasChanged("instructionfontcolorid"); }
		}

		/// <summary>Gets whether the field 'instructionfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool InstructionFontSizeIdHasChanged
		{
			get { return this.HasChanged("instructionfontsizeid"); }
		}

		/// <summary>Gets whether the field 'instructionitalic' has changed since this record was retrieved from the database.</summary>
		public bool InstructionItalicHasChanged
		{
			get { return this.HasChanged("instructionitalic"); }
		}

		/// <summary>Gets whether the field 'instructionunderline' has changed since this record was retrieved from the database.</summary>
		public bool InstructionUnderlineHasChanged
		{
			get { return this.HasChanged("instructionunderline"); }
		}

		/// <summary>Gets whether the field 'isreportingtableinsync' has changed since this record was retrieved from the database.</summary>
		public bool IsReportingTableInSyncHasChanged
		{
			get { return this.HasChanged("isreportingtableinsync"); }
		}

		/// <summary>Gets whether the field 'lastupgradedon' has changed since this record was retrieved from the database.</summary>
		public bool LastUpgradedOnHasChanged
		{
			get { return this.HasChanged("lastupgradedon"); }
		}

		/// <summary>Gets whether the field 'multipleopenformsallowed' has changed since this record was retrieved from the database.</summary>
		public bool MultipleOpenFormsAllowedHasChanged
		{
			get { return this.HasChanged("multipleopenformsallowed"); }
		}

		/// <summary>Gets whether the field 'name' has changed since this record was retrieved from the database.</summary>
		public bool NameHasChanged
		{
			get { return this.HasChanged("name"); }
		}

		/// <summary>Gets whether the field 'primaryquestionbackgroundcolorid' has changed since this record was retrieved from the database.</summary>
		public bool PrimaryQuestionBackgroundColorIdHasChanged
		{
			get { return this.HasChanged("primaryquestionbackgroundcolorid"); }
		}

		/// <summary>Gets whether the field 'primaryquestionbold' has changed since this record was retrieved from the database.</summary>
		public bool PrimaryQuestionBoldHasChanged
		{
			get { return this.HasChanged("primaryquestionbold"); }
		}

		/// <summary>Gets whether the field 'primaryquestionfontcolorid' has changed since this record was retrieved from the database.</summary>
		public bool PrimaryQuestionFontColorIdHasChanged
		{
			get { return this.HasChanged("primaryquestionfontcolorid"); }
		}

		/// <summary>Gets whether the field 'primaryquestionfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool PrimaryQuestionFontSizeIdHasChanged
		{
			get { return this.HasChanged("primaryquestionfontsizeid"); }
		}

		/// <summary>Gets whether the field 'primaryquestionitalic' has changed since this record was retrieved from the database.</summary>
		public bool PrimaryQuestionItalicHasChanged
		{
			get { return this.HasChanged("primaryquestionitalic"); }
		}

		/// <summary>Gets whether the field 'primaryquestionunderline' has changed since this record was retrieved from the database.</summary>
		public bool PrimaryQuestionUnderlineHasChanged
		{
			get { return this.HasChanged("primaryquestionunderline"); }
		}

		/// <summary>Gets whether the field 'protectivemarkingschemeid' has changed since this record was retrieved from the database.</summary>
		public bool ProtectiveMarkingSchemeIdHasChanged
		{
			get { return this.HasChanged("protectivemarkingschemeid"); }
		}

		/// <summary>Gets whether the field 'questionbold' has changed since this record was retrieved from the database.</summary>
		public bool QuestionBoldHasChanged
		{
			get { return this.HasChanged("questionbold"); }
		}

		/// <summary>Gets whether the field 'questionfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool QuestionFontSizeIdHasChanged
		{
			get { return this.HasChanged("questionfontsizeid"); }
		}

		/// <summary>Gets whether the field 'questionitalic' has changed since this record was retrieved from the database.</summary>
		public bool QuestionItalicHasChanged
		{
			get { return this.HasChanged("questionitalic"); }
		}

		/// <summary>Gets whether the field 'questionnumberingid' has changed since this record was retrieved from the database.</summary>
		public bool QuestionNumberingIdHasChanged
		{
			get { return this.HasChanged("questionnumberingid"); }
		}

		/// <summary>Gets whether the field 'questionsubheadingfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool QuestionSubHeadingFontSizeIdHasChanged
		{
			get { return this.HasChanged("questionsubheadingfontsizeid"); }
		}

		/// <summary>Gets whether the field 'questionunderline' has changed since this record was retrieved from the database.</summary>
		public bool QuestionUnderlineHasChanged
		{
			get { return this.HasChanged("questionunderline"); }
		}

		/// <summary>Gets whether the field 'recordassessmentfactor' has changed since this record was retrieved from the database.</summary>
		public bool RecordAssessmentFactorHasChanged
		{
			get { return this.HasChanged("recordassessmentfactor"); }
		}

		/// <summary>Gets whether the field 'reportinglastsyncdatetime' has changed since this record was retrieved from the database.</summary>
		public bool ReportingLastSyncDateTimeHasChanged
		{
			get { return this.HasChanged("reportinglastsyncdatetime"); }
		}

		/// <summary>Gets whether the field 'reportingtablename' has changed since this record was retrieved from the database.</summary>
		public bool ReportingTableNameHasChanged
		{
			get { return this.HasChanged("reportingtablename"); }
		}

		/// <summary>Gets whether the field 'responsibleuserselfsignoffallowed' has changed since this record was retrieved from the database.</summary>
		public bool ResponsibleUserSelfSignOffAllowedHasChanged
		{
			get { return this.HasChanged("responsibleuserselfsignoffallowed"); }
		}

		/// <summary>Gets whether the field 'reviewdateallowedbeforestartdate' has changed since this record was retrieved from the database.</summary>
		public bool ReviewDateAllowedBeforeStartDateHasChanged
		{
			get { return this.HasChanged("reviewdateallowedbeforestartdate"); }
		}

		/// <summary>Gets whether the field 'ruleevents' has changed since this record was retrieved from the database.</summary>
		public bool RuleEventsHasChanged
		{
			get { return this.HasChanged("ruleevents"); }
		}

		/// <summary>Gets whether the field 'rulesjson' has changed since this record was retrieved from the database.</summary>
		public bool RulesJsonHasChanged
		{
			get { return this.HasChanged("rulesjson"); }
		}

		/// <summary>Gets whether the field 'scriptfilesjson' has changed since this record was retrieved from the database.</summary>
		public bool ScriptFilesJsonHasChanged
		{
			get { return this.HasChanged("scriptfilesjson"); }
		}

		/// <summary>Gets whether the field 'sdemappingmodeid' has changed since this record was retrieved from the database.</summary>
		public bool SDEMappingModeIdHasChanged
		{
			get { return this.HasChanged("sdemappingmodeid"); }
		}

		/// <summary>Gets whether the field 'sectionbold' has changed since this record was retrieved from the database.</summary>
		public bool SectionBoldHasChanged
		{
			get { return this.HasChanged("sectionbold"); }
		}

		/// <summary>Gets whether the field 'sectionfontcolorid' has changed since this record was retrieved from the database.</summary>
		public bool SectionFontColorIdHasChanged
		{
			get { return this.HasChanged("sectionfontcolorid"); }
		}

		/// <summary>Gets whether the field 'sectionfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool SectionFontSizeIdHasChanged
		{
			get { return this.HasChanged("sectionfontsizeid"); }
		}

		/// <summary>Gets whether the field 'sectionheadingbackgroundcolorid' has changed since this record was retrieved from the database.</summary>
		public bool SectionHeadingBackgroundColorIdHasChanged
		{
			get { return this.HasChanged("sectionheadingbackgroundcolorid"); }
		}

		/// <summary>Gets whether the field 'sectionitalic' has changed since this record was retrieved from the database.</summary>
		public bool SectionItalicHasChanged
		{
			get { return this.HasChanged("sectionitalic"); }
		}

		/// <summary>Gets whether the field 'sectionprintsettingsjson' has changed since this record was retrieved from the database.</summary>
		public bool SectionPrintSettingsJsonHasChanged
		{
			get { return this.HasChanged("sectionprintsettingsjson"); }
		}

		/// <summary>Gets whether the field 'sectionsjson' has changed since this record was retrieved from the database.</summary>
		public bool SectionsJsonHasChanged
		{
			get { return this.HasChanged("sectionsjson"); }
		}

		/// <summary>Gets whether the field 'sectionunderline' has changed since this record was retrieved from the database.</summary>
		public bool SectionUnderlineHasChanged
		{
			get { return this.HasChanged("sectionunderline"); }
		}

		/// <summary>Gets whether the field 'signoffdateallowedbeforecasedate' has changed since this record was retrieved from the database.</summary>
		public bool SignOffDateAllowedBeforeCaseDateHasChanged
		{
			get { return this.HasChanged("signoffdateallowedbeforecasedate"); }
		}

		/// <summary>Gets whether the field 'signoffdateallowedbeforecompletion' has changed since this record was retrieved from the database.</summary>
		public bool SignOffDateAllowedBeforeCompletionHasChanged
		{
			get { return this.HasChanged("signoffdateallowedbeforecompletion"); }
		}

		/// <summary>Gets whether the field 'signoffdateallowedbeforestartdate' has changed since this record was retrieved from the database.</summary>
		public bool SignOffDateAllowedBeforeStartDateHasChanged
		{
			get { return this.HasChanged("signoffdateallowedbeforestartdate"); }
		}

		/// <summary>Gets whether the field 'snomedctid' has changed since this record was retrieved from the database.</summary>
		public bool SnomedCTIdHasChanged
		{
			get { return this.HasChanged("snomedctid"); }
		}

		/// <summary>Gets whether the field 'startdateallowedbeforecasestartdate' has changed since this record was retrieved from the database.</summary>
		public bool StartDateallowedBeforeCaseStartDateHasChanged
		{
			get { return this.HasChanged("startdateallowedbeforecasestartdate"); }
		}

		/// <summary>Gets whether the field 'statusid' has changed since this record was retrieved from the database.</summary>
		public bool StatusIdHasChanged
		{
			get { return this.HasChanged("statusid"); }
		}

		/// <summary>Gets whether the field 'subheadingbold' has changed since this record was retrieved from the database.</summary>
		public bool SubHeadingBoldHasChanged
		{
			get { return this.HasChanged("subheadingbold"); }
		}

		/// <summary>Gets whether the field 'subheadingitalic' has changed since this record was retrieved from the database.</summary>
		public bool SubHeadingItalicHasChanged
		{
			get { return this.HasChanged("subheadingitalic"); }
		}

		/// <summary>Gets whether the field 'subheadingunderline' has changed since this record was retrieved from the database.</summary>
		public bool SubHeadingUnderlineHasChanged
		{
			get { return this.HasChanged("subheadingunderline"); }
		}

		/// <summary>Gets whether the field 'syncquestionids' has changed since this record was retrieved from the database.</summary>
		public bool SyncQuestionIdsHasChanged
		{
			get { return this.HasChanged("syncquestionids"); }
		}

		/// <summary>Gets whether the field 'tablebordercolorid' has changed since this record was retrieved from the database.</summary>
		public bool TableBorderColorIdHasChanged
		{
			get { return this.HasChanged("tablebordercolorid"); }
		}

		/// <summary>Gets whether the field 'tableheaderbackgroundcolorid' has changed since this record was retrieved from the database.</summary>
		public bool TableHeaderBackgroundColorIdHasChanged
		{
			get { return this.HasChanged("tableheaderbackgroundcolorid"); }
		}

		/// <summary>Gets whether the field 'tableheaderbold' has changed since this record was retrieved from the database.</summary>
		public bool TableHeaderBoldHasChanged
		{
			get { return this.HasChanged("tableheaderbold"); }
		}

		/// <summary>Gets whether the field 'tableheaderfontcolorid' has changed since this record was retrieved from the database.</summary>
		public bool TableHeaderFontColorIdHasChanged
		{
			get { return this.HasChanged("tableheaderfontcolorid"); }
		}

		/// <summary>Gets whether the field 'tableheaderfontsizeid' has changed since this record was retrieved from the database.</summary>
		public bool TableHeaderFontSizeIdHasChanged
		{
			get { return this.HasChanged("tableheaderfontsizeid"); }
		}

		/// <summary>Gets whether the field 'tableheaderitalic' has changed since this record was retrieved from the database.</summary>
		public bool TableHeaderItalicHasChanged
		{
			get { return this.HasChanged("tableheaderitalic"); }
		}

		/// <summary>Gets whether the field 'tableheaderunderline' has changed since this record was retrieved from the database.</summary>
		public bool TableHeaderUnderlineHasChanged
		{
			get { return this.HasChanged("tableheaderunderline"); }
		}

		/// <summary>Gets whether the field 'typeofdaysid' has changed since this record was retrieved from the database.</summary>
		public bool TypeOfDaysIdHasChanged
		{
			get { return this.HasChanged("typeofdaysid"); }
		}

		/// <summary>Gets whether the field 'version' has changed since this record was retrieved from the database.</summary>
		public bool VersionHasChanged
		{
			get { return this.HasChanged("version"); }
		}

		/// <summary>Returns field metadata for the fields in this database record.</summary>
		public static class Fields
		{
			/// <summary>
			/// These are static readonly, not const. They cannot be used as case labels or
			/// attribute arguments, but changing one takes effect without recompiling callers.
			/// </summary>
			public static readonly string AllowFormStatusCloning = "allowformstatuscloning";
			public static readonly string AnswerFontSizeId = "answerfontsizeid";
			public static readonly string AutomaticallyCloseOnCompletion = "automaticallycloseoncompletion";
			public static readonly string AvailabilityId = "availabilityid";
			public static readonly string AvailableInMobile = "availableinmobile";
			public static readonly string CarePlanNeedDomainId = "careplanneeddomainid";
			public static readonly string CaseClosureBeforeFormCompletedClosedDate = "caseclosurebeforeformcompletedcloseddate";
			public static readonly string CommentBold = "commentbold";
			public static readonly string CommentFontSizeId = "commentfontsizeid";
			public static readonly string CommentItalic = "commentitalic";
			public static readonly string CommentUnderline = "commentunderline";
			public static readonly string CompletionDateAllowedBeforeStartDate = "completiondateallowedbeforestartdate";
			public static readonly string DaysToComplete = "daystocomplete";
			public static readonly string DisableAutoSave = "disableautosave";
			public static readonly string DisplayPageNumber = "displaypagenumber";
			public static readonly string DocumentCategoryId = "documentcategoryid";
			public static readonly string DocumentNameLocalizedStringId = "documentnamelocalizedstringid";
			public static readonly string DocumentTypeId = "documenttypeid";
			public static readonly string DoesNotRequireManagerSignOff = "doesnotrequiremanagersignoff";
			public static readonly string EdmsDocumentSubTypeId = "edmsdocumentsubtypeid";
			public static readonly string EdmsDocumentTypeId = "edmsdocumenttypeid";
			public static readonly string EnableReporting = "enablereporting";
			public static readonly string FontStyleId = "fontstyleid";
			public static readonly string IdentifiersJson = "identifiersjson";
			public static readonly string Inactive = "inactive";
			public static readonly string InstructionBackgroundColorId = "instructionbackgroundcolorid";
			public static readonly string InstructionBold = "instructionbold";
			public static readonly string InstructionFontColorId = "instructionfontcolorid";
			public static readonly string InstructionFontSizeId = "instructionfontsizeid";
			public static readonly string InstructionItalic = "instructionitalic";
			public static readonly string InstructionUnderline = "instructionunderline";
			public static readonly string IsReportingTableInSync = "isreportingtableinsync";
			public static readonly string LastUpgradedOn = "lastupgradedon";
			public static readonly string MultipleOpenFormsAllowed = "multipleopenformsallowed";
			/// <summary>
			/// This matches PrimaryFieldName. Both must name the same column.
			/// </summary>
			public static readonly string Name = "name";
			public static readonly string PrimaryQuestionBackgroundColorId = "primaryquestionbackgroundcolorid";
			public static readonly string PrimaryQuestionBold = "primaryquestionbold";
			public static readonly string PrimaryQuestionFontColorId = "primaryquestionfontcolorid";
			public static readonly string PrimaryQuestionFontSizeId = "primaryquestionfontsizeid";
			public static readonly string PrimaryQuestionItalic = "primaryquestionitalic";
			public static readonly string PrimaryQuestionUnderline = "primaryquestionunderline";
			public static readonly string ProtectiveMarkingSchemeId = "protectivemarkingschemeid";
			public static readonly string QuestionBold = "questionbold";
			public static readonly string QuestionFontSizeId = "questionfontsizeid";
			public static readonly string QuestionItalic = "questionitalic";
			public static readonly string QuestionNumberingId = "questionnumberingid";
			public static readonly string QuestionSubHeadingFontSizeId = "questionsubheadingfontsizeid";
			public static readonly string QuestionUnderline = "questionunderline";
			public static readonly string RecordAssessmentFactor = "recordassessmentfactor";
			public static readonly string ReportingLastSyncDateTime = "reportinglastsyncdatetime";
			public static readonly string ReportingTableName = "reportingtablename";
			public static readonly string ResponsibleUserSelfSignOffAllowed = "responsibleuserselfsignoffallowed";
			public static readonly string ReviewDateAllowedBeforeStartDate = "reviewdateallowedbeforestartdate";
			public static readonly string RuleEvents = "ruleevents";
			public static readonly string RulesJson = "rulesjson";
			public static readonly string ScriptFilesJson = "scriptfilesjson";
			public static readonly string SDEMappingModeId = "sdemappingmodeid";
			public static readonly string SectionBold = "sectionbold";
			public static readonly string SectionFontColorId = "sectionfontcolorid";
			public static readonly string SectionFontSizeId = "sectionfontsizeid";
			public static readonly string SectionHeadingBackgroundColorId = "sectionheadingbackgroundcolorid";
			public static readonly string SectionItalic = "sectionitalic";
			public static readonly string SectionPrintSettingsJson = "sectionprintsettingsjson";
			public static readonly string SectionsJson = "sectionsjson";
			public static readonly string SectionUnderline = "sectionunderline";
			public static readonly string SignOffDateAllowedBeforeCaseDate = "signoffdateallowedbeforecasedate";
			public static readonly string SignOffDateAllowedBeforeCompletion = "signoffdateallowedbeforecompletion";
			public static readonly string SignOffDateAllowedBeforeStartDate = "signoffdateallowedbeforestartdate";
			public static readonly string SnomedCTId = "snomedctid";
			public static readonly string StartDateallowedBeforeCaseStartDate = "startdateallowedbeforecasestartdate";
			public static readonly string StatusId = "statusid";
			public static readonly string SubHeadingBold = "subheadingbold";
			public static readonly string SubHeadingItalic = "subheadingitalic";
			public static readonly string SubHeadingUnderline = "subheadingunderline";
			public static readonly string SyncQuestionIds = "syncquestionids";
			public static readonly string TableBorderColorId = "tablebordercolorid";
			public static readonly string TableHeaderBackgroundColorId = "tableheaderbackgroundcolorid";
			public static readonly string TableHeaderBold = "tableheaderbold";
			public static readonly string TableHeaderFontColorId = "tableheaderfontcolorid";
			public static readonly string TableHeaderFontSizeId = "tableheaderfontsizeid";
			public static readonly string TableHeaderItalic = "tableheaderitalic";
			public static readonly string TableHeaderUnderline = "tableheaderunderline";
			public static readonly string TypeOfDaysId = "typeofdaysid";
			/// <summary>
			/// Every entry here must equal the string used by the property of the same name and its
			/// Previous and HasChanged counterparts.
			/// </summary>
			public static readonly string Version = "version";
		}
	}
}
