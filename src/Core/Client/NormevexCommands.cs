using System.Windows.Input;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The application's routed commands, which windows raise and view models handle through
    /// UI.AddApplicationCommandBinding. Only window code touches them, so that view models still
    /// load where WPF does not.
    /// </summary>
    public static class NormevexCommands
    {
        /// <summary>
        /// The item the user works with changed; the parameter is the item.
        /// </summary>
        public static readonly RoutedUICommand ActiveItemChanged = Make("ActiveItemChanged");

        /// <summary>
        /// A channel's type changed, so the channel screens refresh what depends on it.
        /// </summary>
        public static readonly RoutedUICommand ChannelTypeChanged = Make("ChannelTypeChanged");

        /// <summary>
        /// The details screen was closed.
        /// </summary>
        public static readonly RoutedUICommand DetailsClosed = Make("DetailsClosed");

        /// <summary>
        /// The details screen shows less.
        /// </summary>
        public static readonly RoutedUICommand DetailsViewChangedLess = Make("DetailsViewChangedLess");

        /// <summary>
        /// The details screen shows more.
        /// </summary>
        public static readonly RoutedUICommand DetailsViewChangedMore = Make("DetailsViewChangedMore");

        /// <summary>
        /// Apply a hardware support (license) file.
        /// </summary>
        public static readonly RoutedUICommand License = Make("License");

        /// <summary>
        /// The measurement the user works with changed; the parameter is the measurement.
        /// </summary>
        public static readonly RoutedUICommand MeasurementItemChanged = Make("MeasurementItemChanged");

        /// <summary>
        /// A measurement was opened in the details screen; the parameter is the measurement.
        /// </summary>
        public static readonly RoutedUICommand MeasurementItemOpened = Make("MeasurementItemOpened");

        /// <summary>
        /// Reset the held (peak) values.
        /// </summary>
        public static readonly RoutedUICommand ResetHeldValues = Make("ResetHeldValues");

        private static RoutedUICommand Make(string name)
        {
            return new RoutedUICommand(name, name, typeof(NormevexCommands));
        }
    }
}
