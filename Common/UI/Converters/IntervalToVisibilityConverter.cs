/*
 * Shows an element only while a TimeSpan is under DateTimeHelper.MAX_EXERCISE_INTERVAL_IN_MINUTES;
 * null collapses it, and any value other than a TimeSpan throws when unboxed.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Common.Utils;

namespace Common.UI.Converters
{
    public class IntervalToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (null == value)
            {
                return Visibility.Collapsed;
            }

            var val = (TimeSpan)value;

            return val.TotalMinutes < DateTimeHelper.MAX_EXERCISE_INTERVAL_IN_MINUTES ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
