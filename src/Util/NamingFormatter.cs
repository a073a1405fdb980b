/*
 * Supplies a custom formatter to String.Format so that file-name templates can mix a fixed
 * timestamp with plain text. The d specifier formats the stored DateTime using the argument as its
 * pattern, while f and ext pass the argument through unchanged. String.Format asks GetFormat for
 * an ICustomFormatter and then calls Format once for each placeholder.
 */
using System;

namespace SysaVan.Util
{
    public class NamingFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Fixed at construction, so every {n:d} placeholder in one format call renders the same
        /// moment.
        /// </summary>
        DateTime DateAndTime;

        #region Ctor

        public NamingFormatter(DateTime datetime)
        {
            DateAndTime = datetime;
        }
        #endregion

        #region Methods

        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }


        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null) throw new ArgumentNullException("arg");

            // Non-string arguments come back through ToString with the specifier ignored; for
            // strings, a missing or unknown specifier throws FormatException, so a template like
            // "{1}" without ":f" fails.
            if (arg.GetType() != typeof(string)) return arg.ToString();

            string text = "";

            switch (format)
            {
                case "d":
                    // The argument here is the pattern, not the value: with arg "yyyyMMdd" the
                    // stored DateTime is rendered as eight digits.
                    text = DateAndTime.ToString(arg.ToString());
                    break;
                case "f":
                    text = arg.ToString();
                    break;
                case "ext":
                    text = arg.ToString();
                    break;
                default: throw new FormatException();
            }

            return text;
        }
        #endregion
    }

}
