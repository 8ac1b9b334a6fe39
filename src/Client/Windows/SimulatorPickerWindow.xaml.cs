/*
 * Window with no behaviour beyond loading its XAML layout in the constructor.
 */
using System.Windows;
using System.Windows.Markup;

namespace Normevex.Client.Windows
{
	using System.Windows.Controls;

	public partial class SimulatorPickerWindow : Window
	{
		public SimulatorPickerWindow()
		{
			this.InitializeComponent();
		}
	}
}
