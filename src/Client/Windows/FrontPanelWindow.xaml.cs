/*
 * Hosts the front panel window, which logs the render tier when built and pages the event view up
 * or down from its scroll buttons. The scroller is looked up again on each click from the current
 * grid, so when there is no grid or no scroller, the click does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Automation;
using Normevex.Shared.Extensions;

using Normevex.Core;
using Normevex.Core.Domain;
using Normevex.Client.Layout;
using Normevex.Shared;
using Normevex.Shared.Commands;
using Normevex.Shared.Channel;
using Normevex.Shared.Channel.Attributes;
using System.Windows.Threading;
using Normevex.Core.Client;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using Normevex.Client.Layout.Views;
using Normevex.Client.Controls.Docking;
using Normevex.Common;
using Normevex.Core.Extensions;

namespace Normevex.Client.Windows
{
  /// <summary>
  /// Interaction logic for FrontPanelWindow.xaml
  /// </summary>
  public partial class FrontPanelWindow : NormevexWindow
  {
    public FrontPanelWindow()
      : base()
    {
      InitializeComponent();

      // RenderCapability.Tier keeps the tier number in its high word, so the shift yields 0, 1 or
      // 2.
      Log.AtInfo("Render Tier " + (RenderCapability.Tier >> 16), "");
    }

    public Rectangle ChannelBar(Canvas canvas )
    {
      
      return canvas.GetChild<Rectangle>();


    }

    public ScrollViewer EventViewScroller
    {
      get { return UI.CurrentGrid.IsNotNull() ? UI.CurrentGrid.GetChild<ScrollViewer>() : null; }
    }

    private void ScrollDown_Click(object sender, RoutedEventArgs e)
    {
      var scroller = EventViewScroller;

      if (scroller.IsNotNull()) scroller.PageDown();
    }
    private void ScrollUp_Click(object sender, RoutedEventArgs e)
    {
      var scroller = EventViewScroller;

      if (scroller.IsNotNull())scroller.PageUp();
    }
  }
}
