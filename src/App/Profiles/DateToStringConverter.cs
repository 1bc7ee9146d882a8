    /*
     * Shows a DateTime as text of its date part only, in a format from StringResources, and parses
     * text back into a DateTime.
     */
    using System;
    using System.Windows.Data;

namespace App.Profiles
{
    [ValueConversion(typeof(DateTime), typeof(string))]
    public sealed class DateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is an unboxing cast: null throws NullReferenceException and any non-DateTime
            // value throws InvalidCastException.
            DateTime date = (DateTime)value;
            return date.Date.ToString(StringResources.DecodeString(-2144499049));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string text = (string)value;
            DateTime date = default(DateTime);
            try
            {
                date = DateTime.Parse(text);
            }
            catch
            {
                // Unparsable or null text becomes the current time minus 25 years instead of a
                // binding error.
                date = DateTime.Now.AddYears(-25);
            }
            return date;
        }
    }
}
