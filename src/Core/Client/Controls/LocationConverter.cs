using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Normevex.Core.Client.Controls
{
    /// <summary>
    /// Joins a record's X and Y into the location of its node on a record diagram, and splits a
    /// node's new location back into X and Y when the user moves it.
    /// </summary>
    public class LocationConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2 || !(values[0] is double) || !(values[1] is double))
            {
                return new Point();
            }
            return new Point((double)values[0], (double)values[1]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            var location = (Point)value;
            return new object[] { location.X, location.Y };
        }
    }
}
