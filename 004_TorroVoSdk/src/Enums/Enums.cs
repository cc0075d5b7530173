using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    /// <summary>
    /// Import/Export Process Status
    /// </summary>
    public enum ExportImportProcessStatus
    {
        /// <summary>
        /// Not Started
        /// </summary>
        NotStarted = 0,

        /// <summary>
        /// In Progress
        /// </summary>
        InProgress = 1,

        /// <summary>
        /// Completed
        /// </summary>
        Completed = 2,

        /// <summary>
        /// Completed with Error
        /// </summary>
        CompletedWithError = 3
    }

    ///<summary>
    /// Employee Types
    /// </summary>
    [DataContract]
    public enum EmployeeTypes
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Provider System User
        /// </summary>
        [EnumMember]
        ProviderSystemUser = 1,
        /// <summary>
        /// Core System User
        /// </summary>
        [EnumMember]
        CoreSystemUser = 2,
        /// <summary>
        /// Rostered System User
        /// </summary>
        [EnumMember]
        RosteredSystemUser = 3,

        /// <summary>
        /// System Administrator
        /// </summary>
        [EnumMember]
        SystemAdministrator = 4,

        /// <summary>
        /// Local System Administrator
        /// </summary>
        [EnumMember]
        LocalSystemAdministrator = 5
    }

    /// <summary>
    /// Logical operators.
    /// </summary>
    [DataContract]
    public enum LogicalOperator
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// And
        /// </summary>
        [EnumMember]
        And = 1,
        /// <summary>
        /// Or
        /// </summary>
        [EnumMember]
        Or = 2
    }

    /// <summary>
    /// Types for adding menu groups
    /// </summary>
    [DataContract]
    public enum NavigationGroupType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Timeline - only one allowed
        /// </summary>
        [EnumMember]
        Timeline = 1,

        /// <summary>
        /// Summary - only one allowed (aka Highlights)
        /// </summary>
        [EnumMember]
        Summary = 2,

        /// <summary>
        /// Input form
        /// </summary>
        [EnumMember]
        InputForm = 3,

        /// <summary>
        /// HTML Resource
        /// </summary>
        [EnumMember]
        HTMLResource = 4,

        /// <summary>
        /// Group holder - has subgroups
        /// </summary>
        [EnumMember]
        SubGroups = 5,

        /// <summary>
        /// A Related record View
        /// </summary>
        [EnumMember]
        RelatedRecord = 6,

        /// <summary>
        /// A Tab Group Holder
        /// </summary>
        [EnumMember]
        SubTabs = 7
    }
    /// <summary>
    /// Mobile Operating Systems
    /// </summary>
    [DataContract]
    public enum MobileOS
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Android
        /// </summary>
        [EnumMember]
        Android = 1,
        /// <summary>
        /// Apple iOS
        /// </summary>
        [EnumMember]
        iOS = 2,
        /// <summary>
        /// Microsoft Windows
        /// </summary>
        [EnumMember]
        Windows = 3
    }

    /// <summary>
    /// Navigation Item Types
    /// </summary>
    [DataContract]
    public enum NavigationItemType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Related Records screen
        /// </summary>
        [EnumMember]
        RelatedRecords = 1,
        /// <summary>
        /// HTML resource page URL
        /// </summary>
        [EnumMember]
        HTMLResource = 2,
        /// <summary>
        /// Page or mobile view with optional URL (NavigationItemWithURIParameters)
        /// </summary>
        [EnumMember]
        PageOrMobileView = 3,
        /// <summary>
        /// Dashboard screen
        /// </summary>
        [EnumMember]
        Dashboard = 4
    }

    /// <summary>
    /// Ownership Type
    /// </summary>
    [DataContract]
    public enum OwnershipType
    {
        /// <summary>
        /// Unknown Owner Type
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// No owner, no access
        /// </summary>
        [EnumMember]
        None = 1,
        /// <summary>
        /// A team owned the object
        /// </summary>
        [EnumMember]
        TeamBased = 2,
        /// <summary>
        /// Users in the same business unit have access
        /// </summary>
        [EnumMember]
        BusinessUnitBased = 3
    }

    /// <summary>
    /// File Destruction Status
    /// </summary>
    [DataContract]
    public enum FileDestructionStatus
    {
        /// <summary>
        /// Pending
        /// </summary>
        [EnumMember]
        Pending = 1,
        /// <summary>
        /// Approved
        /// </summary>
        [EnumMember]
        Approved = 2,
        /// <summary>
        /// InProgress
        /// </summary>
        [EnumMember]
        InProgress = 3,
        /// <summary>
        /// Success
        /// </summary>
        [EnumMember]
        Success = 4,
        /// <summary>
        /// Error
        /// </summary>
        [EnumMember]
        Error = 5,
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 6
    }
    /// <summary>
    /// The email recipient type.
    /// </summary>
    [DataContract]
    public enum EmailRecipientType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// To
        /// </summary>
        [EnumMember]
        To = 1,
        /// <summary>
        /// CC
        /// </summary>
        [EnumMember]
        Cc = 2,
        /// <summary>
        /// BCC
        /// </summary>
        [EnumMember]
        Bcc = 3
    }

    /// <summary>
    /// The email status.
    /// </summary>
    [DataContract]
    public enum EmailStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Draft
        /// </summary>
        [EnumMember]
        Draft = 1,
        /// <summary>
        /// Sent
        /// </summary>
        [EnumMember]
        Sent = 2,
        /// <summary>
        /// Failed to Send
        /// </summary>
        [EnumMember]
        FailedToSend = 3,
        /// <summary>
        /// Pending Send
        /// </summary>
        [EnumMember]
        PendingSend = 4
    }

    /// <summary>
    /// Merge Status
    /// </summary>
    [DataContract]
    public enum MergeStatus
    {
        /// <summary>
        /// Pending
        /// </summary>
        [EnumMember]
        Pending = 1,
        /// <summary>
        /// In Progress
        /// </summary>
        [EnumMember]
        InProgress = 2,
        /// <summary>
        /// Merged
        /// </summary>
        [EnumMember]
        Merged = 3,
        /// <summary>
        /// Failed
        /// </summary>
        [EnumMember]
        Failed = 4,
        /// <summary>
        /// Unmerge Pending
        /// </summary>
        [EnumMember]
        UnmergePending = 5,
        /// <summary>
        /// Unmerge In Progress
        /// </summary>
        [EnumMember]
        UnmergeInProgress = 6,
        /// <summary>
        /// Unmerge Failed
        /// </summary>
        [EnumMember]
        UnmergeFailed = 7
    }
    /// <summary>
    /// The job status.
    /// </summary>
    [DataContract]
    public enum JobStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Success
        /// </summary>
        [EnumMember]
        Success = 1,
        /// <summary>
        /// Error
        /// </summary>
        [EnumMember]
        Error = 2,
        /// <summary>
        /// Running
        /// </summary>
        [EnumMember]
        Running = 3,
        /// <summary>
        /// Idle
        /// </summary>
        [EnumMember]
        Idle = 4
    }

    /// <summary>
    /// Input value types
    /// </summary>
    [DataContract]
    public enum InputValueType
    {
        /// <summary>
        /// Undefined
        /// </summary>
        [EnumMember]
        Undefined = -1,

        /// <summary>
        /// From Question
        /// </summary>
        [EnumMember]
        Question = 0,

        /// <summary>
        /// From Placeholder
        /// </summary>
        [EnumMember]
        Placeholder = 1,

        /// <summary>
        /// From Raw Text
        /// </summary>
        [EnumMember]
        Text = 2,

        /// <summary>
        /// From Entity
        /// </summary>
        [EnumMember]
        Entity = 3
    }

    /// <summary>
    /// Formula parameter type
    /// </summary>
    [DataContract]
    public enum FormulaParameterType
    {
        /// <summary>
        /// Input value
        /// </summary>
        [EnumMember]
        Input = 0,
        /// <summary>
        /// Result of formula calculation
        /// </summary>
        [EnumMember]
        Result = 1,
        /// <summary>
        /// Internal
        /// </summary>
        [EnumMember]
        Internal = 2
    }

    /// <summary>
    /// Formula data types
    /// </summary>
    [DataContract]
    public enum FormulaDataType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Integer
        /// </summary>
        [EnumMember]
        Int = 1,
        /// <summary>
        /// Decimal
        /// </summary>
        [EnumMember]
        Decimal = 2,
        /// <summary>
        /// Double
        /// </summary>
        [EnumMember]
        Double = 3,
        /// <summary>
        /// Date
        /// </summary>
        [EnumMember]
        Date = 4
    }

    /// <summary>
    /// The Formula Status
    /// </summary>
    [DataContract]
    public enum FormulaStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Draft
        /// </summary>
        [EnumMember]
        Draft = 1,

        /// <summary>
        /// Published
        /// </summary>
        [EnumMember]
        Published = 2
    }

    /// <summary>
    /// Formula Used Name Response
    /// </summary>
    [DataContract]
    public enum FormulaUsedNameResponse
    {
        /// <summary>
        /// Valid
        /// </summary>
        [EnumMember]
        Valid = 0,
        /// <summary>
        /// UsedName
        /// </summary>
        [EnumMember]
        UsedName = 1,
        /// <summary>
        /// UsedFunctionName
        /// </summary>
        [EnumMember]
        UsedFunctionName = 2,
        /// <summary>
        /// AllUsed
        /// </summary>
        [EnumMember]
        AllUsed = 3
    }

    /// <summary>
    /// Formula Types
    /// </summary>
    [DataContract]
    public enum FormulaType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Financial
        /// </summary>
        [EnumMember]
        Financial = 1,
        /// <summary>
        /// Math
        /// </summary>
        [EnumMember]
        Math = 2,
        /// <summary>
        /// Auto Sum
        /// </summary>
        [EnumMember]
        AutoSum = 3,
        /// <summary>
        /// Date
        /// </summary>
        [EnumMember]
        Date = 4
    }

    /// <summary>
    /// The mail merge template status.
    /// </summary>
    [DataContract]
    public enum MailMergeTemplateStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Draft
        /// </summary>
        [EnumMember]
        Draft = 1,

        /// <summary>
        /// Published
        /// </summary>
        [EnumMember]
        Published = 2
    }

    /// <summary>
    /// Joining operator.
    /// </summary>
    public enum JoinOperator
    {
        /// <summary>
        /// Inner join.
        /// </summary>
        InnerJoin = 0,

        /// <summary>
        /// Left join.
        /// </summary>
        LeftJoin = 1,

        /// <summary>
        /// Right join.
        /// </summary>
        RightJoin = 3,

        /// <summary>
        /// Full outer join.
        /// </summary>
        FullOuterJoin = 4
    }
    /// <summary>
    /// The FieldControlType enumeration.
    /// </summary>
    [DataContract]
    public enum FieldControlType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Field
        /// </summary>
        [EnumMember]
        Field = 1,

        /// <summary>
        /// Child Records
        /// </summary>
        [EnumMember]
        ChildRecords = 2,

        /// <summary>
        /// External Page
        /// </summary>
        [EnumMember]
        ExternalPage = 3,

        /// <summary>
        /// Spacer Control
        /// </summary>
        [EnumMember]
        Spacer = 4,

        /// <summary>
        /// HTMLWebResource
        /// </summary>
        [EnumMember]
        HTMLWebResource = 5,

        /// <summary>
        /// Control type button
        /// </summary>
        [EnumMember]
        Button = 6,

        /// <summary>
        /// TextHolder
        /// </summary>
        [EnumMember]
        TextHolder = 7,

        /// <summary>
        /// BooleanSpacer
        /// </summary>
        [EnumMember]
        BooleanSpacer = 8
    }

    /// <summary>
    /// The form display mode.
    /// </summary>
    [DataContract]
    public enum FormDisplayMode
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Edit
        /// </summary>
        [EnumMember]
        Edit = 1,

        /// <summary>
        /// View
        /// </summary>
        [EnumMember]
        View = 2,

        /// <summary>
        /// Lookup
        /// </summary>
        [EnumMember]
        Lookup = 3
    }

    /// <summary>
    /// Form Event Types
    /// </summary>
    [DataContract]
    public enum FormEventType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// On Load
        /// </summary>
        [EnumMember]
        OnLoad = 1,

        /// <summary>
        /// Pre Save
        /// </summary>
        [EnumMember]
        PreSave = 2,

        /// <summary>
        /// On Change
        /// </summary>
        [EnumMember]
        OnChange = 3
    }

    /// <summary>
    /// The field requirement.
    /// </summary>
    [DataContract]
    public enum FieldRequirement
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// UseSystemValue
        /// </summary>
        [EnumMember]
        UseSystemValue = 1,

        /// <summary>
        /// Required
        /// </summary>
        [EnumMember]
        Required = 2,

        /// <summary>
        /// Optional
        /// </summary>
        [EnumMember]
        Optional = 3
    }

    /// <summary>
    /// The field source type.
    /// </summary>
    [DataContract]
    public enum FieldSourceType
    {
        /// <summary>
        /// Fields on the main record.
        /// </summary>
        [EnumMember]
        MainRecordFields = 1,

        /// <summary>
        /// Fields on a parental record.
        /// </summary>
        [EnumMember]
        ParentalRecordFields = 2
    }

    /// <summary>
    /// The FieldTransformation enumeration.
    /// </summary>
    [DataContract]
    public enum FieldTransformation
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// LegacyId
        /// </summary>
        [EnumMember]
        LegacyId = 1,

        /// <summary>
        /// TextComparison
        /// </summary>
        [EnumMember]
        TextComparison = 2,

        /// <summary>
        /// LookupMapAndLegacyId
        /// </summary>
        [EnumMember]
        LookupMapAndLegacyId = 3,

        /// <summary>
        /// None
        /// </summary>
        [EnumMember]
        None = 4,

        /// <summary>
        /// ResolveByField
        /// </summary>
        [EnumMember]
        ResolveByField = 5
    }

    /// <summary>
    /// The FlagType enumeration.
    /// </summary>
    [DataContract]
    public enum FlagType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Information
        /// </summary>
        [EnumMember]
        Information = 1,

        /// <summary>
        /// Warning
        /// </summary>
        [EnumMember]
        Warning = 2
    }

    /// <summary>
    /// Document Rule Condition Left Value Type
    /// </summary>
    public enum DocumentRuleConditionLeftValueType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Entity
        /// </summary>
        [EnumMember]
        Entity = 1,

        /// <summary>
        /// A Placeholder
        /// </summary>
        [EnumMember]
        Placeholder = 2,

        /// <summary>
        /// A Question
        /// </summary>
        [EnumMember]
        Question = 3,

        /// <summary>
        /// Security role
        /// </summary>
        [EnumMember]
        SecurityRole = 4
    }

    /// <summary>
    /// Document Rule Condition Right Value Type
    /// </summary>
    public enum DocumentRuleConditionRightValueType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Entity
        /// </summary>
        [EnumMember]
        Entity = 1,

        /// <summary>
        /// Placeholder
        /// </summary>
        [EnumMember]
        Placeholder = 2,

        /// <summary>
        /// Question
        /// </summary>
        [EnumMember]
        Question = 3,

        /// <summary>
        /// Security Role
        /// </summary>
        [EnumMember]
        SecurityRole = 4,

        /// <summary>
        /// UserDefined
        /// </summary>
        [EnumMember]
        UserDefined = 5
    }

    /// <summary>
    /// Document Rule Status
    /// </summary>
    [DataContract]
    public enum DocumentRuleStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Draft
        /// </summary>
        [EnumMember]
        Draft = 1,

        /// <summary>
        /// Published
        /// </summary>
        [EnumMember]
        Published = 2
    }

    /// <summary>
    /// Document Rule Type
    /// </summary>
    [DataContract]
    public enum DocumentRuleType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Client Side
        /// </summary>
        [EnumMember]
        ClientSide = 1,

        /// <summary>
        /// Server Side
        /// </summary>
        [EnumMember]
        ServerSide = 2,

        /// <summary>
        /// Custom Rule
        /// </summary>
        [EnumMember]
        CustomRule = 3
    }

    /// <summary>
    /// The document type.
    /// </summary>
    [DataContract]
    public enum DocumentType
    {
        /// <summary>
        /// The unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Excel document.
        /// </summary>
        [EnumMember]
        Excel = 1
    }

    /// <summary>
    /// Document list format
    /// </summary>
    [DataContract]
    public enum DocumentListFormat
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Grid
        /// </summary>
        [EnumMember]
        Grid = 1,

        /// <summary>
        /// List
        /// </summary>
        [EnumMember]
        List = 2,

        /// <summary>
        /// DisplayHandler
        /// </summary>
        [EnumMember]
        DisplayHandler = 3,

        /// <summary>
        /// ListLabelOnTop
        /// </summary>
        [EnumMember]
        ListLabelOnTop = 4
    }

    /// <summary>
    /// Document Event Types
    /// </summary>
    [DataContract, Flags]
    public enum DocumentEventType
    {
        /// <summary>
        /// Loads Document Event Type
        /// </summary>
        [EnumMember]
        LoadDocument = 1,

        /// <summary>
        /// Change Field Document Event Type
        /// </summary>
        [EnumMember]
        ChangeField = 2,

        /// <summary>
        /// Before Save Document Event Type
        /// </summary>
        [EnumMember]
        BeforeSavingDocument = 4,

        /// <summary>
        /// After Save Document Event Type
        /// </summary>
        [EnumMember]
        AfterSavingDocument = 8,

        /// <summary>
        /// On Complete Section Document Event Type
        /// </summary>
        [EnumMember]
        OnCompleteSection = 16,

        /// <summary>
        /// On Complete Assessment Document Event Type
        /// </summary>
        [EnumMember]
        OnCompleteAssessment = 32,

        /// <summary>
        /// On Close Assessment Document Event Type
        /// </summary>
        [EnumMember]
        OnCloseAssessment = 64,

        /// <summary>
        /// Load Section Document Event Type
        /// </summary>
        [EnumMember]
        LoadSection = 128,

        /// <summary>
        /// Print Document Event Type
        /// </summary>
        [EnumMember]
        PrintDocument = 256,

        /// <summary>
        /// Print Section Document Event Type
        /// </summary>
        [EnumMember]
        PrintSection = 512,

        /// <summary>
        /// On Question Refresh
        /// </summary>
        [EnumMember]
        OnQuestionRefresh = 1024
    }

    /// <summary>
    /// Grid Rule Group Operator.
    /// </summary>
    [DataContract]
    public enum GridFormatRuleOperator
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Equal to
        /// </summary>
        [EnumMember]
        Equal = 1,

        /// <summary>
        /// Not equal to
        /// </summary>
        [EnumMember]
        NotEqual = 2,

        /// <summary>
        /// Within group
        /// </summary>
        [EnumMember]
        In = 3,

        /// <summary>
        /// Not within group
        /// </summary>
        [EnumMember]
        NotIn = 4,
        /// <summary>
        /// Greater than
        /// </summary>
        [EnumMember]
        GreaterThan = 5,

        /// <summary>
        /// Greater than or equal to
        /// </summary>
        [EnumMember]
        GreaterEqual = 6,

        /// <summary>
        /// Less than
        /// </summary>
        [EnumMember]
        LessThan = 7,

        /// <summary>
        /// Less than or equal to.
        /// </summary>
        [EnumMember]
        LessEqual = 8,

        /// <summary>
        /// Not null
        /// </summary>
        [EnumMember]
        NotNull = 9,

        /// <summary>
        /// Null
        /// </summary>
        [EnumMember]
        Null = 10,
        /// <summary>
        /// Like
        /// </summary>
        [EnumMember]
        Like = 13,

        /// <summary>
        /// Not Like
        /// </summary>
        [EnumMember]
        NotLike = 14,

        /// <summary>
        /// contains
        /// </summary>
        [EnumMember]
        Contains = 15,

        /// <summary>
        /// does not contains
        /// </summary>
        [EnumMember]
        DoesNotContain = 16,

        /// <summary>
        /// starts with
        /// </summary>
        [EnumMember]
        StartsWith = 17,

        /// <summary>
        /// does not start with
        /// </summary>
        [EnumMember]
        DoesNotStartWith = 18,

        /// <summary>
        /// ends with
        /// </summary>
        [EnumMember]
        EndsWith = 19,

        /// <summary>
        /// does not end with
        /// </summary>
        [EnumMember]
        DoesNotEndWith = 20,
        /// <summary>
        /// Today
        /// </summary>
        [EnumMember]
        Today = 21,

        /// <summary>
        /// The date is in the past.
        /// </summary>
        [EnumMember]
        InPast = 22,

        /// <summary>
        /// The date is in the future.
        /// </summary>
        [EnumMember]
        InFuture = 23,

        /// <summary>
        /// Next (N) days.
        /// </summary>
        [EnumMember]
        NextNDays = 24,

        /// <summary>
        /// Last (N) days.
        /// </summary>
        [EnumMember]
        LastNDays = 25,

        /// <summary>
        /// Next (N) months.
        /// </summary>
        [EnumMember]
        NextNMonths = 26,

        /// <summary>
        /// Last (N) months.
        /// </summary>
        [EnumMember]
        LastNMonths = 27,

        /// <summary>
        /// Next (N) years..
        /// </summary>
        [EnumMember]
        NextNYears = 28,

        /// <summary>
        /// Last (N) years.
        /// </summary>
        [EnumMember]
        LastNYears = 29,

        /// <summary>
        /// older than (N) days.
        /// </summary>
        [EnumMember]
        OlderThanNDays = 30,

        /// <summary>
        /// older than (N) months.
        /// </summary>
        [EnumMember]
        OlderThanNMonths = 31,

        /// <summary>
        /// older than (N) years.
        /// </summary>
        [EnumMember]
        OlderThanNYears = 32,
        /// <summary>
        /// Greater Than current date
        /// </summary>
        [EnumMember]
        IsGreaterThanTodaysDate = 38,

        /// <summary>
        /// Less Than current date
        /// </summary>
        [EnumMember]
        IsLessThanTodaysDate = 39,

        /// <summary>
        /// After (N) days.
        /// </summary>
        [EnumMember]
        AfterNDays = 51,

        /// <summary>
        /// This month
        /// </summary>
        [EnumMember]
        ThisMonth = 60,

        /// <summary>
        /// Last month
        /// </summary>
        [EnumMember]
        LastMonth = 61,

        /// <summary>
        /// Next month
        /// </summary>
        [EnumMember]
        NextMonth = 62,

        /// <summary>
        /// This Year
        /// </summary>
        [EnumMember]
        ThisYear = 63,

        /// <summary>
        /// Last year
        /// </summary>
        [EnumMember]
        LastYear = 64,

        /// <summary>
        /// Next Year
        /// </summary>
        [EnumMember]
        NextYear = 65,

        /// <summary>
        /// This week
        /// </summary>
        [EnumMember]
        ThisWeek = 66,

        /// <summary>
        /// Last week
        /// </summary>
        [EnumMember]
        LastWeek = 67,

        /// <summary>
        /// Next Week
        /// </summary>
        [EnumMember]
        NextWeek = 68,

        /// <summary>
        /// Equals month number
        /// </summary>
        [EnumMember]
        EqualsMonthNumber = 69,

        /// <summary>
        /// Next X Hours
        /// </summary>
        [EnumMember]
        NextXHours = 70,

        /// <summary>
        /// Last X Hours
        /// </summary>
        [EnumMember]
        LastXHours = 71,

        /// <summary>
        /// Next X Minutes
        /// </summary>
        [EnumMember]
        NextXMinutes = 72,

        /// <summary>
        /// Last X Minutes
        /// </summary>
        [EnumMember]
        LastXMinutes = 73,

        /// <summary>
        /// Equal to the current user; the number is ConditionOperatorType's for the same operator.
        /// GetRuleFieldType reads CurrentUser to CurrentWeek as one range.
        /// </summary>
        [EnumMember]
        CurrentUser = 33,

        /// <summary>
        /// Has the role given by the rule; HasRole to HasLocation is read as one range. The numbers
        /// follow the last ConditionOperatorType code, so the two sets do not overlap.
        /// </summary>
        [EnumMember]
        HasRole = 128,

        /// <summary>
        /// Has the location given by the rule.
        /// </summary>
        [EnumMember]
        HasLocation = 129,

        /// <summary>
        /// Current week, another name for ThisWeek.
        /// </summary>
        CurrentWeek = ThisWeek
    }

    /// <summary>
    /// Gird Format Rule Type
    /// </summary>
    [DataContract]
    public enum GridFormatRuleType
    {
        /// <summary>
        /// unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// format row
        /// </summary>
        [EnumMember]
        FormatRow = 1,
        /// <summary>
        /// format column
        /// </summary>
        [EnumMember]
        FormatColumn = 2,
        /// <summary>
        /// format column's icon.
        /// </summary>
        [EnumMember]
        FormatColumnIcon = 3,
        /// <summary>
        /// format column's chip.
        /// </summary>
        [EnumMember]
        FormatColumnChip = 4,

        /// <summary>
        /// format column's icon and background colour.
        /// </summary>
        [EnumMember]
        FormatColumnIconAndColor = 5
    }

    /// <summary>
    /// Group by field format
    /// </summary>
    [DataContract]
    public enum GroupByFieldFormat
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// As date.
        /// </summary>
        [EnumMember]
        Date = 1,

        /// <summary>
        /// As month.
        /// </summary>
        [EnumMember]
        Month = 2,

        /// <summary>
        /// As year.
        /// </summary>
        [EnumMember]
        Year = 3
    }

    /// <summary>
    /// Home Screen Tab Types
    /// </summary>
    [DataContract]
    public enum HomeScreenTabType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Selected Dashboard
        /// </summary>
        [EnumMember]
        SelectedDashboard = 1,

        /// <summary>
        /// Selected Dataview
        /// </summary>
        [EnumMember]
        SelectedDataView = 2,

        /// <summary>
        /// All Dashboards
        /// </summary>
        [EnumMember]
        AllDashboards = 4,

        /// <summary>
        /// All Dataviews
        /// </summary>
        [EnumMember]
        AllDataViews = 5
    }

    /// <summary>
    /// The hyperlink assessment mode
    /// </summary>
    [DataContract]
    public enum HyperlinkAssessmentMode
    {
        /// <summary>
        /// The hyperlink assessment mode unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// the hyperlink assessment mode is current
        /// </summary>
        [EnumMember]
        Current = 1,
        /// <summary>
        /// the hyperlink assessment mode is active
        /// </summary>
        [EnumMember]
        Active = 2,
        /// <summary>
        /// the hyperlink assessment mode is select
        /// </summary>
        [EnumMember]
        Select = 3,
        /// <summary>
        /// the global default, i.e. not set (Unknown); it stands for Active
        /// </summary>
        GlobalDefault = Unknown
    }

    /// <summary>
    /// Involvement role type
    /// </summary>
    public enum InvolvementRoleType
    {
        /// <summary>
        /// Responsible Team
        /// </summary>
        ResponsibleTeam = 1,

        /// <summary>
        /// Responsible User
        /// </summary>
        ResponsibleUser = 2
    }

    /// <summary>
    /// The localized string type.
    /// </summary>
    public enum LocalizedStringType
    {
        /// <summary>
        /// A user message.
        /// </summary>
        Message = 1,

        /// <summary>
        /// Generic localized string.
        /// </summary>
        PlainText = 2,

        /// <summary>
        /// The page title.
        /// </summary>
        PageTitle = 3,

        /// <summary>
        /// Used to determine a pages introduction.
        /// </summary>
        PageIntroduction = 4,

        /// <summary>
        /// Used to determine a pages header.
        /// </summary>
        FormHeader = 5,

        /// <summary>
        /// Used to determine a pages sub header.
        /// </summary>
        FormSectionHeader = 6,
        /// <summary>
        /// Used to determine the label of a menu group or item.
        /// </summary>
        NavigationGroupLabel = 7,

        /// <summary>
        /// Used to determine the label of a menu item.
        /// </summary>
        NavigationItemLabel = 8,

        /// <summary>
        /// Used to determine a label for a control.
        /// </summary>
        FormFieldLabel = 9,

        /// <summary>
        /// Used to determine the tool tip of a label for a control.
        /// </summary>
        FormFieldTooltip = 10,

        /// <summary>
        /// Used for form validation message.
        /// </summary>
        ValidationMessage = 11,

        /// <summary>
        /// Used for form validation watermark text.
        /// </summary>
        WatermarkText = 12,

        /// <summary>
        /// Instructions for form validation (optional).
        /// </summary>
        FillingFormInstructions = 13,

        /// <summary>
        /// Instructions for filling out group-specific data (optional).
        /// </summary>
        FillingSectionInstructions = 14,
        /// <summary>
        /// The text of a form button.
        /// </summary>
        ButtonText = 15,
        /// <summary>
        /// Singular name of a business object type.
        /// </summary>
        BusinessObjectSingularName = 16,

        /// <summary>
        /// Plural name of a business object type.
        /// </summary>
        BusinessObjectPluralName = 17,

        /// <summary>
        /// Description of business object type.
        /// </summary>
        BusinessObjectDescription = 18,

        /// <summary>
        /// Toolbar item label.
        /// </summary>
        ToolbarItemLabel = 19,

        /// <summary>
        /// Toolbar item tooltip text.
        /// </summary>
        ToolbarItemTooltip = 20,

        /// <summary>
        /// SplashScreen label
        /// </summary>
        SplashScreenHeader = 21,

        /// <summary>
        /// SplashScreen subheader
        /// </summary>
        SplashScreenSubHeader = 22,

        /// <summary>
        /// SplashScreen item's displayName text
        /// </summary>
        SplashScreenItemDisplayName = 23,

        /// <summary>
        /// SplashScreen item's description text
        /// </summary>
        SplashScreenItemDecription = 24,
        /// <summary>
        /// system default localized string
        /// </summary>
        SystemLabel = 25,
        /// <summary>
        /// Used to determine the label of a menu subgroup.
        /// </summary>
        NavigationSubGroupLabel = 26

    }

    // begin Data Integration
    /// <summary>
    /// Data integration transformation.
    /// </summary>
    [DataContract]
    public enum DataIntegrationTransformation
    {
        /// <summary>
        /// The unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The legacy id.
        /// </summary>
        [EnumMember]
        LegacyId = 1,

        /// <summary>
        /// The legacy id and lookup map.
        /// </summary>
        [EnumMember]
        LegacyIdAndLookupMap = 2,

        /// <summary>
        /// The legacy id with last updated total ticks comparison
        /// </summary>
        [EnumMember]
        LegacyIdAndLastUpdatedTotalTicksComparison = 3,

        /// <summary>
        /// The last updated total ticks threshold comparison
        /// </summary>
        [EnumMember]
        LastUpdatedTotalTicksThresholdComparison = 4
    }

    /// <summary>
    /// Data integration options.
    /// </summary>
    [DataContract]
    public enum DataIntegrationOptions
    {
        /// <summary>
        /// The unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The for all file types.
        /// </summary>
        [EnumMember]
        ForAllFileTypes = 1,

        /// <summary>
        /// The for text file type.
        /// </summary>
        [EnumMember]
        ForTextFileType = 2,

        /// <summary>
        /// The for t sql file type.
        /// </summary>
        [EnumMember]
        ForTSqlFileType = 3,

        /// <summary>
        /// The for x sl file type.
        /// </summary>
        [EnumMember]
        ForXSLFileType = 4,

        /// <summary>
        /// The for x sl providing parameter form.
        /// </summary>
        [EnumMember]
        ForXSLProvidingParameterForm = 5,
    }

    /// <summary>
    /// PlaceholderType
    /// </summary>
    [DataContract]
    public enum PlaceholderType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Text type
        /// </summary>
        [EnumMember]
        Text = 1,
        /// <summary>
        /// Decimal type
        /// </summary>
        [EnumMember]
        Decimal = 2,
        /// <summary>
        /// Numeric type
        /// </summary>
        [EnumMember]
        Numeric = 3,
        /// <summary>
        /// Boolean type
        /// </summary>
        [EnumMember]
        Boolean = 4,

        /// <summary>
        /// Date type
        /// </summary>
        [EnumMember]
        Date = 5,
    }

    /// <summary>
    /// The Plugin Event
    /// </summary>
    [DataContract]
    public enum PluginEvent
    {
        /// <summary>
        /// The Unknown event
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The PreCreate event
        /// </summary>
        [EnumMember]
        PreCreate = 1,

        /// <summary>
        /// The PreUpdate event
        /// </summary>
        [EnumMember]
        PreUpdate = 2,

        /// <summary>
        /// The PreDelete event
        /// </summary>
        [EnumMember]
        PreDelete = 3,

        /// <summary>
        /// The PostCreate event
        /// </summary>
        [EnumMember]
        PostCreate = 4,

        /// <summary>
        /// The PostUpdate event
        /// </summary>
        [EnumMember]
        PostUpdate = 5,

        /// <summary>
        /// The PostDelete event
        /// </summary>
        [EnumMember]
        PostDelete = 6,
        /// <summary>
        /// The PreCreateTransaction event
        /// </summary>
        [EnumMember]
        PreCreateTransaction = 7,

        /// <summary>
        /// The PreUpdateTransaction event
        /// </summary>
        [EnumMember]
        PreUpdateTransaction = 8,

        /// <summary>
        /// The PreDeleteTransaction event
        /// </summary>
        [EnumMember]
        PreDeleteTransaction = 9,

        /// <summary>
        /// The PostAssign event
        /// </summary>
        [EnumMember]
        PostAssign = 10,

        /// <summary>
        /// The PreExecuteDataView event
        /// </summary>
        [EnumMember]
        PreExecuteDataView = 11,

        /// <summary>
        /// The PreAssign event
        /// </summary>
        [EnumMember]
        PreAssign = 12,
        /// <summary>
        /// The PreRecordedInError event
        /// </summary>
        [EnumMember]
        PreRecordedInError = 13,

        /// <summary>
        /// The PostRecordedInError event
        /// </summary>
        [EnumMember]
        PostRecordedInError = 14,

        /// <summary>
        /// The PreUndoRecordedInError event
        /// </summary>
        [EnumMember]
        PreUndoRecordedInError = 15,

        /// <summary>
        /// The PostUndoRecordedInError event
        /// </summary>
        [EnumMember]
        PostUndoRecordedInError = 16,

        /// <summary>
        /// The PostMerge event
        /// </summary>
        [EnumMember]
        PostMerge = 17,

        /// <summary>
        /// The PostUnmerge event
        /// </summary>
        [EnumMember]
        PostUnmerge = 18,

        /// <summary>
        /// The SetRecordTitle event
        /// </summary>
        [EnumMember]
        SetRecordTitle = 19,

        /// <summary>
        /// The PreRetrieveRecord event
        /// </summary>
        [EnumMember]
        PreRetrieveRecord = 20,

        /// <summary>
        /// The PreExecuteDataQuery event
        /// </summary>
        [EnumMember]
        PreExecuteDataQuery = 21,
        /// <summary>
        /// The PostFileUpload event
        /// </summary>
        [EnumMember]
        PostFileUpload = 22
    }

    /// <summary>
    /// Plugin interface type
    /// </summary>
    [DataContract]
    public enum PluginInterfaceType
    {
        /// <summary>
        /// The unknown plugin
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The IBusinessDataPlugin plugin
        /// </summary>
        [EnumMember]
        IBusinessDataPlugin = 1,

        /// <summary>
        /// The  ICustomDocumentRule plugin
        /// </summary>
        [EnumMember]
        ICustomDocumentRule = 2,

        /// <summary>
        /// The IConditionalSDEMapping plugin
        /// </summary>
        [EnumMember]
        IConditionalSDEMapping = 3,

        /// <summary>
        /// The IDocumentFieldQueryHandler plugin
        /// </summary>
        [EnumMember]
        IDocumentFieldQueryHandler = 4,

        /// <summary>
        /// The ISynchronizationHandler plugin
        /// </summary>
        [EnumMember]
        ISynchronizationHandler = 5,

        /// <summary>
        /// The IDataMigrationPlugin plugin
        /// </summary>
        [EnumMember]
        IDataMigrationPlugin = 6,

        /// <summary>
        /// The IScheduledJob plugin
        /// </summary>
        [EnumMember]
        IScheduledJob = 7,

        /// <summary>
        /// The IWorkflowPlugin plugin
        /// </summary>
        [EnumMember]
        WorkflowPlugin = 8,

        /// <summary>
        /// The IAuthProvider plugin
        /// </summary>
        [EnumMember]
        IAuthProvider = 9,

        /// <summary>
        /// The IDataPackagePlugin plugin
        /// </summary>
        [EnumMember]
        IDataPackagePlugin = 10,

        /// <summary>
        /// The IMailMerge plugin
        /// </summary>
        [EnumMember]
        IMailMerge = 11,

        /// <summary>
        /// The IEDMSPlugin plugin
        /// </summary>
        [EnumMember]
        IEDMSProvider = 12,

        /// <summary>
        /// The IStatReturnReportHandler plugin
        /// </summary>
        [EnumMember]
        IStatReturnReportHandler = 13,

        /// <summary>
        /// The IStatReturnMissingDataHandler plugin
        /// </summary>
        [EnumMember]
        IStatReturnMissingDataHandler = 14,

        /// <summary>
        /// The IDocumentListFieldPlugin plugin
        /// </summary>
        [EnumMember]
        IDocumentListFieldPlugin = 16,

        /// <summary>
        /// The ICodePlugin plugin
        /// </summary>
        [EnumMember]
        ICodePlugin = 17,

        /// <summary>
        /// The IFileDownloadHandler plugin
        /// </summary>
        [EnumMember]
        IFileDownloadHandler = 22,

        /// <summary>
        /// The IDataMigrationDataExtractSpecialFieldHandler plugin
        /// </summary>
        [EnumMember]
        IDataExtractSpecialFieldHandler = 24,

        /// <summary>
        /// The IDataMigrationDataExtractHandler plugin
        /// </summary>
        [EnumMember]
        IDataExtractHandler = 25,

        /// <summary>
        /// The IPostMigrationProcessHandler plugin
        /// </summary>
        [EnumMember]
        IPostMigrationProcessHandler = 26,

        /// <summary>
        /// The IDataMigrationMapRuleHandler plugin
        /// </summary>
        [EnumMember]
        IDataMigrationMapRuleHandler = 27
    }

    /// <summary>
    /// Portal task action.
    /// </summary>
    public enum PortalTaskAction
    {
        /// <summary>
        /// Run workflow action
        /// </summary>
        RunWorkflow = 1,
        /// <summary>
        /// Upload file action
        /// </summary>
        UploadFile = 2,
        /// <summary>
        /// View record action
        /// </summary>
        ViewRecord = 3
    }
    /// <summary>
    /// The print file type.
    /// </summary>
    [DataContract]
    public enum PrintFileType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Word
        /// </summary>
        [EnumMember]
        Word = 1,

        /// <summary>
        /// PDF
        /// </summary>
        [EnumMember]
        PDF = 2
    }

    /// <summary>
    /// The print location.
    /// </summary>
    public enum PrintLocation
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Header and footer will be printed.
        /// </summary>
        [EnumMember]
        HeaderAndFooter = 1,
        /// <summary>
        /// Header will be printed.
        /// </summary>
        [EnumMember]
        Header = 2,
        /// <summary>
        /// Footer will be printed.
        /// </summary>
        [EnumMember]
        Footer = 3
    }

    /// <summary>
    /// The privilege filter.
    /// </summary>
    [DataContract]
    public enum PrivilegeFilter
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Edit privilege.
        /// </summary>
        [EnumMember]
        Edit = 1,

        /// <summary>
        /// Delete privilege.
        /// </summary>
        [EnumMember]
        Delete = 2,

        /// <summary>
        /// Share privilege.
        /// </summary>
        [EnumMember]
        Share = 3,

        /// <summary>
        /// View privilege.
        /// </summary>
        [EnumMember]
        View = 4
    }

    /// <summary>
    /// List privilege type.
    /// </summary>
    [DataContract]
    public enum PrivilegeType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The portal privileges
        /// </summary>
        [EnumMember]
        BusinessObjectPermission = 1,

        /// <summary>
        /// The general privileges
        /// </summary>
        [EnumMember]
        GeneralPermissions = 2,

        /// <summary>
        /// The administrative privileges
        /// </summary>
        [EnumMember]
        AdminPermissions = 3,

        /// <summary>
        /// The apps privileges
        /// </summary>
        [EnumMember]
        AppsPermissions = 4
    }
    /// <summary>
    /// File Information types.
    /// </summary>
    [DataContract]
    public enum FileInfoType
    {
        /// <summary>
        /// File And information
        /// </summary>
        [EnumMember]
        FileAndInformation = 0,
        /// <summary>
        /// Just File information
        /// </summary>
        [EnumMember]
        Information = 1
    }

    /// <summary>
    /// Field access level.
    /// </summary>
    [DataContract]
    public enum FieldAccess
    {
        /// <summary>
        /// No access
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Can view
        /// </summary>
        [EnumMember]
        CanView = 1,

        /// <summary>
        /// Can edit
        /// </summary>
        [EnumMember]
        CanEdit = 2
    }

    /// <summary>
    /// Grid display mode.
    /// </summary>
    public enum GridDisplay
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Table format
        /// </summary>
        TableFormat = 1,

        /// <summary>
        /// Regular question
        /// </summary>
        RegularQuestion = 2,

        /// <summary>
        /// Table format with the header on the left
        /// </summary>
        TableFormatLeftHeader = 3
    }

    /// <summary>
    /// Lookup display mode.
    /// </summary>
    [DataContract]
    public enum LookupDisplay
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Picklist
        /// </summary>
        [EnumMember]
        Picklist = 1,

        /// <summary>
        /// Lookup
        /// </summary>
        [EnumMember]
        Lookup = 2
    }

    /// <summary>
    /// Maps transport type.
    /// </summary>
    public enum MapsTransportType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Walking
        /// </summary>
        Walking = 1,

        /// <summary>
        /// Cycling
        /// </summary>
        Cycling = 2,

        /// <summary>
        /// Driving
        /// </summary>
        Driving = 3
    }

    /// <summary>
    /// Navigation group visibility.
    /// </summary>
    [DataContract]
    public enum NavigationGroupVisibility
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Visible
        /// </summary>
        [EnumMember]
        Visible = 1,

        /// <summary>
        /// Hidden
        /// </summary>
        [EnumMember]
        Hidden = 2,

        /// <summary>
        /// Collapsed
        /// </summary>
        [EnumMember]
        Collapsed = 3
    }

    /// <summary>
    /// Offline record filter.
    /// </summary>
    [DataContract]
    public enum OfflineRecordFilter
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Team records
        /// </summary>
        [EnumMember]
        TeamRecords = 3,

        /// <summary>
        /// All records
        /// </summary>
        [EnumMember]
        AllRecords = 4,

        /// <summary>
        /// Filtered
        /// </summary>
        [EnumMember]
        Filtered = 6,

        /// <summary>
        /// None
        /// </summary>
        [EnumMember]
        None = 7
    }

    /// <summary>
    /// Pick list display mode.
    /// </summary>
    public enum PickListDisplay
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Id
        /// </summary>
        Id = 1,

        /// <summary>
        /// Description
        /// </summary>
        Description = 2
    }
}
