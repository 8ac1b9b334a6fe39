/*
 * Keeps a remote direct connection alive while the client is not running as the front panel. The
 * constructor stores the rack connector, address and password, then starts a long-running task
 * that loops without end. Every 15 seconds the task looks at the active device. When there is no
 * selector or no device, or the device is neither connected nor connecting, it shows a reconnect
 * message and asks the connector to connect directly again.
 */
using System;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.Client.ViewModels;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;
using System.Threading;
using System.Threading.Tasks;
namespace Normevex.Client.Client
{
    public class FrontPanelRemoteDirectConnectionViewModel : ViewModel
    {
        protected RemoteRackConnectorViewModel rackConnector;
        protected string remoteIpAddress = string.Empty;
        protected string remotepwd = string.Empty;        

        public FrontPanelRemoteDirectConnectionViewModel(RemoteRackConnectorViewModel remoteRackConnector, string remoteAddress, string remotePassword)
        {
            // On the front panel no fields are set and no task starts, so this view model does
            // nothing.
            if (Device.FrontPanel == false)
            {
                rackConnector = remoteRackConnector;
                remoteIpAddress = remoteAddress;
                remotepwd = remotePassword;
                Task.Factory.StartLongRunning(ExecuteConnectRemote);
            }
        }

        private void ExecuteConnectRemote()
        {
            try
            {                
                // With a blank address or password, or no connector, the task returns at once and
                // never retries.
                if (remoteIpAddress.IsNotNullOrEmpty() && remotepwd.IsNotNullOrEmpty() && rackConnector.IsNotNull())
                {
                    while (true)
                    {
                        try
                        {
                            if (DeviceSelector.Selector.IsNull() || DeviceSelector.Selector.ActiveDevice.IsNull() ||
                                (DeviceSelector.Selector.ActiveDevice.Status != CommunicationStatus.Connected && DeviceSelector.Selector.ActiveDevice.Status != CommunicationStatus.Connecting))
                            {
                                string message = string.Format(StringTable.Get("AttemptReconnect"), remoteIpAddress);
                                UI.ShowMessage(10000, String.Empty, message);
                                rackConnector.ExecuteConnectDirectRemote(remoteIpAddress, remotepwd);
                            }
                            Thread.Sleep(15000);
                        }
                        catch (Exception ex)
                        {
                            // An exception thrown before the sleep skips the 15-second wait, so
                            // the next check runs straight away; the loop itself keeps going.
                            ex.Log("Failed to remote connect to " + remoteIpAddress);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log("Failed to remote connect to " + remoteIpAddress);
            }

        }

        protected override void ClearData()
        {
        }

        protected override void LoadData()
        {
        }
    }
}
