/*
 * Picks one of three configured objects by comparing a bound number with Border: greater gives
 * IfMore, smaller gives IfLess, otherwise IfEqual.
 */
using System;
using Windows.UI.Xaml.Data;

namespace Common.UI.Converters
{
    public class NumberToObjectConverter : IValueConverter
    {
        public int Border { get; set; }
        public object IfMore { get; set; }
        public object IfLess { get; set; }
        public object IfEqual { get; set; }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Any numeric value is compared as a double, so with Border 0, 2.5 gives IfMore; NaN
            // fails both tests and gives IfEqual.
            var number = System.Convert.ToDouble(value);

            if (number > Border)
            {
                return IfMore;
            }

            if (number < Border)
            {
                return IfLess;
            }

            return IfEqual;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
