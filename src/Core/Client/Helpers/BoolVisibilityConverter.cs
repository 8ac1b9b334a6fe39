/*
 * Maps a bool to Visibility for bindings and maps it back again.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Normevex.Core.Client.Helpers
{
    /// <summary>
    /// Shows what is true and collapses what is false.
    /// </summary>
    public class BoolVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a bool, including null, collapses.
            return value is bool && (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both Hidden and Collapsed map back to false; only Visible gives true.
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }
    }
}
