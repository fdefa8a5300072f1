using System.Globalization;

namespace SP.Common.Extensions
{
    public static class DecimalExtensions
    {
        /// <summary>
        /// Display text for amounts and prices: grouped thousands, at most two decimals, invariant
        /// culture (1234567.5 gives "1,234,567.5"), so equal values always give equal text.
        /// </summary>
        public static string ConvertToString(this decimal value)
        {
            return value.ToString("#,0.##", CultureInfo.InvariantCulture);
        }
    }
}
