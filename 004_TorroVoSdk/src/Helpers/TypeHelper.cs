/*
 * Offers type utilities: resolving a Type from its name, classifying a runtime value into the
 * SDK's DataType, and comparing two loosely typed values. IsEqualTo calls GetType(object) on the
 * first value to choose a comparison, then casts the second value to match. Any cast or conversion
 * failure is logged and reported as not equal.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using System;

namespace TorroVo.Sdk.Helpers
{
    public static class TypeHelper
    {
        /// <summary>
        /// Asks Type.GetType to throw when the name cannot be resolved, then turns every failure,
        /// including a null or malformed name, into a null return. Callers must check for null.
        /// </summary>
        public static Type Get(string typeName)
        {
            try
            {
                Type type = Type.GetType(typeName, true);
                return type;
            }
            catch
            {
                return null;
            }
        }
        public static DataType GetType(object value)
        {
            if (value == null) return DataType.Unknown;

            // Classifies by the runtime type's full name. A boxed nullable such as int? holding 5
            // arrives as System.Int32, while float, short and byte fall through to Unknown.
            switch (value.GetType().ToString())
            {
                case "System.Guid":
                    return DataType.UniqueIdentifier;
                case "System.DateTime":
                    return DataType.DateTime;
                case "System.String":
                    return DataType.Text;
                case "System.Boolean":
                    return DataType.Boolean;
                case "System.Int32":
                    return DataType.Integer;
                case "System.Double":
                // Double and decimal share one category, and IsEqualTo converts both sides to
                // decimal for them.
                case "System.Decimal":
                    return DataType.Decimal;
                case "System.TimeSpan":
                    return DataType.Time;
                case "System.Int64":
                    return DataType.Long;
            }

            return DataType.Unknown;
        }

        public static bool IsEqualTo(object value1, object value2)
        {
            try
            {
                // A null on one side equals the other side only when that side is text judged
                // empty by IsEmpty. For example, null and "" compare equal, but null and 0 do not.
                if (value1 == null && value2 != null)
                {
                    if (GetType(value2) == DataType.Text && ((string)value2).IsEmpty() == true)
                        return true;
                    else
                        return false;
                }
                else if (value1 != null && value2 == null)
                {
                    if (GetType(value1) == DataType.Text && ((string)value1).IsEmpty() == true)
                        return true;
                    else
                        return false;
                }
                else if (value1 == null)
                {
                    // Both sides are null here, and that counts as equal.
                    return true;
                }
                else
                {
                    switch (GetType(value1))
                    {
                        case DataType.Text:
                            // Text against a Guid compares case-insensitively with the Guid's
                            // string form, so an uppercase Guid string still matches. Against any
                            // other non-string type, the (string) cast throws and the catch
                            // returns false.
                            if (GetType(value2) == DataType.UniqueIdentifier)
                                return ((string)value1).Equals(value2.ToString(), StringComparison.OrdinalIgnoreCase);
                            else
                                return ((string)value1).Equals((string)value2);
                        case DataType.Date:
                            return ((DateTime)value1).Equals((DateTime)value2);
                        case DataType.DateTime:
                            DateTime d1 = (DateTime)value1;
                            DateTime d2 = (DateTime)value2;
                            // Only year through second are compared, so milliseconds and Kind are
                            // ignored. For example, 10:15:30.100 and 10:15:30.900 on the same day
                            // are equal.
                            return (d1.Second == d2.Second && d1.Minute == d2.Minute && d1.Day == d2.Day && d1.Hour == d2.Hour && d1.Month == d2.Month && d1.Year == d2.Year);
                        case DataType.Integer:
                            // Unboxing needs value2 to be exactly an int. An int 5 against a long
                            // 5 throws, which yields false.
                            return ((int)value1).Equals((int)value2);
                        case DataType.Decimal:
                        case DataType.Money:
                            // Convert.ToDecimal lets mixed numeric types compare by value. For
                            // example, 1.5 as a double equals 1.5m as a decimal.
                            return Convert.ToDecimal(value1).Equals(Convert.ToDecimal(value2));
                        case DataType.Boolean:
                            return ((bool)value1).Equals((bool)value2);
                        case DataType.UniqueIdentifier:
                            // A Guid against text parses the string with ToGuid. If that yields no
                            // value, GetValueOrDefault supplies the default Guid for the
                            // comparison.
                            if (GetType(value2) == DataType.Text)
                                return ((Guid)value1).Equals(((string)value2).ToGuid().GetValueOrDefault());
                            else
                                return ((Guid)value1).Equals((Guid)value2);
                        case DataType.Time:
                            return ((TimeSpan)value1).Equals((TimeSpan)value2);
                        case DataType.Long:
                            return ((long)value1).Equals((long)value2);
                    }
                    // Values that GetType classifies as Unknown are reported unequal, even when
                    // they are the same object.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Cast failures from mismatched types are logged before being reported as not
                // equal, so a false here may hide a type mismatch rather than a real difference in
                // value.
                Logger.TraceError(ex);
                return false;
            }
        }
    }
}
