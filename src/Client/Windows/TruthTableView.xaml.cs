/*
 * Code-behind that does nothing beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using Fluent;

namespace Normevex.Client.Windows
{

	public partial class TruthTableView
	{
		public TruthTableView()
		{
			InitializeComponent();
		}

	}
}
