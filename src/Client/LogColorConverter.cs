/*
 * Maps a log level name to the brush a WPF binding uses to colour that log line, in one direction
 * only. Convert parses the bound string as a LogAt value and picks a brush per level. A value that
 * is not a string, does not parse, or hits an unlisted level comes out black, and any exception is
 * logged and also yields black.
 */
using System;

namespace Normevex.Client
{
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;
    using Core;
    using Core.Client;
    using Core.Extensions;
    using Core.Services;
    using Core.Validation;

    public class LogColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Black is the default, returned whenever no case below replaces it.
            object convertValue = new SolidColorBrush(Colors.Black);
            try
            {
                if (value is string)
                {
                    var level = LogAt.Debug;
                    // Enum.TryParse is case-sensitive here, so "Warning" turns orange but
                    // "warning" fails and stays black.
                    if (Enum.TryParse((string) value, out level))
                    {
                        switch (level)
                        {
                            case LogAt.Debug:
                                convertValue = new SolidColorBrush(Colors.Black);
                                break;
                            case LogAt.Info:
                                convertValue = new SolidColorBrush(Colors.Green);
                                break;
                            case LogAt.Warning:
                                convertValue = new SolidColorBrush(Colors.Orange);
                                break;
                            case LogAt.Error:
                                convertValue = new SolidColorBrush(Colors.DarkRed);
                                break;
                            default:
                                convertValue = new SolidColorBrush(Colors.Black);
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A null parameter is replaced by a marker text so the ToString call in the
                // message below has something to act on.
                parameter.IsNull().If(() => parameter = @"NULL PARAMETER");
                Log.AtError(
                    "LogColorConverter: ".AppendAfter(" Parameter: ".AppendAfter(parameter.ToString()))
                                         .AppendAfter(Environment.NewLine).AppendAfter(e.Message));
            }

            return convertValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding.DoNothing tells WPF to leave the source untouched, so edits in the view
            // never flow back.
            return Binding.DoNothing;
        }
    }
}
