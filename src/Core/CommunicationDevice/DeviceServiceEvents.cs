using System;
using System.ServiceModel;
using Normevex.Core.Interfaces;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// Receives the device service's callbacks and raises them as IProgressEvents, on WCF
    /// threads.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class DeviceServiceEvents : IDeviceServiceEvents, IProgressEvents
    {
        public event Action<string, int, int> ProgressChanged;

        public event Action<string, bool> ProgressFinished;

        public void ReportProgress(string message, int step, int totalSteps)
        {
            // An exception thrown back into WCF would fault the channel, so it is logged here.
            try
            {
                ProgressChanged?.Invoke(message, step, totalSteps);
            }
            catch (Exception ex)
            {
                Log.AtError("Progress handler failed: " + ex.Message);
            }
        }

        public void ReportFinished(string message, bool success)
        {
            try
            {
                ProgressFinished?.Invoke(message, success);
            }
            catch (Exception ex)
            {
                Log.AtError("Progress handler failed: " + ex.Message);
            }
        }
    }
}
