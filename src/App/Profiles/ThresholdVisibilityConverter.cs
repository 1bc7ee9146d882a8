/*
 * A WPF binding converter that shows an element only when the bound number reaches the threshold
 * given as the converter parameter.
 */
using System;

namespace App.Profiles {
    [System.Windows.Data.ValueConversion(typeof(int), typeof(System.Windows.Visibility))]
    public sealed class ThresholdVisibilityConverter : System.Windows.Data.IValueConverter {
        public ThresholdVisibilityConverter() {
        }

        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture) {
            var val = System.Convert.ToUInt16(value);
            // Both values are read as 0 to 65535; a null parameter gives threshold 0, so the
            // element shows.
            var threshold = System.Convert.ToUInt16(parameter);
            // Equal values count as reached: value 3 with threshold 3 is Visible, value 2 is
            // Collapsed.
            if (threshold > val) return System.Windows.Visibility.Collapsed;
            return System.Windows.Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                 System.Globalization.CultureInfo culture) {
            return null;
        }

    }
}
