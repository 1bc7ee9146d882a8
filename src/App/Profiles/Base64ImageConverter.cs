    /*
     * Value converter for image bindings that decodes a base64 string into a BitmapImage read from
     * a memory stream. Null, empty or non-string values, and input that fails to decode or load,
     * give null; ConvertBack throws NotSupportedException.
     */
    using System;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

namespace App.Profiles
{
    [ValueConversion(typeof(string), typeof(BitmapImage))]
    public sealed class Base64ImageConverter : IValueConverter
    {
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var base64 = value as string;
            if (base64 != null && base64.Length > 0)
            {
                // Every exception is swallowed here and ends in the null return below.
                try
                {
                    var image = new BitmapImage();

                    image.BeginInit();
                    image.StreamSource = new System.IO.MemoryStream(System.Convert.FromBase64String(base64));
                    image.EndInit();

                    return image;
                }
                catch
                {
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
