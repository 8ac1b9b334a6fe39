/*
 * Polls the machine's network adapters and logs their IPv4 addresses whenever the joined text
 * changes. The last text is kept in addresses, and Check is the only code that touches it.
 */
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Service.Adapter.Network
{
    /// <summary>
    /// Follows the panel's network settings: logs the addresses of its working network adapters
    /// when first read and whenever they change.
    /// </summary>
    public class NetworkSettingsService : IClientService
    {
        private readonly IPoller poller;
        private string addresses;

        public NetworkSettingsService(IStore store, IPoller poller, bool embedded)
        {
            this.poller = poller;
        }

        public void Start()
        {
            poller.Loop(Check);
        }

        private void Check()
        {
            // Only adapters that are up and not loopback count; each IPv4 address becomes "name
            // address", and the entries are joined with ", ".
            var now = string.Join(", ", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(a => n.Name + " " + a.Address)));
            // addresses starts null, so the first check always logs, even when there are no
            // addresses and the text is empty.
            if (now != addresses)
            {
                addresses = now;
                // Empty text is logged as "no address".
                Log.AtInfo("Network settings: " + (now.Length > 0 ? now : "no address"));
            }
        }
    }
}
