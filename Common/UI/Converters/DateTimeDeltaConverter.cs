/*
 * Turns a DateTime into relative text by its age against DateTimeHelper.Now, rounding up. Ninety
 * minutes gives "2 hours ago". Forty days is 5.7 weeks, giving "6 weeks ago", while 45 days (6.4
 * weeks) gives "long ago". Null returns null. A future date yields a negative difference and so "a
 * moment ago". ConvertBack throws.
 */
using System;
using Windows.UI.Xaml.Data;
using Common.Utils;

namespace Common.UI.Converters
{
    public class DateTimeDeltaConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }

            var dt = (DateTime)value;
            var now = DateTimeHelper.Now;

            var df = now - dt;

            // The checks run from the shortest range to the longest, so each branch only sees ages
            // above the previous bound.
            if (df.TotalMinutes < 1)
            {
                return "a moment ago";
            }

            if (df.TotalHours < 1)
            {
                return string.Format ("{0} minutes ago", Math.Ceiling(df.TotalMinutes));
            }

            if (df.TotalDays < 1)
            {
                return string.Format("{0} hours ago", Math.Ceiling (df.TotalHours));
            }

            if (df.TotalDays < 7)
            {
                return string.Format("{0} days ago", Math.Ceiling(df.TotalDays));
            }
            else
            {
                var weeks = df.TotalDays / 7;

                if (weeks < 6)
                {
                    return string.Format("{0} weeks ago", Math.Ceiling(weeks));
                }

                return "long ago";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
