using System.Windows.Controls;

namespace Normevex.Core.Client.Controls
{
    /// <summary>
    /// The text box that the remote rack connector types an IP address into.
    /// </summary>
    public class IPAddressTextBox : TextBox
    {
    }
}
