/*
 * Returns Default for null, empty or whitespace strings and passes other strings through
 * unchanged. A non-null value that is not a string throws InvalidCastException.
 */
using Common.Extensions;
using Windows.UI.Xaml.Data;

namespace Common.UI.Converters
{
    public class StringToObjectConverter : IValueConverter
    {
        public string Default { get; set; }

        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            if (value == null || string.IsNullOrWhiteSpace((string)value))
            {
                return Default;
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
