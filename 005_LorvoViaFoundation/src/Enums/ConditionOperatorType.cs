using System;
using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Specifies various condition/comparison operator types.
    /// </summary>
    [DataContract]
    public enum ConditionOperatorType
    {
        /// <summary>
        /// Unknown operator.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Checks if two values are equal.
        /// </summary>
        [EnumMember]
        Equal = 1,

        /// <summary>
        /// Checks if two values are not equal(and not null).
        /// </summary>
        [EnumMember]
        NotEqual = 2,

        /// <summary>
        /// Checks if one selected values are in within multiple values.
        /// </summary>
        [EnumMember]
        In = 3,

        /// <summary>
        /// Checks if one selected values are not in within multiple values.
        /// </summary>
        [EnumMember]
        NotIn = 4,

        /// <summary>
        /// Checks if one value is greater than another.
        /// </summary>
        [EnumMember]
        GreaterThan = 5,

        /// <summary>
        /// Checks if one value is greater and equal than another.
        /// </summary>
        [EnumMember]
        GreaterEqual = 6,

        /// <summary>
        /// Checks if one value is less than another.
        /// </summary>
        [EnumMember]
        LessThan = 7,

        /// <summary>
        /// Checks if one value is less and equal than another.
        /// </summary>
        [EnumMember]
        LessEqual = 8,

        /// <summary>
        /// Checks if a value is NOT null (DBNull)
        /// </summary>
        [EnumMember]
        NotNull = 9,

        /// <summary>
        /// Checks if a value is null (DBNull).
        /// </summary>
        [EnumMember]
        Null = 10,

        /// <summary>
        /// Checks if a value is between two values.
        /// </summary>
        [EnumMember]
        Between = 11,

        /// <summary>
        /// Checks if a value is NOT between two values.
        /// </summary>
        [EnumMember]
        NotBetween = 12,

        /// <summary>
        /// Pattern match that succeeds when the value fits the supplied pattern. The number is what
        /// gets serialized through the data contract, so it must stay 13 even if members are
        /// reordered.
        /// </summary>
        [EnumMember]
        Like = 13,

        /// <summary>
        /// Negated form of Like; it succeeds when the value does not fit the supplied pattern. Its
        /// serialized number 14 must stay fixed, like every other member here.
        /// </summary>
        [EnumMember]
        NotLike = 14,

        /// <summary>
        /// Checks if a value contains a sub-string.
        /// </summary>
        [EnumMember]
        Contains = 15,

        /// <summary>
        /// Checks if does not contains a sub-string.
        /// </summary>
        [EnumMember]
        DoesNotContain = 16,

        /// <summary>
        /// Checks if a value starts with a sub-string.
        /// </summary>
        [EnumMember]
        StartsWith = 17,

        /// <summary>
        /// Checks if a value does not start with a sub-string.
        /// </summary>
        [EnumMember]
        DoesNotStartWith = 18,

        /// <summary>
        /// Checks if a value ends with a string.
        /// </summary>
        [EnumMember]
        EndsWith = 19,

        /// <summary>
        /// Checks if a value does not end with a sub-string.
        /// </summary>
        [EnumMember]
        DoesNotEndWith = 20,

        /// <summary>
        /// Deprecated - do not use.
        /// </summary>
        [EnumMember]
        Today = 21,

        /// <summary>
        /// Checks if a DateTime value is in past.
        /// </summary>
        [EnumMember]
        InPast = 22,

        /// <summary>
        /// Checks if a DateTime value is in future.
        /// </summary>
        [EnumMember]
        InFuture = 23,

        /// <summary>
        /// Checks if a DateTime value falls in next N days.
        /// </summary>
        [EnumMember]
        NextNDays = 24,

        /// <summary>
        /// Checks if a DateTime value falls in last N days
        /// </summary>
        [EnumMember]
        LastNDays = 25,

        /// <summary>
        /// Checks if a DateTime value falls in next N months.
        /// </summary>
        [EnumMember]
        NextNMonths = 26,

        /// <summary>
        /// Checls if a DateTime value falls in last N months.
        /// </summary>
        [EnumMember]
        LastNMonths = 27,

        /// <summary>
        /// Check if a DateTime value falls in next N years.
        /// </summary>
        [EnumMember]
        NextNYears = 28,

        /// <summary>
        /// Checks if a DateTime value falls in last N years.
        /// </summary>
        [EnumMember]
        LastNYears = 29,
        /// <summary>
        /// Checks if a DateTime value is older than N days.
        /// </summary>
        [EnumMember]
        OlderThanNDays = 30,

        /// <summary>
        /// Checks if a DateTime value is older than N months.
        /// </summary>
        [EnumMember]
        OlderThanNMonths = 31,

        /// <summary>
        /// Checks if a DateTime value is older than N years.
        /// </summary>
        [EnumMember]
        OlderThanNYears = 32,

        /// <summary>
        /// Compares if the value is equal to the User Id. This operator will only be evaluated during the data readup and not as part of the condition statement.
        /// </summary>
        [EnumMember]
        EqualUserId = 33,

        /// <summary>
        /// Compares if the value is not equal to the User Id. This operator will only be evaluated during the data readup and not as part of the condition statement.
        /// </summary>
        [EnumMember]
        NotEqualUserId = 34,

        /// <summary>
        /// checks sound like
        /// </summary>
        [EnumMember]
        SoundsLike = 35,

        /// <summary>
        /// Checks if the distance is greater than the provided value e.g. >NN KM
        /// </summary>
        [EnumMember]
        DistanceGreaterThan = 36,

        /// <summary>
        /// Checks If the distance is less than the provided value e.g. NN > KM
        /// </summary>
        [EnumMember]
        DistanceLessThan = 37,

        /// <summary>
        /// Deprecated - Do not use. Operator helps to check if date value is greater than todays date
        /// </summary>
        [EnumMember]
        IsGreaterThanTodaysDate = 38,

        /// <summary>
        /// Deprecated - Do not use. Operator helps to check if date value is less than todays date
        /// </summary>
        [EnumMember]
        IsLessThanTodaysDate = 39,

        /// <summary>
        /// Operator helps to check if the selected Team ID is part of the current users set of Teams.
        /// Intended for the 'FieldId' Condition parameter - i.e. TeamIdField = OperatorType
        /// </summary>
        [EnumMember]
        EqualsCurrentUsersTeams = 40,

        /// <summary>
        /// Checks if the team Id is not part of the current users set of teams.
        /// </summary>
        [EnumMember]
        DoesNotEqualsCurrentUsersTeams = 41,

        /// <summary>
        /// Intended for the 'FieldId' Condition parameter - i.e. UserIdField = OperatorType
        /// </summary>
        [EnumMember]
        EqualsCurrentUsersTeamMembers = 42,
        /// <summary>
        /// Intended for the 'FieldId' Condition parameter - i.e. UserIdField = OperatorType
        /// </summary>
        [EnumMember]
        DoesNotEqualsCurrentUsersTeamMembers = 43,

        /// <summary>
        /// Operator helps to check if the value is equal to the logged in user's business unit.
        /// Intended for the 'FieldId' Condition parameter - i.e. BusinessUnitIdField = OperatorType
        /// </summary>
        [EnumMember]
        EqualsCurrentUsersBusinessUnit = 44,

        /// <summary>
        /// Operator helps to check if the value is not equal to the logged in user's business unit.
        /// Intended for the 'FieldId' Condition parameter - i.e. BusinessUnitIdField = OperatorType
        /// </summary>
        [EnumMember]
        DoesNotEqualsCurrentUsersBusinessUnit = 45,

        /// <summary>
        /// Operator helps to check if the record contains any 1:N relationship records in Dataform.
        /// </summary>
        [EnumMember]
        ContainsLinkedRecords = 46,

        /// <summary>
        /// Operator helps to check if the record does not contain any 1:N relationship records in Dataform.
        /// </summary>
        [EnumMember]
        DoesNotContainLinkedRecords = 47,

        /// <summary>
        /// Operator helps to check if the dataview (ID|Name) is part of any dataset that has been sent for authorization.
        /// </summary>
        [EnumMember]
        InDataView = 48,

        /// <summary>
        /// Operator helps to check if the dataview (ID|Name) is NOT part of any dataset that has been sent for authorization.
        /// </summary>
        [EnumMember]
        NotInDataView = 49,

        /// <summary>
        /// Operator helps to check if the value is same as the current user's default team.
        /// </summary>
        [EnumMember]
        EqualsCurrentUserDefaultTeam = 50,

        /// <summary>
        /// Helps to check if the DateTime value is after N number of Days from the Datetime repsective to the OperatorType
        /// </summary>
        [EnumMember]
        AfterNDays = 51,

        /// <summary>
        /// Operator helps to check if the month of date field is equal to value provided.
        /// </summary>
        [EnumMember]
        EqualsMonth = 52,

        /// <summary>
        /// Operator helps to check if the year of date field is equal to value provided.
        /// </summary>
        [EnumMember]
        EqualsYear = 53,

        /// <summary>
        /// Operator helps to check if the day of date field is equal to value provided.
        /// </summary>
        [EnumMember]
        EqualsDay = 54,

        /// <summary>
        /// Operator helps of check if the current website id is the same as the value provided.
        /// </summary>
        [EnumMember]
        EqualsCurrentWebsite = 56,

        /// <summary>
        /// Operator helps of check if the current website user id is the same as the value provided.
        /// </summary>
        [EnumMember]
        EqualsCurrentWebsiteUser = 57,

        /// <summary>
        /// Operator helps of check if the current website user person id is the same as the value provided.
        /// </summary>
        [EnumMember]
        EqualsCurrentWebsiteUserProfile = 58,

        /// <summary>
        /// Operator helps of check if the parent id is the same as the value provided.
        /// </summary>
        [EnumMember]
        EqualsParentId = 59,

        /// <summary>
        /// Operator checks if the value of the date is in this month, should be used for date fields only
        /// </summary>
        [EnumMember]
        ThisMonth = 60,

        /// <summary>
        /// Operator checks if the value of the date is within the last month, should be used for date fields only
        /// </summary>
        [EnumMember]
        LastMonth = 61,

        /// <summary>
        /// Operator checks if the value of the date is within the next month, should be used for date fields only
        /// </summary>
        [EnumMember]
        NextMonth = 62,

        /// <summary>
        /// Operator checks if the value of the date is within this year, should be used for date fields only
        /// </summary>
        [EnumMember]
        ThisYear = 63,

        /// <summary>
        /// Operator checks if the value of the date is within the last year, should be used for date fields only
        /// </summary>
        [EnumMember]
        LastYear = 64,

        /// <summary>
        /// Operator checks if the value of the date is within next year, should be used for date fields only
        /// </summary>
        [EnumMember]
        NextYear = 65,

        /// <summary>
        /// Operator checks if the value of the date is within the current week (Monday-Sunday), should be used for date fields only
        /// </summary>
        [EnumMember]
        ThisWeek = 66,

        /// <summary>
        /// Operator checks if the value of the date is within the last week (Monday-Sunday), should be used for date fields only
        /// </summary>
        [EnumMember]
        LastWeek = 67,

        /// <summary>
        /// Operator checks if the value of the date is within next week (Monday-Sunday), should be used for date fields only
        /// </summary>
        [EnumMember]
        NextWeek = 68,

        /// <summary>
        /// Operator helps to check if the month of date field is equal to value of the month number provided.
        /// </summary>
        [EnumMember]
        EqualsMonthNumber = 69,

        /// <summary>
        /// Checks if a DateTime value is equal to the next X hours
        /// </summary>
        [EnumMember]
        NextXHours = 70,

        /// <summary>
        /// Checks if a DateTime value is equal to the last X hours
        /// </summary>
        [EnumMember]
        LastXHours = 71,

        /// <summary>
        /// Checks if a DateTime value is equal to the next X minutes
        /// </summary>
        [EnumMember]
        NextXMinutes = 72,

        /// <summary>
        /// Checks if a DateTime value is equal to the last X minutes
        /// </summary>
        [EnumMember]
        LastXMinutes = 73,

        /// <summary>
        /// Compares the value with the consent person of the current website user. The numbers are
        /// not contiguous: 55 is never assigned, so existing members must keep their values and new
        /// ones should take numbers above the current highest, 127.
        /// </summary>
        [EnumMember]
        EqualsCurrentWebsiteUserConsentPerson = 74,

        /// <summary>
        /// Checks the difference between two values greater than a set minute amount
        /// </summary>
        [EnumMember]
        MinutesBetweenIsGreaterThan = 75,

        /// <summary>
        /// Checks the difference between two values greater than a set day amount
        /// </summary>
        [EnumMember]
        DaysBetweenIsGreaterThan = 76,

        /// <summary>Checks if a DateTime value falls in the last X weeks.</summary>
        [EnumMember]
        LastXWeeks = 77,
        /// <summary>Checks if a DateTime value falls in the next X weeks.</summary>
        [EnumMember]
        NextXWeeks = 78,
        /// <summary>Checks if a DateTime value falls in the last X quarters.</summary>
        [EnumMember]
        LastXQuarters = 79,
        /// <summary>Checks if a DateTime value falls in the next X quarters.</summary>
        [EnumMember]
        NextXQuarters = 80,
        /// <summary>Checks if a DateTime value is yesterday.</summary>
        [EnumMember]
        Yesterday = 81,
        /// <summary>Checks if a DateTime value is tomorrow.</summary>
        [EnumMember]
        Tomorrow = 82,
        /// <summary>Checks if a DateTime value is the current date.</summary>
        [EnumMember]
        CurrentDate = 83,
        /// <summary>Compares a DateTime value with the current date; the value sent is today's UTC date.</summary>
        [EnumMember]
        CurrentDateTime = 84,
        /// <summary>Compares a DateTime value with the end of the current date; the value sent is today's UTC date.</summary>
        [EnumMember]
        CurrentEndDateTime = 85,
        /// <summary>Compares a DateTime value with the end of the current date including its time; the value sent is the start of tomorrow (UTC).</summary>
        [EnumMember]
        CurrentEndDateTimeWithTime = 86,
        /// <summary>Compares a value with the current instant (the user's local time of day for Time fields).</summary>
        [EnumMember]
        Date = 87,
        /// <summary>Compares a value with the current instant, time included (the user's local time of day for Time fields).</summary>
        [EnumMember]
        DateWithTimeTo = 88,
        /// <summary>Checks if a DateTime value is within the current quarter.</summary>
        [EnumMember]
        ThisQuarter = 89,
        /// <summary>Checks if a DateTime value is within the current weekend.</summary>
        [EnumMember]
        ThisWeekend = 90,
        /// <summary>Checks if a DateTime value is between the start of the current month and today.</summary>
        [EnumMember]
        CurrentMonthToDate = 91,
        /// <summary>Checks if a DateTime value is between the start of the current week and today.</summary>
        [EnumMember]
        CurrentWeekdayToDate = 92,
        /// <summary>Checks if a DateTime value is between the start of the current quarter and today.</summary>
        [EnumMember]
        CurrentQuarterToDate = 93,
        /// <summary>Checks if a DateTime value is between the start of the previous month and the same day of that month.</summary>
        [EnumMember]
        PreviousMonthToDate = 94,
        /// <summary>Checks if a DateTime value is between the start of the previous week and the same weekday of that week.</summary>
        [EnumMember]
        PreviousWeekdayToDate = 95,
        /// <summary>Checks if a DateTime value is between the start of the previous quarter and the same day of that quarter.</summary>
        [EnumMember]
        PreviousQuarterToDate = 96,
        /// <summary>Checks if a DateTime value is X hours ago.</summary>
        [EnumMember]
        HoursAgo = 97,
        /// <summary>Checks if a DateTime value is X hours from now.</summary>
        [EnumMember]
        HoursFromNow = 98,
        /// <summary>Checks if a due date is not reached within X days.</summary>
        [EnumMember]
        NotDue = 99,
        /// <summary>Checks if a due date is passed by X days.</summary>
        [EnumMember]
        Overdue = 100,
        /// <summary>Checks if a DateTime value falls between X days ago and today.</summary>
        [EnumMember]
        Last = 101,
        /// <summary>Checks if a DateTime value is exactly X days from today.</summary>
        [EnumMember]
        EqualToNDays = 102,
        /// <summary>Checks if a DateTime value is after today.</summary>
        [EnumMember]
        FutureDays = 103,
        /// <summary>Checks if a DateTime value is before today.</summary>
        [EnumMember]
        PastDays = 104,
        /// <summary>Checks if the value is not the current user's default team.</summary>
        [EnumMember]
        NotCurrentTeam = 105,
        /// <summary>Checks if the business unit is the current user's business unit or one of its child business units.</summary>
        [EnumMember]
        AllowedBuAndChildBu = 106,
        /// <summary>Checks if the value is in a team of the current person.</summary>
        [EnumMember]
        InPersonTeam = 107,
        /// <summary>Checks if the value is the selected record or one of its descendants.</summary>
        [EnumMember]
        EqualToOrDescendant = 108,
        /// <summary>Checks if the value is in the current user's contact list.</summary>
        [EnumMember]
        InContactList = 109,
        /// <summary>Checks if the value is not in the current user's contact list.</summary>
        [EnumMember]
        NotInContactList = 110,
        /// <summary>Checks if the record has any related record.</summary>
        [EnumMember]
        IsAny = 111,
        /// <summary>Operator with no right operand, like Null and NotNull.</summary>
        [EnumMember]
        Any = 112,
        /// <summary>Second form of Any, with no right operand.</summary>
        [EnumMember]
        Any2 = 113,
        /// <summary>Third form of Any, with no right operand.</summary>
        [EnumMember]
        Any3 = 114,
        /// <summary>Negated form of Any, with no right operand.</summary>
        [EnumMember]
        NotAny = 115,
        /// <summary>Negated form of Any2, with no right operand.</summary>
        [EnumMember]
        NotAny2 = 116,
        /// <summary>Checks if a value contains a sub-string (plain text search).</summary>
        [EnumMember]
        Containing = 117,
        /// <summary>Checks if a value does not contain a sub-string (plain text search).</summary>
        [EnumMember]
        NotContaining = 118,
        /// <summary>Checks if a value contains any of several values.</summary>
        [EnumMember]
        ContainsAny = 119,
        /// <summary>Checks if a value contains none of several values.</summary>
        [EnumMember]
        DoesNotContainAny = 120,
        /// <summary>Checks if a value contains any of several sub-strings (plain text search).</summary>
        [EnumMember]
        ContainingAny = 121,
        /// <summary>Pattern match anchored at the start of the value.</summary>
        [EnumMember]
        LikeStart = 122,
        /// <summary>Negated form of LikeStart.</summary>
        [EnumMember]
        NotLikeStart = 123,
        /// <summary>Oracle-style pattern match.</summary>
        [EnumMember]
        OracleLike = 124,
        /// <summary>Negated form of OracleLike.</summary>
        [EnumMember]
        OracleNotLike = 125,
        /// <summary>Pattern match of advanced search against several values.</summary>
        [EnumMember]
        IsLikeAdvanceSearch = 126,
        /// <summary>Checks if a value is within a range of several values.</summary>
        [EnumMember]
        Range = 127,

        // Other names used for the operators above. Each carries the number of the member it
        // names, so both compare equal; only that member is part of the data contract.
        Eq = Equal, EqualTo = Equal, IsEqual = Equal, IsEqualTo = Equal, Equals = Equal, equal = Equal, Is = Equal, TextEqual = Equal,
        IsNotEqual = NotEqual, NotEqualTo = NotEqual,
        Greater = GreaterThan, NotEqualGreaterThan = GreaterThan,
        GreaterOrEqual = GreaterEqual, GreaterThanEqual = GreaterEqual, GreaterThanOrEqual = GreaterEqual,
        Less = LessThan, NotEqualLessThan = LessThan,
        LessOrEqual = LessEqual, LessThanEqual = LessEqual, LessThanOrEqual = LessEqual,
        IsNotNull = NotNull, IsNotBlank = NotNull, IsNotEmpty = NotNull, Not = NotNull,
        IsNull = Null, IsBlank = Null, IsEmpty = Null,
        IsLike = Like, ILike = Like, LikeWithWildcard = Like,
        IsNotLike = NotLike,
        Contain = Contains, ContainValue = Contains, ContainingText = Contains, ContainsData = Contains, Within = Contains,
        BeginsWith = StartsWith, BeginWith = StartsWith, BeginningWith = StartsWith, StartWith = StartsWith, Begin = StartsWith,
        NotBeginningWith = DoesNotStartWith, NotBegin = DoesNotStartWith,
        EndingWith = EndsWith, LikeEnd = EndsWith,
        NotEndingWith = DoesNotEndWith, NotLikeEnd = DoesNotEndWith,
        Past = InPast,
        Future = InFuture,
        NextXDays = NextNDays, Next = NextNDays,
        LastXDays = LastNDays,
        NextXMonths = NextNMonths,
        LastXMonths = LastNMonths,
        NextXYears = NextNYears,
        LastXYears = LastNYears,
        CurrentUser = EqualUserId, EqualCurrentUser = EqualUserId,
        NotCurrentUser = NotEqualUserId, NotEqualCurrentUser = NotEqualUserId,
        CurrentTeams = EqualsCurrentUsersTeams, CurrentTeamAny = EqualsCurrentUsersTeams,
        NotCurrentTeams = DoesNotEqualsCurrentUsersTeams,
        CurrentUserAny = EqualsCurrentUsersTeamMembers,
        NotCurrentUserAny = DoesNotEqualsCurrentUsersTeamMembers,
        CurrentBusinessUnit = EqualsCurrentUsersBusinessUnit,
        IsAnyFromRelatedRecord = ContainsLinkedRecords,
        CurrentTeam = EqualsCurrentUserDefaultTeam, CurrentUserTeam = EqualsCurrentUserDefaultTeam,
        CurrentWebsite = EqualsCurrentWebsite,
        CurrentWebsiteUser = EqualsCurrentWebsiteUser,
        CurrentPerson = EqualsCurrentWebsiteUserProfile,
        CurrentWeek = ThisWeek,
        None = Unknown
    }
}
