/*
 * One-way converter: true yields IfTrue, while false or null yields IfFalse. A non-bool value
 * throws InvalidCastException when unboxed, and ConvertBack always throws.
 */
using Windows.UI.Xaml.Data; 

namespace Common.UI.Converters
{
    public class BoolToObjectConverter : IValueConverter
    {
        public object IfTrue { get; set; }
        public object IfFalse { get; set; }

        public BoolToObjectConverter()
        {
        }

        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return IfFalse;
            }

            var res = (bool)value;

            if (!res)
            {
                return IfFalse;
            }

            return IfTrue;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
