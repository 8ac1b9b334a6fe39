/*
 * Builds the maintenance window and delays showing a Viewbox: on load the Viewbox is collapsed,
 * and a task waits about 50 ms and then makes it visible again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using Normevex.Core.Domain;
using Normevex.Client.Layout;
using Normevex.Shared;
using Normevex.Shared.Commands;
using Normevex.Shared.Channel;
using System.Windows.Threading;
using Normevex.Core.Client;
using Normevex.Core.Extensions;
using System.Threading.Tasks;
using System.Threading;

namespace Normevex.Client.Windows
{
  /// <summary>
  /// Interaction logic for MaintenanceWindow.xaml
  /// </summary>
  public partial class MaintenanceWindow : NormevexWindow
  {
    public MaintenanceWindow()
      : base()
    {
      InitializeComponent();
    }

    private void Viewbox_Loaded(object sender, RoutedEventArgs e)
    {

      (sender as Viewbox).Visibility = System.Windows.Visibility.Collapsed;
      Task.Factory.StartAction(() =>
      {
        Thread.Sleep(50);

        // Visibility has to be set on the UI thread, so the change is posted through UI.Update
        // instead of being made from the task.
        UI.Update(() =>
        {
          (sender as Viewbox).Visibility = System.Windows.Visibility.Visible;
        });
        
      });

    }
  }
}
