    /*
     * Visibility converter that shows an element only when the bound string equals
     * ConverterParameter by ordinal comparison; two nulls match, and ConvertBack returns null.
     */
    using System;
    using System.Windows.Data;
    using System.Windows;

namespace App.Profiles
{
    [ValueConversion(typeof(String), typeof(Visibility))]
    public sealed class StringMatchVisibilityConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // These are direct casts, so a value or parameter that is not a string throws
            // InvalidCastException.
            string _value = (string)value;
            string param = (string)parameter;

            if (_value == param)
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
