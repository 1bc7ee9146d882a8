/*
 * Two WPF value converters: one scales a ratio to a percentage and back, the other maps a boolean,
 * optionally inverted by the parameter "invert", to Visible or Collapsed.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace App.Profiles
{
    /// <summary>
    /// Represents a binding converter that scales a ratio to a percentage
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    public sealed class PercentageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed double; any other type throws during unboxing.
            double val = (double)value;
            return (double)(val * 100);
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                double val = (double)value;
                // Divides by 100 and rounds to two places, e.g. 37.456 gives 0.37; any failure
                // returns null instead of throwing.
                double output = Math.Round(val / 100, 2);
                return output;
            }
            catch
            {
                return null;
            }
        }
    }


    [ValueConversion(typeof(bool), typeof(Visibility))]
    public sealed class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // True gives Visible and false Collapsed, swapped when the parameter is the string
            // "invert"; a non-string parameter throws on the cast.
            var invert = (bool)value;
            var param = (string)parameter;

            if (param == "invert")
            {
                invert = !invert;
            }
            if (invert)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported and always returns null.
            return null;
        }
    }
}
