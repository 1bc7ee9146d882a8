    using System;
    using System.Windows;
    using System.Windows.Data;

namespace App.Profiles
{
    [ValueConversion(typeof(double), typeof(Visibility))]
    public sealed class ValueExistsVisibilityConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // Strings are parsed with the current culture, and text that is not a number throws
            // FormatException.
            double _value = System.Convert.ToDouble(value);
            if (_value > 0)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
