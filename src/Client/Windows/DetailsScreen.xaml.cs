/*
 * Shows a details window that hides instead of closing until Dispose runs, so one instance can be
 * shown again and again. The constructor subscribes to the device selector's property changes, and
 * a lost connection hides the window through UI.Update. Dispose removes that handler and sets the
 * disposed flag before it closes, because the Closing handler cancels every close while the flag
 * is unset. A single click drags the window, releasing the button pulls it back onto the primary
 * screen, and a double click raises a command to change the details view.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ServiceModel;

using Normevex.Core.Domain;
using Normevex.Shared;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Extensions;
using Normevex.Common;

namespace Normevex.Client.Windows
{
  /// <summary>
  /// Interaction logic for DetailsScreen.xaml
  /// </summary>
  public partial class DetailsScreen : NormevexWindow, IDisposable
  {

    #region Ratios used for sizing and displaying this window as a drop down from the top window
    public const double RatioOfOwnerHeight = .30;
    public const double RatioOfOwnerWidth = .5;

    #endregion

    #region Attributes

    /// <summary>
    /// Backs HalvedCanvasHeight; it is set only through InitialDetailsWindowHeight and registered
    /// so that it can be bound.
    /// </summary>
    static DependencyProperty halvedCanvasHeight = DependencyProperty.Register("HalvedCanvasHeight", typeof(double), typeof(DetailsScreen));
    public static Guid SelectedChannel;

    #endregion

    #region Public Methods

    #region Interelated Events

    public DetailsScreen()
      : base()
    {
      InitializeComponent();
      (DeviceSelector.Selector as System.ComponentModel.INotifyPropertyChanged).PropertyChanged += DeviceSelector_IsConnectedChanged;
      Closing += DetailsScreen_Closing;
    }

    /// <summary>
    /// Set by Dispose, whose Close ends the window.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// A close by the title bar's × hides the window as the Close button does, so the details
    /// screen can show it again; a closed window could not be shown again.
    /// </summary>
    void DetailsScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!disposed)
      {
        e.Cancel = true;
        UI.RaiseCommandHandlers(NormevexCommands.DetailsClosed);
      }
    }


    void DeviceSelector_IsConnectedChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {

      // Only the IsConnected property is acted on: when it turns false, the window is hidden
      // through UI.Update, and when it turns true nothing happens.
      if (e.PropertyName == "IsConnected")
        DeviceSelector.Selector.IsConnected.Not().If(() =>

        UI.Update(() =>
            Hide()));

    }

    #endregion

    #region Show

    private void DetailsScreen_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      try
      {
        UI.RaiseCommandHandlers(NormevexCommands.DetailsViewChangedMore);
      }
      catch (Exception ex)
      {
        ex.Log(ex.Message);
      }
    }

    private void DetailsWindow_MouseDown(object sender, MouseButtonEventArgs e)
    {
      try
      {
        // Dragging starts only on a single click of a window that is not maximized; DragMove
        // throws unless the left button is down, and the catch below logs that.
        if (e.ClickCount == 1 && WindowState != System.Windows.WindowState.Maximized)
        {
          DragMove();
        }
      }
      catch (Exception ex)
      {
        ex.Log("DetailsScreen::DetailsWindow_MouseDown Exception: " + Environment.NewLine);
      }
    }

    /// <summary>
    /// Pulls the window back onto the primary screen, correcting one edge per axis. For example, a
    /// Left of -30 becomes 0, and with a screen right edge of 1920 and a width of 600, a Right of
    /// 2000 moves Left to 1320. It runs only for front panel devices.
    /// </summary>
    private void KeepOnScreen()
    {
      if (Device.FrontPanel && WindowState != System.Windows.WindowState.Maximized)
      {
        // if it's off the screen, move it so part of it shows

        System.Drawing.Rectangle screenBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
        System.Drawing.Rectangle windowLocation =
            new System.Drawing.Rectangle(Convert.ToInt32(Left), Convert.ToInt32(Top), Convert.ToInt32(Width), Convert.ToInt32(Height));

        if (windowLocation.Left < 0)
          windowLocation = new System.Drawing.Rectangle(0, windowLocation.Top, windowLocation.Width, windowLocation.Height);

        else if (windowLocation.Right > screenBounds.Right)
          windowLocation = new System.Drawing.Rectangle(screenBounds.Right - windowLocation.Width, windowLocation.Top, windowLocation.Width, windowLocation.Height);

        if (windowLocation.Top < 0)
          windowLocation = new System.Drawing.Rectangle(windowLocation.Left, 0, windowLocation.Width, windowLocation.Height);

        else if (windowLocation.Bottom > screenBounds.Bottom)
          windowLocation = new System.Drawing.Rectangle(windowLocation.Left, screenBounds.Bottom - windowLocation.Height, windowLocation.Width, windowLocation.Height);

        Left = windowLocation.Left;
        Top = windowLocation.Top;
      }
    }

    private void FormFadeOut_Completed(object sender, EventArgs e)
    {
      Hide();
    }


    public double InitialDetailsWindowHeight
    {
      get { return initialDetailsWindowHeight; }
      set
      {
        initialDetailsWindowHeight = value;

        // Example: a height of 400 stores 400 / 2 - 7 = 193.
        this.SetValue(halvedCanvasHeight, initialDetailsWindowHeight / 2 - 7);
      }
    }
    private double initialDetailsWindowHeight;
    
    #endregion

    #endregion

    #region IDisposable

    public void Dispose()
    {
      (DeviceSelector.Selector as System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= DeviceSelector_IsConnectedChanged;
      disposed = true;

      // The Close call now passes through the Closing handler, because disposed is already true.
      Hide();
      Close();
    }
    #endregion

    private void DetailsWindow_MouseUp(object sender, MouseButtonEventArgs e)
    {
      KeepOnScreen();
    }


  }
}
