using System.ComponentModel;
using System.Runtime.CompilerServices;
using Normevex.Core.Domain;
using Normevex.Core.TimeZone;

namespace Normevex.Core.Client.Display
{
    /// <summary>
    /// How a screen shows one measurement: its format, unit and time zone, the measurement that
    /// marks its top, and whether it is the one selected.
    /// </summary>
    public class MeasurementDisplay : IActiveItem, INotifyPropertyChanged
    {
        private bool measurementSelected;
        private bool activeItem;
        private bool useActiveRecord;
        private MeasurementDisplay maximumMeasurement;
        private string displayStringFormat = "0.##";
        private ITimeZoneService timeZoneService;
        private Unit displayUnit;

        public MeasurementDisplay(Measurement measurement)
        {
            Measurement = measurement;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The measurement shown.
        /// </summary>
        public Measurement Measurement { get; private set; }

        public bool MeasurementSelected
        {
            get { return measurementSelected; }
            set { Set(ref measurementSelected, value); }
        }

        public bool ActiveItem
        {
            get { return activeItem; }
            set { Set(ref activeItem, value); }
        }

        /// <summary>
        /// True when the display follows the live record rather than a copy.
        /// </summary>
        public bool UseActiveRecord
        {
            get { return useActiveRecord; }
            set { Set(ref useActiveRecord, value); }
        }

        public MeasurementDisplay MaximumMeasurement
        {
            get { return maximumMeasurement; }
            set { Set(ref maximumMeasurement, value); }
        }

        public string DisplayStringFormat
        {
            get { return displayStringFormat; }
            set { Set(ref displayStringFormat, value); }
        }

        public ITimeZoneService TimeZoneService
        {
            get { return timeZoneService; }
            set { Set(ref timeZoneService, value); }
        }

        public Unit DisplayUnit
        {
            get { return displayUnit; }
            set { Set(ref displayUnit, value); }
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
