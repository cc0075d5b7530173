using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Logging;
using System;
using System.Globalization;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Per-user display and locale settings. Also carries logging info through ILoggingInfo.
    /// </summary>
    public interface IUserSetting : ILoggingInfo
    {
        /// <summary>
        /// The number of grid rows shown per page.
        /// </summary>
        int RecordPerPage { get; }
        string CultureName { get; }
        int LCID { get; }
        Guid? DefaultTeamId { get; }
        string DefaultTeamIdName { get; }
        Guid? UserDefaultTeamBusinessUnitId { get; }
        Guid UserId { get; }
        /// <summary>
        /// The only settable member, so the language can be switched for the current request.
        /// </summary>
        Guid? LanguageId { get; set; }
        string ShortDateFormat { get; }
        string FullDateTimeFormat { get; }
        string TimeFormat { get; }
        string CurrencySymbol { get; }
        string TimeZoneId { get; }
        /// <summary>
        /// When true, times are shown on a 12-hour clock, and when false, on a 24-hour clock.
        /// </summary>
        bool TwelveHourFormat { get; }
        /// <summary>
        /// Service accounts are non-interactive users.
        /// </summary>
        bool IsServiceAccount { get; }

        /// <summary>
        /// Returns the current user's preferred cultural values
        /// This includes info like date formats as well as currency
        /// </summary>
        CultureInfo CurrentCulture { get; }

        /// <summary>
        /// Returns a System.TimeZoneInfo object from the user's TimeZoneId setting
        /// </summary>
        TimeZoneInfo TimeZoneInfo { get; }

        /// <summary>
        /// Name of the user's time zone
        /// </summary>
        string TimeZoneName { get; }

        Guid? TenantId { get; }

        string UserRole { get; }

        Guid? UserBusinessUnitId { get; }

        bool IsLegitimateRelationshipEnabled { get; }

        EmployeeTypes EmployeeType { get; }

        Guid? ApplicationId { get; }

        /// <summary>
        /// A nullable version of TimeZoneInfo.ConvertTimeFromUtc
        /// </summary>
        DateTime? ConvertTimeFromUtc(DateTime? dateValue, bool checkKind = false);

        /// <summary>
        /// A nullable version of TimeZoneInfo.ConvertTimeToUtc
        /// </summary>
        DateTime? ConvertTimeToUtc(DateTime? dateValue);

        /// <summary>
        /// Returns the current date in the user's timezone
        /// </summary>
        DateTime GetCurrentDate();

        /// <summary>
        /// Returns the current datetime in the user's timezone
        /// </summary>
        DateTime GetCurrentDateTime();

        /// <summary>
        /// Formats the currency according to the user's preference
        /// </summary>
        string FormatCurrency(decimal value, int? forcedPrecision = null);

        /// <summary>
        /// Formats the date according to user's preference
        /// </summary>
        string FormatDate(DateTime? date);

        /// <summary>
        /// Formats the date time according to user's preference
        /// </summary>
        string FormatDateTime(DateTime? datetime);
    }
}
