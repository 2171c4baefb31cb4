using System;
using System.Globalization;
using System.Linq;

namespace CALVEZA.Common.Globalization
{
    /// <summary>
    /// An a collection of helpful methods for the <see cref="CultureInfo" /> class.
    /// </summary>
    public static class GlobalizationUtility
    {
        private static readonly string[] _cultureNames;

        /// <summary>
        /// Determines if the specified <paramref name="name" /> is a valid culture name.
        /// </summary>
        /// <param name="name">The culture name to check the validity of</param>
        /// <returns><c>true</c> if the <paramref name="name" /> is a valid culture name; otherwise, <c>false</c>.</returns>
        public static bool IsValidCultureName(string name)
        {
            // Null and empty names are rejected before the scan. Matching ignores case, so "EN-us"
            // matches "en-US".
            return !string.IsNullOrEmpty(name) && _cultureNames.Any(cultureName => string.Equals(cultureName, name, StringComparison.InvariantCultureIgnoreCase));
        }

        static GlobalizationUtility()
        {
            // Snapshot taken once, on first use of the class; later calls never see cultures added
            // afterwards.
            _cultureNames = CultureInfo.GetCultures(CultureTypes.AllCultures)
                .Select(ci => ci.Name)
                .ToArray();
        }
    }
}
