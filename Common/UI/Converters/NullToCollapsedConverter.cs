/*
 * Visible for any non-null value, except that a string must also be non-empty; a whitespace-only
 * string still counts as visible.
 */
using System;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml;

namespace Common.UI.Converters
{
    public class NullToCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var hasValue = value != null;

            if (value is string)
            {
                hasValue = !string.IsNullOrEmpty(value as string);
            }

            return hasValue ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
