// Stand-in for the Fluent.Ribbon library (not served by NuGet here): only the window base class
// that the client's dialogs derive from. It is a plain WPF Window with no ribbon chrome.
namespace Fluent
{
    using System.Windows;

    /// <summary>
    /// A window that hosts a ribbon; here it behaves as a plain <see cref="Window"/>.
    /// </summary>
    public class RibbonWindow : Window
    {
    }
}
