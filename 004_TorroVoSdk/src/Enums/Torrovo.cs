/*
 * Declares the fixed integer codes for product components, import and job states, question, rule,
 * toolbar, schedule, security and workflow settings. Each type is an int-backed enum whose members
 * are numbered by hand. Adding a member therefore never shifts an existing value, and gaps in the
 * numbering are integers with no name. Most of the enums are marked as data contracts, with every
 * non-alias member carrying EnumMember, so DataContractSerializer writes them by member name; the
 * rest are plain enums. Four enums declare alias names that share a value with an earlier member,
 * and one enum is a bit-flag set.
 */
namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// Codes for the kinds of component a product can hold. The numbers skip 1, 6, 17, 28 to 32,
    /// 45, 55 and 59 to 61. A cast such as (ProductComponentType)6 yields a value with no name:
    /// Enum.IsDefined reports false for it, and DataContractSerializer cannot write it because it
    /// matches no marked member.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ProductComponentType : int
    {
        
        /// <summary>
        /// Zero, so a newly created field or default(ProductComponentType) reads as Unknown until
        /// it is set.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SplashScreen = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SplashScreenItem = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OptionSet = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OptionSetValue = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Product = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductLanguage = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObject = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectField = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataForm = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFormSection = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFormField = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalizedString = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalizedStringValue = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataView = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NavigationGroup = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NavigationItem = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NavigationItemPrivilege = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFormScriptFile = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoNumber = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFormEvent = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Toolbar = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToolbarItem = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToolbarScriptFile = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectRelationship = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PluginAssembly = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PluginType = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectEvent = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Privilege = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToolbarItemPrivilege = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectRelationshipOneToMany = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectActivity = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectIndex = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectFunction = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectFunctionParameter = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectFunctionQuery = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductResourceFile = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFormBanner = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityProfile = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sitemap = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SitemapGroup = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SitemapSubGroup = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SitemapNode = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectPrivilege = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityProfilePrivilege = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FieldLevelSecurity = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFormRule = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFormTab = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NavigationSubGroup = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessModule = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessFeature = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadataTable = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupportedProductCustomization = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectIndirectRelationship = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductPublisher = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductVersion = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductImportLog = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessModuleGroup = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjectAdvancedFilter = 71,
    }

    /// <summary>
    /// Progress states of a product import. Because the values rise from NotStarted 1 through
    /// InProgress 2 to Complete 3 and Failed 4, a test such as status &gt;= Complete matches both
    /// of the last two. Unknown at 0 is what an unset field holds.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ProductImportStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStarted = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 4,
    }

    /// <summary>
    /// Categories of product content, with single kinds at 1 to 9 and Mixed at 10. These are
    /// sequential codes, not flags. OR-ing OptionSets (2) with ResourceFiles (3) gives 3, which is
    /// simply ResourceFiles, so combinations cannot be built that way.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ProductType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalisedString = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OptionSets = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourceFiles = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessObjects = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityProfiles = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessRules = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SiteMaps = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Plugins = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SplashScreen = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mixed = 10,
    }

    /// <summary>
    /// Aggregate applied to a grouped query column. Values 1 to 7 are the plain aggregates, 8 to 10
    /// are unused, and GroupBy, CountDistinct and YesCount follow at 11 to 13. The last three names
    /// are aliases without EnumMember, so they add no entry to the data contract. A value set
    /// through Avg is the same 4 as Average and is written under the marked name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum QueryGroupResultType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sum = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Max = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Min = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Average = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CountAll = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CountNonNull = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CountNull = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GroupBy = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CountDistinct = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YesCount = 13,
        
        /// <summary>
        /// The default result type: the plain value, with no aggregate.
        /// </summary>
        Value = Unknown,
        
        /// <summary>
        /// Enum.Parse accepts "Avg" and returns 4. ToString on 4 may give either Average or Avg,
        /// because .NET does not promise which name it picks for a shared value, so compare values
        /// rather than names.
        /// </summary>
        Avg = Average,
        
        /// <summary>
        /// Same value as CountAll (5), not CountNonNull (6) or CountDistinct (12). A switch cannot
        /// hold separate case labels for Count and CountAll, since the constants are equal.
        /// </summary>
        Count = CountAll,
    }

    /// <summary>
    /// Levels of a question grouping, numbered 0 to 4 with Unknown as the zero default. This enum
    /// has no DataContract attribute, unlike the enums around it.
    /// </summary>
    public enum QuestionGroupType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubGroup = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Question = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Table = 4,
    }

    /// <summary>
    /// No member has the value 0. Both default(QuestionNumbering) and an unassigned field therefore
    /// hold a value that names neither option, and it prints as "0".
    /// </summary>
    public enum QuestionNumbering : int
    {
        
        QuestionNo = 1,
        
        QuestioNoAndQuestionText = 2,
    }

    /// <summary>
    /// Placement choice for a question, Top (1) or Left (2), with Unknown (0) as the unset default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum QuestionPosition : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Top = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 2,
    }

    /// <summary>
    /// Kinds of question. Values 5 and 12 have no member. SecondaryGridQuestion sits at 10 and
    /// PrimaryGridQuestion at 11, while SecondaryGridQuestion_UnlimitedRows is at 25 rather than
    /// next to them, so related kinds cannot be found by numeric range.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum QuestionType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultipleChoiceQuestion = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ParagraphQuestion = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrueFalseQuestion = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckListQuestion = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleLineQuestion = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateQuestion = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NumericQuestion = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DecimalQuestion = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecondaryGridQuestion = 10,
        
        /// <summary>
        /// GridQuestion below is declared as this same value 11. Both names compare equal, and only
        /// this one is a member of the data contract.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryGridQuestion = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LookupQuestion = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PickListQuestion = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentField = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentListField = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TableQuestionPerCell = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Flag = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HyperLinkOtherDocument = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WriteBackField = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Graph = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditableList = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CMSListWithRelatedRecords = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecondaryGridQuestion_UnlimitedRows = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Time = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HyperlinkGroupQuestion = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQuestion = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SignatureQuestion = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DrawingCanvasQuestion = 30,
        
        /// <summary>
        /// The grid question that holds the secondary questions, i.e. PrimaryGridQuestion.
        /// </summary>
        GridQuestion = PrimaryGridQuestion,
    }

    /// <summary>
    /// Says whether one side of a relationship join is a field or a literal value. Field is 0 and
    /// there is no Unknown member, so a new or unset value means Field rather than an unknown
    /// state.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum RelationshipJoinValueType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Field = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value = 1,
    }

    /// <summary>
    /// Storage backends with codes 0, 1 and 5. Integers 2 to 4 have no member, so only these three
    /// values round-trip through the data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum RepositoryType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AwsS3 = 5,
    }

    /// <summary>
    /// Kinds of data-change request. Codes 1 to 3 are the single-record operations and 4 to 6 their
    /// multiple-record forms, in the same order. For any single kind k the multiple form is k + 3;
    /// for example, Update (2) pairs with UpdateMultiple (5).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum RequestType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Create = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Update = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateMultiple = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateMultiple = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteMultiple = 6,
    }

    /// <summary>
    /// File kinds a resource can have, numbered 1 to 13 with no gaps after Unknown. Null at the end
    /// is an alias with no EnumMember, so it adds no value of its own to the contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ResourceFileType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StyleSheet = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JavaScript = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XMLFile = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PNGImgage = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GIFImage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JPGImage = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HTMLFile = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SVGFile = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCXFile = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Xslt = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XSD = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XLSX = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 13,
        
        /// <summary>
        /// Declared as Unknown, so it stores 0 and compares equal to Unknown. Enum.Parse accepts
        /// either name, and only Unknown is a data-contract member.
        /// </summary>
        Null = Unknown,
    }

    /// <summary>
    /// Actions a form rule can perform. The numbering leaves 1, 3 to 6 and 8 to 12 unused, so a new
    /// action needs its own explicit number. Opposite actions sit on adjacent codes: HideSection 15
    /// and ShowSection 16, SetQuestionMandatory 21 and SetQuestionNonMandatory 22,
    /// SetQuestionReadonly 30 and SetQuestionWritable 31, and ShowControls 37 and HideControls 38.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum RuleActionCode : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetPlaceholder = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowMessage = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sum = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StopRule = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HideSection = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowSection = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HideSingleQuestion = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowSingleQuestion = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HideSectionQuestion = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowSectionQuestion = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetQuestionMandatory = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetQuestionNonMandatory = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RunCustomScript = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RunanotherRule = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmptyField = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowConfirmation = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FocusField = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvaluateFormula = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetQuestionValue = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetQuestionReadonly = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetQuestionWritable = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CancelSave = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetAssessmentSectionRequireSignOff = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetAssessmentSectionNotRequireSignOff = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetSectionText = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetQuestionText = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowControls = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HideControls = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetSingleQuestionText = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetQuestionSubHeadingText = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RunWorkflow = 41,
    }

    /// <summary>
    /// Execution-mode choices numbered 0 to 4. These are distinct codes, not flags. New (2) OR-ed
    /// with Always (1) gives 3, which is AlwaysCurrentAssessment, not a combined New-and-Always
    /// setting.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SDEExecutionMode : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Always = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlwaysCurrentAssessment = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewAndAlwaysCurrentAssessment = 4,
    }

    /// <summary>
    /// Plain enum without data-contract attributes. Unknown (0) is the default, and the three set
    /// modes are 1 to 3.
    /// </summary>
    public enum SDEMappingMode : int
    {
        
        Unknown = 0,
        
        PromptUser = 1,
        
        CopyAnswers = 2,
        
        DoNotCopyOnCreate = 3,
    }

    /// <summary>
    /// Queue states with no zero member, so a default value of 0 names neither Pending nor Running.
    /// This enum is separate from ScheduledJobStatus: Running is 2 in both, but 1 is Pending here
    /// and Idle there.
    /// </summary>
    public enum ScheduleJobQueueStatus : int
    {
        
        Pending = 1,
        
        Running = 2,
    }

    /// <summary>
    /// Repeat patterns for a schedule: Daily 1, Weekly 2, EveryXMinute 3, with Unknown 0 as the
    /// unset value.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SchedulePattern : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekly = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EveryXMinute = 3,
        
        /// <summary>
        /// Alias with the same value 3 as EveryXMinute and no EnumMember. A value assigned through
        /// either name compares equal to both, and a switch can use only one of them as a case
        /// label.
        /// </summary>
        Minutely = EveryXMinute,
    }

    /// <summary>
    /// Current state of a scheduled job, Idle (1) or Running (2), with Unknown at 0 for unset
    /// values.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ScheduledJobStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Running = 2,
    }

    /// <summary>
    /// How a section may be shown. The codes skip 2, giving NotSet 0, Unauthorized 1, ReadOnly 3
    /// and Edit 4. A test such as mode &gt;= ReadOnly selects ReadOnly and Edit and excludes the
    /// other two.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SectionDisplayMode : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSet = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unauthorized = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReadOnly = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Edit = 4,
    }

    /// <summary>
    /// Bit flags that combine with |. Each member is one bit, so All (1) is an option of its own,
    /// not the union of the rest. All | IncludeParents is 17, and HasFlag(CanAttachFiles) on that
    /// value is false. No member stands for 0, so an empty filter prints as "0".
    /// </summary>
    [System.Flags()]
    public enum SectionFilter : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanPrintThisIndividually = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanShareThisSection = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanAttachFiles = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncludeParents = 16,
    }

    /// <summary>
    /// Column count for a section. For OneColumn (1) and TwoColumns (2) the value equals the number
    /// of columns, and 0 is Unknown.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SectionLayout : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneColumn = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoColumns = 2,
    }

    /// <summary>
    /// Server-side points at which form logic can run. Zero is Load and Unknown comes last at 9, so
    /// default(ServerEvent) or an unset field means Load, not Unknown. A "not set" state has to be
    /// assigned as Unknown explicitly.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ServerEvent : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Load = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreSave = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostSave = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnCompleteSection = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnCompleteAssessment = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnCloseAssessment = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SectionLoad = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnQuestionRefresh = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Snapshot = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 9,
    }

    /// <summary>
    /// Version codes with Unknown at 0 and two named versions at 1 and 2, in rising order.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SharePointVersion : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SP2010 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SP2013 = 2,
    }

    /// <summary>
    /// Target kind when sharing. SystemUser is 0 and there is no Unknown member, so an unset value
    /// means SystemUser.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ShareWithType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemUser = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Team = 1,
    }

    /// <summary>
    /// Input format for a short answer: SingleLine 1 or MultiLine 2, with Unknown 0 as the default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ShortAnswerFormatType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleLine = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiLine = 2,
    }

    /// <summary>
    /// Sign-off state, where NotSet at 0 is the default in place of an Unknown member. Requested 1,
    /// Declined 2 and SignedOff 3 follow.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SignOffStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSet = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Requested = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Declined = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SignedOff = 3,
    }

    /// <summary>
    /// State of a text message: Scheduled 1, Sent 2 or Failed 3, with Unknown 0 as the default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SmsStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scheduled = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sent = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 3,
    }

    /// <summary>
    /// Column count for a tab; as in SectionLayout, the value equals the column count, here up to
    /// ThreeColumns at 3. The two enums share numbers for OneColumn and TwoColumns, so casting a
    /// SectionLayout to TabLayout keeps the layout. ThreeColumns has no SectionLayout counterpart.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum TabLayout : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneColumn = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoColumns = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreeColumns = 3,
    }

    /// <summary>
    /// Task-level privilege codes. The numbers are sparse (1, 3, 13, 14, 16, 17, 19 to 35, 50 to
    /// 53, 57, 60, 63, 76), so they act as identifiers rather than a range. A value cast from an
    /// int, such as 2 or 36, names no privilege, and each new entry needs its own explicit number.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum TaskPrivilegeCode : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExportToExcel = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManageProducts = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanAccessCustomizations = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManageSystemSetupData = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManageReferenceData = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManageCache = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedSearch = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GenerateMailMerge = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignRecord = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RestrictRecord = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManageHealthSetupData = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanAccessCommunityClinicAvailableSlotsSearchScreen = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanAccessCommunityClinicDiary = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanMergeRecords = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanUnmergeRecords = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PinToSelf = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PinToAnother = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BreakGlassPermitted = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QualifiedToAuthoriseCarePlans = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanCloseCase = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanReopenCase = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanReactivateForm = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanRecordInError = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanBulkEdit = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanExecuteWorkflows = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuditAdministrator = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanCorrectError = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanReactivateRecord = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanGenerateOneTimePassword = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanSetOverrideAttributeAtRecruitmentDocument = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CanEditTimeCriticalBooking = 76,
    }

    /// <summary>
    /// Scope of who can view a template, Organization 1 or User 2. There is no zero member, so the
    /// default is an unnamed 0.
    /// </summary>
    public enum TemplateViewableBy : int
    {
        
        Organization = 1,
        
        User = 2,
    }

    /// <summary>
    /// Text encoding choice. Default is 1, not 0, so the zero default of this enum is Unknown
    /// rather than Default; UTF8 is 2.
    /// </summary>
    public enum TextEncoding : int
    {
        
        Unknown = 0,
        
        Default = 1,
        
        UTF8 = 2,
    }

    /// <summary>
    /// Actions a toolbar button can trigger. ExecuteScript 1 and OpenPage 2 come first, and values
    /// 3 to 10 are unused. The remaining actions run without gaps from New at 11 to ViewForm at 21,
    /// including the adjacent pairs TextToSpeechStart/TextToSpeechStop and PinToMe/UnpinFromMe.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ToolbarAction : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteScript = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpenPage = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Save = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SaveAndBack = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextToSpeechStart = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextToSpeechStop = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Directions = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PinToMe = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnpinFromMe = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditForm = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewForm = 21,
    }

    /// <summary>
    /// Client applications a toolbar targets. The internal clients are not one numeric block:
    /// InternalWebPortal 1, InternalMobile 2 and InternalTablet 4 surround ExternalWebPortal 3. A
    /// range test such as value &lt;= 2 therefore misses InternalTablet.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ToolbarApplicationType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalWebPortal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalMobile = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalWebPortal = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalTablet = 4,
    }

    /// <summary>
    /// Where a toolbar appears: Form 1, MainView 2 or RelatedView 3, with Unknown 0 as the default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ToolbarType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Form = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MainView = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RelatedView = 3,
    }

    /// <summary>
    /// Has one named node kind, Section at 1, besides Unknown at 0.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum TreeViewNodePrintType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Section = 1,
    }

    /// <summary>
    /// Second-factor channel, Email 1 or SMS 2. Neither is 0, so an unassigned value matches no
    /// channel.
    /// </summary>
    public enum TwoFactorAuthenticationType : int
    {
        
        Email = 1,
        
        SMS = 2,
    }

    /// <summary>
    /// Error codes for user data restriction checks, numbered 1 to 4. Because none is 0, a default
    /// value never names one of the errors.
    /// </summary>
    public enum UserDataRestrictionErrorType : int
    {
        
        InvalidDataInput = 1,
        
        Overlapping = 2,
        
        DataRestrictionInUse = 3,
        
        UserIsOwnerOrConnected = 4,
    }

    /// <summary>
    /// Client for which a view is defined, codes 1 to 3, with Unknown 0 as the unset value.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ViewForType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TorroVoWeb = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TorroVoMobile = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TorroVoPortal = 3,
    }

    /// <summary>
    /// Draft 1 and Published 2, with no zero member and no DataContract attribute.
    /// WebsitePointOfContactStatus uses the same numbers for these two states.
    /// </summary>
    public enum WebsiteAnnouncementStatus : int
    {
        
        Draft = 1,
        
        Published = 2,
    }

    /// <summary>
    /// Website file kinds. The members reuse the numbers of the matching ResourceFileType members
    /// (1, 2, 4, 7), so an int cast between the two types keeps these four file kinds. Other
    /// ResourceFileType values, such as 3, have no member here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum WebsiteFileType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StyleSheet = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JavaScript = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PngImage = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HTMLFile = 7,
    }

    /// <summary>
    /// The zero member, Unknwon, is the default. Draft 1 and Published 2 match
    /// WebsiteAnnouncementStatus, so a cast between the two keeps those states, while Ended 3 has
    /// no counterpart there.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum WebsitePointOfContactStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknwon = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Draft = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Published = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ended = 3,
    }

    /// <summary>
    /// Steps a workflow can perform, numbered 1 to 11 without gaps after Unknown. These numbers are
    /// unrelated to RuleActionCode: ShowMessage is 9 here but 7 there, so codes must not be cast
    /// between the two enums.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum WorkflowActionCode : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateRecord = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateRecord = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignRecord = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SendEmail = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartWorkflow = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChangeRecordStatus = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StopWorkflow = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomWorkflow = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowMessage = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateRecordAndSetDefaults = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateRelated = 11,
    }

    /// <summary>
    /// Trigger for a workflow action. ExecuteChild is 0, so an unset value selects it. Create and
    /// Update share the numbers 1 and 2 with RequestType, but Delete is 4 here and 3 there, so a
    /// direct cast would turn RequestType.Delete into ExecuteOnAssign.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum WorkflowActionOnExecution : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteChild = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteOnCreate = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteOnUpdate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteOnAssign = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteOnDelete = 4,
    }

    /// <summary>
    /// How an action picks its value. Default at 0 is both the named choice and the unset state;
    /// FirstNotNull 1 and MultipleValue 2 are the alternatives.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum WorkflowActionValueType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstNotNull = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultipleValue = 2,
    }

    /// <summary>
    /// States of a workflow job. NotStarted 1 and InProgress 2 match ProductImportStatus, but the
    /// end states differ: Succedeed 3, Canceled 4 and Error 5. Casting ProductImportStatus.Failed
    /// (4) would therefore give Canceled.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum WorkflowJobStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStarted = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Succedeed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 5,
    }
}
