/*
 * String helpers: a digits-only check and an integer parse defaulting to 0.
 */
using System;

namespace InkZoneConsole.Classes
{
    static class ExtendedMethods
    {
        /// <summary>
        /// An empty string has nothing to reject, so it returns true.
        /// </summary>
        public static bool IsNumber(this string _string)
        {
            foreach (char c in _string)
                if (!Char.IsDigit(c)) return false;

            return true;
        }

        public static int ToInt(this string value)
        {
            int v = 0; //  returns 0 if cannot convert
            Int32.TryParse(value, out v);
            return v;
        }
    }
}
