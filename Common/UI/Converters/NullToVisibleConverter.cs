using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Common.UI.Converters
{
    /// <summary>
    /// Inverse visibility check: only null shows the element, so an empty string, being non-null,
    /// collapses it.
    /// </summary>
    public class NullToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
