using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Logging;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Carries one user's culture, time zone and display settings, with conversion and formatting
    /// helpers.
    /// </summary>
    public class UserSetting : IUserSetting, ILoggingInfo
    {
        #region Properties
        #region Client user setting

        [DataMember]
        public int RecordPerPage { get; set; }

        [DataMember]
        public string CultureName { get; set; }

        [DataMember]
        public int LCID { get; set; }


        [DataMember]
        public Guid? DefaultTeamId { get; set; }


        [DataMember]
        public string DefaultTeamIdName { get; set; }


        [DataMember]
        public Guid? UserDefaultTeamBusinessUnitId { get; set; }


        #endregion

        #region Client display setting
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public Guid? LanguageId { get; set; }
        [DataMember]
        public string UserFullName { get; set; }
        [IgnoreDataMember]
        public string ShortDateFormat
        {
            // Date and time patterns come from CurrentCulture and are not serialised.
            get { return CurrentCulture.DateTimeFormat.ShortDatePattern; }
        }
        [IgnoreDataMember]
        public string FullDateTimeFormat
        {
            // Combines short date and long time, for example "dd/MM/yyyy HH:mm:ss" for en-GB.
            get { return string.Concat(CurrentCulture.DateTimeFormat.ShortDatePattern, " ", CurrentCulture.DateTimeFormat.LongTimePattern); }
        }
        [IgnoreDataMember]
        public string TimeFormat
        {
            get { return CurrentCulture.DateTimeFormat.ShortTimePattern; }
        }
        [DataMember]
        public string CurrencySymbol { get; set; }

        [DataMember]
        public string TimeZoneId { get; set; }

        [DataMember]
        public bool TwelveHourFormat { get; set; }

        [IgnoreDataMember]
        public bool IsServiceAccount { get; set; }


        private CultureInfo _currentCulture;
        [IgnoreDataMember]
        public CultureInfo CurrentCulture
        {
            get
            {
                // Built once and cached; later CultureName changes are not picked up by this
                // instance.
                if (_currentCulture == null)
                {
                    // CreateSpecificCulture throws when CultureName is null or unknown.
                    _currentCulture = CultureInfo.CreateSpecificCulture(CultureName);
                }

                return _currentCulture;
            }
        }
        private TimeZoneInfo _TimeZoneInfo;

        [IgnoreDataMember]
        public TimeZoneInfo TimeZoneInfo
        {
            get
            {
                // Cached on first read, so later TimeZoneId changes are ignored.
                if (_TimeZoneInfo == null)
                {
                    // An empty TimeZoneId falls back to the server's local zone; an unknown id
                    // throws TimeZoneNotFoundException.
                    _TimeZoneInfo = (this.TimeZoneId.IsEmpty() ? TimeZoneInfo.Local : TimeZoneInfo.FindSystemTimeZoneById(this.TimeZoneId));
                }

                return _TimeZoneInfo;
            }

        }

        [DataMember]
        public TraceLevel TraceLevel { get; set; }

        [DataMember]
        public string TenantName { get; set; }

        [DataMember]
        public string TimeZoneName { get; set; }

        [DataMember]
        public Guid? TenantId { get; set; }

        [DataMember]
        public string UserRole { get; set; }

        [DataMember]
        public Guid? UserBusinessUnitId { get; set; }

        [DataMember]
        public bool IsLegitimateRelationshipEnabled { get; set; }

        [IgnoreDataMember]
        internal DateTime? ResyncTokenDateTime { get; set; }

        [DataMember]
        public EmployeeTypes EmployeeType { get; set; }

        [DataMember]
        public Guid? ApplicationId { get; set; }

        #endregion
        #endregion
        #region Utilities
        /// <summary>
        /// Converts a UTC date time to the user time zone
        /// </summary>
        /// <returns>DateTime</returns>
        public DateTime? ConvertTimeFromUtc(DateTime? dateValue, bool checkKind = false)
        {
            // Null in gives null out, so callers can pass optional dates straight through.
            if (dateValue == null)
            {
                return null;
            }

            return DateHelper.ConvertTimeFromUtc(dateValue.Value, this.TimeZoneInfo, checkKind);
        }

        public DateTime? ConvertTimeToUtc(DateTime? dateValue)
        {
            #region Handle timezone adjustment by converting date back to UTC

            try
            {
                // Values already marked Utc are returned unchanged.
                if (dateValue == null || dateValue.Value.Kind == DateTimeKind.Utc)
                {
                    return dateValue;
                }

                return DateHelper.ConvertTimeToUtc(dateValue.Value, this.TimeZoneInfo);
            }
            catch (ArgumentException aex)
            {
                //there will be a problem if a user sets the time to 2.30AM
                //when the time for the day in the relevent timezone goes forward
                //one hour at 2 AM to 3am this means when trying the 2.30AM there
                //is no clock time available and therefore an exception is thrown
                //we catch this and add 1 hour to the timepicked so it is
                //a valid clock time.
                if (TimeZoneInfo.IsInvalidTime(dateValue.Value))
                {
                    // A time in a spring-forward gap is moved one hour later, for example 02:30
                    // becomes 03:30, before converting again.
                    dateValue = dateValue.Value.AddHours(1);

                    return DateHelper.ConvertTimeToUtc(dateValue.Value, this.TimeZoneInfo);
                }
                else
                { 
                    // Any other ArgumentException is rethrown unchanged.
                    throw;
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets current local date.
        /// </summary>
        /// <returns></returns>
        public DateTime GetCurrentDate()
        {
            var localDateTime = this.ConvertTimeFromUtc(DateTime.UtcNow);
            // Value is safe to read because ConvertTimeFromUtc only returns null for null input.
            return  localDateTime.Value.Date;
        }
        /// <summary>
        /// Get current datetime by converting UTC time to user time zone
        /// </summary>
        /// <example>
        /// <code>
        /// user.GetCurrentDateTime();
        /// </code>
        /// </example>
        /// <returns>DateTime</returns>
        public DateTime GetCurrentDateTime()
        {
            var userDateTime = this.ConvertTimeFromUtc(DateTime.UtcNow);
            return userDateTime.Value;
        }

        public string FormatCurrency(decimal value,int? forcedPrecision=null)
        {
            // Without a precision, the decimal's own scale in the user's culture is used, for
            // example 12.50 gives 2 and 12 gives 0.
            if (forcedPrecision == null)
            {
                //get the curency default precision
                var decimalSeperator = CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                var valueString = value.ToString(CurrentCulture);
                var position = valueString.IndexOf(decimalSeperator);
                forcedPrecision = (position == -1? 0 :valueString.Substring(position+1).Length) ;
            }
            // Formats with the "c" specifier and the computed precision, for example "c2" gives
            // £12.50 in en-GB.
            return value.ToString(string.Format("c{0}", forcedPrecision.Value), CurrentCulture);
        }

        /// <summary>
        /// Converts a DateTime? to a formatted string based on users short date setting
        /// </summary>
        /// 
        /// <usage>
        /// user.FormatDate();
        /// </usage>
        /// <param name="date"></param>
        /// <returns>String</returns>
        public string FormatDate(DateTime? date)
        {
            if (date == null)
            {
                return string.Empty;
            }

            // Patterns are applied with CurrentCulture for separators and month names.
            return date.Value.ToString(ShortDateFormat, CurrentCulture);
        }

        /// <summary>
        /// Converts a DateTime? to a formatted string based on user short and time formats,
        /// e.g dd/MM/yyy HH:mm:ss
        /// </summary>
        /// 
        /// <usage>
        /// user.FormatDateTime();
        /// </usage>
        /// <param name="datetime"></param>
        /// <returns>String</returns>
        public string FormatDateTime(DateTime? datetime)
        {
            if (datetime == null)
            {
                return string.Empty;
            }

            return datetime.Value.ToString(FullDateTimeFormat, CurrentCulture);
        }

        #endregion
    }
}
