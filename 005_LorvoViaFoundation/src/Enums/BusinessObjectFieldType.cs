/*
 * Gives each field type one member marked [EnumMember], with any aliases of the same number on the
 * next line and unmarked. As the enum is a DataContract, data-contract serialization uses only the
 * marked names, so Bool goes out as "Boolean". Numbers run without gaps from 44 to 122 but skip 7,
 * 9, 14, 21, 28, 29, 32, 33, 38 and 40 to 42 below that.
 */
using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// The type of a business object field, stored as its number in the field's FieldType. The
    /// numbers up to 43 are those of the portal's PortalBusinessObjectFieldType for the same type
    /// (e.g. Lookup is its BusinessObjectReference, 19); types the portal does not list follow
    /// from 44. The code names several types in more than one way (BOOLEAN/Boolean/Bool, ...):
    /// each other name follows its member and carries the same number.
    /// </summary>
    [DataContract]
    public enum BusinessObjectFieldType
    {
        /// <summary>
        /// Unknown is 0, so it is the default of any unset field of this type; a stored number with
        /// no member, such as 7, still casts to the enum but Enum.IsDefined returns false for it.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Because aliases share a number, Enum.ToString on such a value may return any of its
        /// names, e.g. Unknown may print as None, so text that must stay stable should come from
        /// the marked name.
        /// </summary>
        Undefined = Unknown, Standard = Unknown, None = Unknown,
        [EnumMember]
        Boolean = 1,
        /// <summary>
        /// A switch cannot have both case Boolean and case Bool: they are the same constant, and
        /// the compiler rejects the duplicate label.
        /// </summary>
        BOOLEAN = Boolean, Bool = Boolean,
        [EnumMember]
        Date = 2,
        DATE = Date, DateOnly = Date,
        [EnumMember]
        Decimal = 3,
        DECIMAL = Decimal, DecimalNumber = Decimal,
        [EnumMember]
        Email = 4,
        EMAIL = Email, EMail = Email,
        [EnumMember]
        Integer = 5,
        /// <summary>
        /// All these names are 5; Int64 is a separate member, 47, so a 64-bit field does not match
        /// Integer.
        /// </summary>
        INTEGER = Integer, INT = Integer, Int = Integer, Int32 = Integer, WholeNumber = Integer,
        [EnumMember]
        Money = 6,
        MONEY = Money,
        /// <summary>
        /// MultiSelect (8) is its own type, distinct from MultiSelectLookup (18), MultiLookup (26)
        /// and MultiSelectMultiLookup (37).
        /// </summary>
        [EnumMember]
        MultiSelect = 8,
        MultiSelectOptionSet = MultiSelect, MultiChoice = MultiSelect,
        [EnumMember]
        DateTime = 10,
        DATETIME = DateTime,
        [EnumMember]
        Text = 11,
        TEXT = Text, SingleLineText = Text, TextBox = Text,
        [EnumMember]
        Textarea = 12,
        /// <summary>
        /// TextArea and Memo are 12 like Textarea, while ExpandableTextArea is 13 and
        /// MultipleLineTextFile is 114.
        /// </summary>
        TextArea = Textarea, MultilineText = Textarea, MultipleLineText = Textarea, Memo = Textarea, MEMO = Textarea,
        [EnumMember]
        ExpandableTextArea = 13,
        LongText = ExpandableTextArea,
        [EnumMember]
        Password = 15,
        [EnumMember]
        Time = 16,
        TIME = Time,
        [EnumMember]
        UniqueIdentifier = 17,
        Guid = UniqueIdentifier, GUID = UniqueIdentifier, Uuid = UniqueIdentifier, ID = UniqueIdentifier,
        [EnumMember]
        MultiSelectLookup = 18,
        MultiSelectBusinessObject = MultiSelectLookup, MultiBusinessObjectLookup = MultiSelectLookup, MultiRecord = MultiSelectLookup, MULTIBUSINESSREF = MultiSelectLookup,
        [EnumMember]
        Lookup = 19,
        /// <summary>
        /// Reference is 19 here; Referenced, 80, is not an alias of it.
        /// </summary>
        LOOKUP = Lookup, BUSINESSREF = Lookup, Reference = Lookup,
        [EnumMember]
        AutoNumber = 20,
        AUTONUMBER = AutoNumber,
        [EnumMember]
        Owner = 22,
        [EnumMember]
        URL = 23,
        Url = URL, WebAddress = URL,
        [EnumMember]
        Image = 24,
        IMAGE = Image,
        [EnumMember]
        File = 25,
        FILE = File,
        [EnumMember]
        MultiLookup = 26,
        Multilookup = MultiLookup, MULTILOOKUP = MultiLookup,
        [EnumMember]
        PhoneNumber = 27,
        Phone = PhoneNumber,
        [EnumMember]
        Status = 30,
        [EnumMember]
        OptionSet = 31,
        /// <summary>
        /// Picklist and PickList both equal OptionSet, 31, but Picklist1 and Picklist2 further down
        /// are their own members, 104 and 105.
        /// </summary>
        OPTIONSETVALUE = OptionSet, SingleSelectOptionSet = OptionSet, Picklist = OptionSet, PickList = OptionSet,
        [EnumMember]
        SequenceNumber = 34,
        UniqueNumber = SequenceNumber,
        [EnumMember]
        Audio = 35,
        [EnumMember]
        Video = 36,
        [EnumMember]
        MultiSelectMultiLookup = 37,
        [EnumMember]
        LocalizedText = 39,
        Localized = LocalizedText, LOCALIZEDVALUE = LocalizedText,
        [EnumMember]
        SnomedLookup = 43,
        Snomed = SnomedLookup, SnomedReference = SnomedLookup,
        /// <summary>
        /// Numeric, 44, is the first number past the portal range; Money (6), Currency (45) and
        /// Decimal (3) are three different numbers.
        /// </summary>
        [EnumMember]
        Numeric = 44,
        Number = Numeric,
        [EnumMember]
        Currency = 45,
        [EnumMember]
        Double = 46,
        [EnumMember]
        Int64 = 47,
        [EnumMember]
        Char = 48,
        [EnumMember]
        String = 49,
        STRING = String,
        [EnumMember]
        StringList = 50,
        STRING_LIST = StringList,
        [EnumMember]
        Note = 51,
        NOTES = Note,
        [EnumMember]
        RichText = 52,
        [EnumMember]
        Content = 53,
        [EnumMember]
        Formula = 54,
        [EnumMember]
        Document = 55,
        Documents = Document,
        [EnumMember]
        SiteLookup = 56,
        LOCATIONREF = SiteLookup,
        [EnumMember]
        LinkedLookup = 57,
        [EnumMember]
        SecurityLookup = 58,
        [EnumMember]
        GanttReference = 59,
        [EnumMember]
        ImageSlider = 60,
        MULTIIMAGE = ImageSlider,
        [EnumMember]
        PrimaryKey = 61,
        [EnumMember]
        AlternateKey = 62,
        Key = AlternateKey, UniqueKey = AlternateKey,
        [EnumMember]
        UserLookup = 63,
        /// <summary>
        /// EMPLOYEEREF is 63, but MULTIEMPLOYEEREF at the end is its own member, 122, not an alias
        /// of MultiSelectLookup.
        /// </summary>
        SystemUserId = UserLookup, EMPLOYEEREF = UserLookup,
        [EnumMember]
        Customer = 64,
        [EnumMember]
        Account = 65,
        [EnumMember]
        Regarding = 66,
        [EnumMember]
        PositionLookup = 67,
        [EnumMember]
        BusinessUnitLookup = 68,
        [EnumMember]
        TwoOptions = 69,
        [EnumMember]
        UnixTime = 70,
        /// <summary>
        /// DateTimeOffset, 71, differs from DateTime, 10, and from Date, 2, which DateOnly aliases.
        /// </summary>
        [EnumMember]
        DateTimeOffset = 71,
        [EnumMember]
        UnformattedNumber = 72,
        [EnumMember]
        IPAddress = 73,
        [EnumMember]
        Tags = 74,
        [EnumMember]
        Attachment = 75,
        [EnumMember]
        ExternalFile = 76,
        [EnumMember]
        ExternalLookup = 77,
        [EnumMember]
        LookupAttribute = 78,
        [EnumMember]
        XrmLookup = 79,
        [EnumMember]
        Referenced = 80,
        [EnumMember]
        RecordCount = 81,
        [EnumMember]
        Blob = 82,
        [EnumMember]
        Hashtable = 83,
        [EnumMember]
        Record = 84,
        [EnumMember]
        Chart = 85,
        [EnumMember]
        Condition = 86,
        [EnumMember]
        Checklist = 87,
        [EnumMember]
        ChecklistItem = 88,
        [EnumMember]
        Choice = 89,
        [EnumMember]
        MultiSelectOption = 90,
        [EnumMember]
        Option = 91,
        [EnumMember]
        GlID = 92,
        [EnumMember]
        Color = 93,
        [EnumMember]
        Query = 94,
        [EnumMember]
        QueryLookup = 95,
        [EnumMember]
        DomainLookup = 96,
        [EnumMember]
        DomainEnumeration = 97,
        [EnumMember]
        MultiElementDomainEnumeration = 98,
        [EnumMember]
        Section = 99,
        [EnumMember]
        StaticText = 100,
        [EnumMember]
        Maps = 101,
        [EnumMember]
        Relationship = 102,
        [EnumMember]
        MultiSelectRelationship = 103,
        [EnumMember]
        Picklist1 = 104,
        [EnumMember]
        Picklist2 = 105,
        [EnumMember]
        Picklist1Reference = 106,
        [EnumMember]
        Picklist2Reference = 107,
        [EnumMember]
        DataSourceMulti = 108,
        [EnumMember]
        NestedGrid = 109,
        [EnumMember]
        NotApplicable = 110,
        [EnumMember]
        Encrypted = 111,
        [EnumMember]
        WorkflowId = 112,
        [EnumMember]
        BusinessObjectId = 113,
        [EnumMember]
        MultipleLineTextFile = 114,
        [EnumMember]
        OwnerIdUniqueidentifier = 115,
        /// <summary>
        /// From here the upper-case names are marked members with their own numbers, not aliases of
        /// earlier types.
        /// </summary>
        [EnumMember]
        VALUELIST = 116,
        [EnumMember]
        CHOOSE = 117,
        [EnumMember]
        EXPANDINGLISTBOX = 118,
        [EnumMember]
        FORM = 119,
        [EnumMember]
        ASPOBJECTREF = 120,
        [EnumMember]
        INTERACTION = 121,
        [EnumMember]
        MULTIEMPLOYEEREF = 122
    }
}
