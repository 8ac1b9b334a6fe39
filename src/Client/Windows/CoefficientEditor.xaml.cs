/*
 * Window code-behind that does nothing beyond loading its XAML-defined component.
 */
using System.Windows;
using Normevex.Core.Client;

namespace Normevex.Client.Windows
{
    public partial class CoefficientEditor : Window
    {
        public CoefficientEditor()
        {
            InitializeComponent();
        }
    }
}
