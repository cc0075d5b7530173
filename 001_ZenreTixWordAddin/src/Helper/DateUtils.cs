/*
 * Supplies the fixed set of current-date choices as name/value pairs. Each name is a readable
 * label, and each value is "Date.CurrentDate." followed by a date format pattern.
 */
using System.Collections.Generic;

namespace ZenreTix.WordAddin.Helper
{
    public class DateUtils
    {
        public static List<NameValuePair> GetDateFields()
        {
            // A new list is built on each call, so a caller can change it freely. The first entry
            // has an empty name and no value, which puts a blank choice at the top. In the values
            // an underscore stands where the label has a space: "DD MMM YYYY" maps to
            // "dd_MMM_yyyy". Dashes and slashes are kept as they appear in the label.
            return new List<NameValuePair>()
            {
                new NameValuePair(){Name=""},
                new NameValuePair(){Name = "Current Date (DD-MM-YYYY)",    Value = "Date.CurrentDate.dd-MM-yyyy",},
                new NameValuePair(){Name = "Current Date (DD-MM-YY)",      Value = "Date.CurrentDate.dd-MM-yy",},
                new NameValuePair(){Name = "Current Date (DD/MM/YYYY)",    Value = "Date.CurrentDate.dd/MM/yyyy",},
                new NameValuePair(){Name = "Current Date (DD/MM/YY)",      Value = "Date.CurrentDate.dd/MM/yy",},
                new NameValuePair(){Name = "Current Date (MM-DD-YYYY)",    Value = "Date.CurrentDate.MM-dd-yyyy",},
                new NameValuePair(){Name = "Current Date (MM-DD-YY)",      Value = "Date.CurrentDate.MM-dd-yy",},
                new NameValuePair(){Name = "Current Date (MM/DD/YYYY)",    Value = "Date.CurrentDate.MM/dd/yyyy",},
                new NameValuePair(){Name = "Current Date (MM/DD/YY)",      Value = "Date.CurrentDate.MM/dd/yy",},
                                                                                                                  
                new NameValuePair(){Name = "Current Date (DD MMM YYYY)",   Value = "Date.CurrentDate.dd_MMM_yyyy",},
                new NameValuePair(){Name = "Current Date (DD MMM YY)",     Value = "Date.CurrentDate.dd_MMM_yy",},
                new NameValuePair(){Name = "Current Date (DD MMMM YYYY)",  Value = "Date.CurrentDate.dd_MMMM_yyyy",},
                new NameValuePair(){Name = "Current Date (DD MMMM YY)",    Value = "Date.CurrentDate.dd_MMMM_yy",},
            };
        }
    }
}
