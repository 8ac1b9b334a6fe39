using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Normevex.Client
{
    /// <summary>
    /// Maps the name of a picture that ships beside the program (in its folder) to that picture,
    /// as the splash screens read theirs; no name gives no picture.
    /// </summary>
    public class ProgramImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = value as string;
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return new BitmapImage(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name)));
        }

        /// <summary>
        /// Pictures are display only, so nothing is written back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
