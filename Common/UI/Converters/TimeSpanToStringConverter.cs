/*
 * Shows a TimeSpan as whole total minutes, a colon and two-digit seconds; null gives null.
 */
using System;
using Windows.UI.Xaml.Data;

namespace Common.UI.Converters
{
    public class TimeSpanToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }

            var time = (TimeSpan)value;

            // Hours fold into minutes and fractional seconds are dropped: 1:15:05 gives "75:05"
            // and 7.9 seconds gives "0:07".
            return string.Format("{0}:{1:00}", (int)time.TotalMinutes, time.Seconds);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
