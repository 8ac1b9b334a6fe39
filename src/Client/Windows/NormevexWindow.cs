/*
 * Base window that, once loaded, applies command bindings to itself through
 * UI.ApplyCommandBindings, so subclasses inherit them.
 */
using System.Windows;
using Normevex.Core.Client;

namespace Normevex.Client.Windows
{
    public class NormevexWindow : Window
    {

        public NormevexWindow()
        {
            Loaded += NormevexWindow_Loaded;
        }

        private void NormevexWindow_Loaded(object sender, RoutedEventArgs e)
        {
            UI.ApplyCommandBindings(this);
        }
    }
}
