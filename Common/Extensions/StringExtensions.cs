/*
 * Parses text to double with the current culture, returning the given default for null, blank or
 * unparsable input.
 */
namespace Common.Extensions
{
    public static class StringExtensions
    {
        public static double ToDouble(this string str, double def)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return def;
            }
            double res;
            if (!double.TryParse(str, out res))
            {
                return def;
            }
            return res;
        }
    }
}
