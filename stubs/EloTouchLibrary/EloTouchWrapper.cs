// Stand-in for the Elo touch-screen device library (not served by NuGet here): only the wrapper
// members that the client's touch calibrator calls. No Elo device is ever connected, so every
// calibration attempt fails.
namespace EloTouchLibrary
{
    /// <summary>
    /// Talks to the Elo touch controller of the front panel; here there is never a controller.
    /// </summary>
    public class EloTouchWrapper
    {
        /// <summary>
        /// Whether an Elo touch controller is attached. Always false here.
        /// </summary>
        public bool EloDeviceConnected()
        {
            return false;
        }

        /// <summary>
        /// Sends the front panel's calibration to the touch controller. Returns true only when the
        /// controller took it; with no device connected it returns false.
        /// </summary>
        public bool SendCalibrationFrontPanel()
        {
            // There is never a device to take the calibration.
            return false;
        }
    }
}
