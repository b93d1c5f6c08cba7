/*
 * Maps DialingModeType to the one-letter strings "T" for tone and "P" for pulse and back. It does
 * this both as a TypeConverter for component-model use and through static helpers.
 */
using System;
using System.Globalization;
using System.ComponentModel;

namespace MultiDRX.Settings
{
    public class DialingModeTypeToString : TypeConverter
    {
        public const string TONE = "T";
        public const string PULSE = "P";

        /// <summary>
        /// Reports support for a DialingModeType source, though ConvertFrom passes everything on to
        /// the base TypeConverter.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType.Equals(typeof(DialingModeType));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType.Equals(typeof(string));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (!destinationType.Equals(typeof(string)))
                throw new ArgumentException("Can only convert to string.", "destinationType");

            // A value that is not a DialingModeType, including null, throws before any mapping
            // happens.
            if (!(value is DialingModeType))
                throw new ArgumentException("Can only convert an instance of DialingModeType enum.", "value");

            return DialingModeToString((DialingModeType)value);
        }

        /// <summary>
        /// Only an exact, case-sensitive "T" or "P" passes; "t", " T", null and empty all give
        /// false.
        /// </summary>
        public static bool IsValidString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            if (value.Equals(TONE))
                return true;

            if (value.Equals(PULSE))
                return true;

            return false;
        }
        
        public static DialingModeType StringToDialingMode(string value)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentNullException("String to convert cannot be null or empty");

            if (!IsValidString(value))
                throw new ArgumentException(string.Format("The '{0}' string is not a valid dialing mode", value));

            // After validation the only possibilities are "P" and "T", so anything that is not "P"
            // is tone.
            if (value.Equals(PULSE))
                return DialingModeType.Pulse;

            return DialingModeType.Tone;
        }

        public static string DialingModeToString(DialingModeType value)
        {
            switch (value)
            {
                case DialingModeType.Pulse:
                    return PULSE;
                case DialingModeType.Tone:
                    return TONE;
                // Enum values other than Pulse and Tone, such as an undefined integer cast to the
                // enum, also become "T".
                default:
                    return TONE;    // Default value
            }
        }

    }   // End public class DialingModeTypeToString
}
