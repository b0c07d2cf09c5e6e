/*
 * Turns source-system flags and numeric codes into text values: three static helpers give "Ja" or
 * "Nei" from a string, an int or a bool, and a fourth maps seven numeric employment codes to
 * two-letter codes. The helpers share no state and can be called in any order. The two int-based
 * ones throw ArgumentOutOfRangeException for any value they do not list.
 */
using System;

namespace Syvitia.No.AltinnTransfer.Dal.DbToDtoAdapters
{
    internal class AltinnTypeConverter
    {
        /// <summary>
        /// Only the exact string "-1" gives "Ja"; every other value, including "1", empty or null,
        /// gives "Nei".
        /// </summary>
        internal static string ConvertSyvitiaBoolStringToAltinnBoolString(string syvitiaBoolStr)
        {
            if (syvitiaBoolStr == "-1")
            {
                return "Ja";
            }

            return "Nei";
        }

        /// <summary>
        /// Here 1 means true and 2 means false, so 0 is not treated as false; it throws like any
        /// other unlisted value.
        /// </summary>
        internal static string ConvertNumericValueToAltinnBoolString(int numericBool)
        {
            const int numericBoolFalse = 2;
            const int numericBoolTrue = 1;

            switch (numericBool)
            {
                case numericBoolTrue:
                    return "Ja";
                case numericBoolFalse:
                    return "Nei";
                default:
                    throw new ArgumentOutOfRangeException("numericBool", "ConvertNumericValueToNorwegianBoolString can only take value " + numericBoolTrue + " or " + numericBoolFalse + ".");
            }
        }

        internal static string ConvertBoolValueToAltinnBoolString(bool boolValue)
        {
            if (boolValue)
            {
                return "Ja";
            }

            return "Nei";
        }

        /// <summary>
        /// Codes 0 to 6 map in order to AA, BB, CC, DD, EE, GG and JJ, so FF, HH and II are never
        /// produced; for example, 5 gives GG and 6 gives JJ.
        /// </summary>
        internal static string ConvertToEmploymentTypeFromNumeric(int numericType)
        {
            const int frilanserTypeNumeric = 0;
            const int styremedlemTypeNumeric = 1;
            const int ikkeArbeidstakerTypeNumeric = 2;
            const int predkoTypeNumeric = 3;
            const int veileder1T6ArbeidstakerTypeNumeric = 4;
            const int ordinaerTypeNumeric = 5;
            const int arbeidLestedTypeNumeric = 6;

            switch (numericType)
            {
                case frilanserTypeNumeric:
                    return "AA";
                case styremedlemTypeNumeric:
                    return "BB";
                case ikkeArbeidstakerTypeNumeric:
                    return "CC";
                case predkoTypeNumeric:
                    return "DD";
                case veileder1T6ArbeidstakerTypeNumeric:
                    return "EE";
                case ordinaerTypeNumeric:
                    return "GG";
                case arbeidLestedTypeNumeric:
                    return "JJ";
                default:
                    throw new ArgumentOutOfRangeException("Numeric type: " + numericType + " is out of range. Only AA, BB, CC, DD, EE, GG and JJ can be converted to.");
            }
        }
    }
}
