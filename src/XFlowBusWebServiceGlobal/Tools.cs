/*
 * Provides static helpers shared by the service code. Encoding converts between plain text and
 * Base64 using UTF-8. AlphaNumericStringComparer sorts integer-like strings numerically ahead of
 * other strings. EnumAbbreviationAttribute maps enum fields to and from short codes through
 * reflection. Text splits strings into lines and prefixes each line. ServiceValue maps data type
 * names to a small set of raw types, parses text into them with en-US rules and formats the result
 * for a given culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace XFlowBusWebServiceGlobal.Tools
{
    /// <summary>
    /// This class shares its name with System.Text.Encoding, so inside this namespace the framework
    /// type has to be written out in full.
    /// </summary>
    public class Encoding
    {
        /// <summary>
        /// Encodes the text as UTF-8 and then as Base64; for example, "hi" becomes "aGk=". Null or
        /// empty input is returned unchanged.
        /// </summary>
        public static string ToBase64String(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return plainText;
            }
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            return Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Reverses ToBase64String. Null or empty input is returned unchanged, and input that is
        /// not valid Base64 makes Convert.FromBase64String throw a FormatException.
        /// </summary>
        public static string GetPlainTextFromBase64String(string base64EncodedData)
        {
            if (string.IsNullOrEmpty(base64EncodedData))
            {
                return base64EncodedData;
            }
            byte[] base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
         
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }

    /// <summary>
    /// Orders strings that parse as int numerically, places them before all other strings, and
    /// compares the rest case-insensitively. For example, "10", "a", "9", "B" sort to "9", "10",
    /// "a", "B".
    /// </summary>
    public class AlphaNumericStringComparer : System.Collections.Generic.IComparer<string>
    {
        public int Compare(string s1, string s2)
        {
            // int.TryParse fails for null, empty, decimal points and values outside the int range,
            // so such strings count as non-numeric.
            bool isNumeric1 = int.TryParse(s1, out int n1);
            bool isNumeric2 = int.TryParse(s2, out int n2);

            if (isNumeric1 && isNumeric2)
            {
                if (n1 > n2)
                    return 1;

                if (n1 < n2)
                    return -1;

                if (n1 == n2)
                    return 0;
            }

            // Exactly one side is numeric here, and the numeric side always sorts first.
            if (isNumeric1 && !isNumeric2)
                return -1;

            else if (!isNumeric1 && isNumeric2)
                return 1;

            else
                return string.Compare(s1, s2, true);
        }
    }


    /// <summary>
    /// Marks an enum field with a short code so that values can be stored or sent by the code and
    /// mapped back to the field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumAbbreviationAttribute : Attribute
    {
        private string _abbreviation;

        public EnumAbbreviationAttribute(string abbreviation)
        {
            this._abbreviation = abbreviation;
        }

        public string Abbreviation
        {
            get { return this._abbreviation; }
            set { this._abbreviation = value; }
        }

        /// <summary>
        /// The single-argument form forwards an explicit null default, so an enum field without an
        /// abbreviation yields null.
        /// </summary>
        public static string GetFieldAbbreviation(Enum value)
        {
            return EnumAbbreviationAttribute.GetFieldAbbreviation(value, null);
        }

        /// <summary>
        /// Finds the field whose name matches value.ToString() and returns its abbreviation, or
        /// defaultAbbreviation when the field has none.
        /// </summary>
        public static string GetFieldAbbreviation(Enum value,
                                                  string defaultAbbreviation = null)
        {
            EnumAbbreviationAttribute attribute;
            Type type = value.GetType();
            // An undefined numeric value or a combination of flags does not format as a single
            // field name, so no member is found and the default is returned.
            MemberInfo[] members = type.GetMember(value.ToString());
            if (members != null && members.Length != 0)
            {
                attribute = (EnumAbbreviationAttribute)members[0].GetCustomAttribute(typeof(EnumAbbreviationAttribute));
                if (attribute != null)
                {
                    return attribute.Abbreviation;
                }
            }
            return defaultAbbreviation;
        }

        /// <summary>
        /// Scans the public members of enumType in reflection order and returns the name of the
        /// first field whose abbreviation equals the argument exactly, including case; it returns
        /// null if none matches.
        /// </summary>
        public static string GetFieldName(Type enumType,
                                          string abbreviation)
        {
            EnumAbbreviationAttribute attribute;
            MemberInfo[] members = enumType.GetMembers();
            foreach (MemberInfo member in members)
            {
                attribute = (EnumAbbreviationAttribute)member.GetCustomAttribute(typeof(EnumAbbreviationAttribute));
                if (attribute != null)
                {
                    if (attribute.Abbreviation == abbreviation)
                    {
                        return member.Name;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Like GetFieldName, but parses the matched field name into a TEnum value. It returns
        /// defaultValue when no abbreviation matches, with an exact, case-sensitive comparison.
        /// </summary>
        public static TEnum GetFieldValue<TEnum>(string abbreviation,
                                                 TEnum defaultValue)
        {
            EnumAbbreviationAttribute attribute;
            Type type = typeof(TEnum);
            MemberInfo[] members = type.GetMembers();
            foreach (MemberInfo member in members)
            {
                attribute = (EnumAbbreviationAttribute)member.GetCustomAttribute(typeof(EnumAbbreviationAttribute));
                if (attribute != null)
                {
                    if (attribute.Abbreviation == abbreviation)
                    {
                        // Only a field that Enum.IsDefined recognizes by name is parsed; otherwise
                        // the caller's default is used.
                        if (Enum.IsDefined(typeof(TEnum), member.Name))
                        {
                            return (TEnum)Enum.Parse(type, member.Name);
                        }
                        else
                        {
                            return defaultValue;
                        }
                    }
                }
            }
            return defaultValue;
        }
    }
    

    public class Text
    {
        /// <summary>
        /// Splits on "\n" and drops a "\r" that comes right before it. For example, "a\r\n\nb\n"
        /// gives ["a", "", "b"]. A final line break adds no empty entry, and null or "" gives an
        /// empty array, never null.
        /// </summary>
        public static string[] GetLines(string s)
        {
            string[] result = null;
            // Resizing a null array to length 0 creates the empty array, so callers can always
            // read Length.
            Array.Resize(ref result, 0);

            if (s != null)
            {
                int i;
                int prevPos = -1;
                int start = 0;

                i = s.IndexOf("\n", start);

                while (i > -1)
                {
                    prevPos++;
                    Array.Resize(ref result, prevPos + 1);
                    // The i > 0 test keeps s[i - 1] in range when the string starts with "\n".
                    if (i > 0 && s[i - 1] == '\r')
                    {
                        result[prevPos] = s.Substring(start, i - start - 1);
                    }
                    else
                    {
                        result[prevPos] = s.Substring(start, i - start);
                    }
                    start = i + 1;
                    i = s.IndexOf("\n", start);
                }
                // Text after the last "\n" becomes one more line only when it is non-empty.
                if (s.Length - start > 0)
                {
                    prevPos++;
                    Array.Resize(ref result, prevPos + 1);
                    result[prevPos] = s.Substring(start);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes prefix + line + newLine for each line of s. For example, ("01 ", "x\ny") gives
        /// "01 x\r\n01 y\r\n". When s has no lines, because it is null or empty, the result is null
        /// and not "".
        /// </summary>
        public static string AddTextLinePrefix(string prefix,
                                               string s,
                                               string newLine = "\r\n")
        {
            string result = null;

            string[] lines = Text.GetLines(s);
            for (int i = 0; i < lines.Length; i++)
            {
                result += prefix + lines[i] + newLine;
            }
            return result;
        }
    }

    public class ServiceValue
    {
        /// <summary>
        /// Maps a case-sensitive set of type names and aliases to one of the raw names Guid,
        /// String, Int64, Double, Decimal, DateTime, Boolean or Byte[]. Any other name, including
        /// lowercase ones such as "int32", gives null.
        /// </summary>
        public static string GetRawDataTypeName(string dataTypeName)
        {
            string result = null;

            switch (dataTypeName)
            {
                case "Guid":
                case "UUID":
                    result = "Guid";
                    break;
                case "String":
                case "Text":
                    result = "String";
                    break;
                // Every integer width, signed or unsigned, collapses to Int64.
                case "Byte":
                case "SByte":
                case "Int16":
                case "Int32":
                case "Int64":
                case "UInt16":
                case "UInt32":
                case "UInt64":
                case "Integer":
                case "Number":
                    result = "Int64";
                    break;
                case "Double":
                case "Float":
                    result = "Double";
                    break;
                case "Decimal":
                case "Currency":
                    result = "Decimal";
                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    result = "DateTime";
                    break;
                case "Boolean":
                case "Bool":
                    result = "Boolean";
                    break;
                case "Byte[]":
                case "Binary":
                    result = "Byte[]";
                    break;
                default:
                    break;
            }
            return result;
        }


        /// <summary>
        /// Parses text into a boxed value chosen by dataTypeName, which is matched
        /// case-insensitively. Parse failures, binary types and unknown names all yield null. The
        /// names accepted here differ from GetRawDataTypeName's: for example, "int" and "long" are
        /// accepted here, while "Date", "Number" and "Text" give null.
        /// </summary>
        public static object GetRawValue(string text,
                                         string dataTypeName)
        {
            // Numbers and dates are always parsed with en-US rules, whatever culture is used for
            // display later, so "1,234.5" parses as 1234.5.
            CultureInfo culture = new CultureInfo("en-US");
            string type = null;
            object result = null;

            type = ServiceValue.GetRawDataTypeName(dataTypeName);
            // Lowercasing makes the raw names returned by GetRawDataTypeName, such as "Int64" or
            // "DateTime", match the cases below.
            dataTypeName = !string.IsNullOrEmpty(dataTypeName) ? dataTypeName.ToLower() : string.Empty;
            switch (dataTypeName)
            {
                case "guid":
                    type = "Guid";
                    // An invalid Guid string throws from the constructor, and the empty catch
                    // turns that into a null result.
                    try
                    {
                        Guid val = new Guid(text);
                        result = val;
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case "string":
                case "char":
                    type = "String";
                    result = text;
                    break;
                case "long":
                case "integer":
                case "int64":
                case "int32":
                case "int16":
                case "int":
                case "uint64":
                case "uint32":
                case "uint16":
                case "uint":
                case "byte":
                case "sbyte":
                    type = "Int64";
                    // NumberStyles.Any also accepts currency symbols, thousands separators and
                    // parentheses. A value outside the long range fails to parse and gives null.
                    if (long.TryParse(text, NumberStyles.Any, culture, out long longValue))
                    {
                        result = longValue;
                    }
                    break;
                case "float":
                case "double":
                    type = "Double";
                    if (double.TryParse(text, NumberStyles.Any, culture, out double doubleValue))
                    {
                        result = doubleValue;
                    }
                    break;
                case "currency":
                case "decimal":
                    type = "Decimal";
                    if (decimal.TryParse(text, NumberStyles.Any, culture, out decimal decimalValue))
                    {
                        result = decimalValue;
                    }
                    break;
                case "datetime":
                    type = "DateTime";
                    if (DateTime.TryParse(text, culture, DateTimeStyles.None, out DateTime dateTimeValue))
                    {
                        result = dateTimeValue;
                    }
                    break;
                case "boolean":
                case "bool":
                    type = "Boolean";
                    if (Boolean.TryParse(text, out bool boolValue))
                    {
                        result = boolValue;
                    }
                    break;
                // Binary data is never parsed from text, so these names always give null.
                case "binary":
                case "byte[]":
                    type = "Byte[]";
                    break;
                default:
                    break;
            }
            return result;
        }


        /// <summary>
        /// Normalizes dataTypeName, parses text with en-US rules, and reformats the value with
        /// format in the given culture. For example, "1234.5" as "Decimal" with "de-DE" and "N2"
        /// gives "1.234,50". If anything fails, the original text is returned.
        /// </summary>
        public static string GetFormattedValue(string text,
                                               string dataTypeName,
                                               string culture,
                                               string format)
        {
            string result = text;
            String type;
            object value = null;

            // The empty catch covers an unknown culture name, a null culture and an invalid format
            // string; each of these leaves result as the original text.
            try
            {
                value = text;
                CultureInfo cul = new CultureInfo(culture);
                type = ServiceValue.GetRawDataTypeName(dataTypeName);
                // Passing the normalized raw name means GetRawValue receives only names it
                // recognizes once lowercased.
                value = ServiceValue.GetRawValue(text, type);

                if (value != null)
                {
                    switch (type)
                    {
                        case "Guid":
                            result = ((Guid)value).ToString(format, cul);
                            break;
                        case "Int64":
                            result = ((long)value).ToString(format, cul);
                            break;
                        case "Double":
                            result = ((double)value).ToString(format, cul);
                            break;
                        case "Decimal":
                            result = ((decimal)value).ToString(format, cul);
                            break;
                        case "DateTime":
                            result = ((DateTime)value).ToString(format, cul);
                            break;
                        // String, Boolean and Byte[] values have no formatting case, so their text
                        // passes through unchanged.
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
