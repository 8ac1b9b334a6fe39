using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Normevex.Core.Domain;
using System.Windows.Automation;
using Normevex.Core.Extensions;
using Normevex.Common;
using Normevex.Core.Interfaces;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace Normevex.Core.Client
{
  /// <summary>
  /// Interaction logic for ProgressViewer.xaml
  /// </summary>
  public partial class ProgressViewer : Window, IProgressViewer
  {
    public ProgressViewer()
      : base()
    {
      this.InitializeComponent();
      
      this.DataContextChanged += new DependencyPropertyChangedEventHandler(ProgressViewer_DataContextChanged);

    }

    /// <summary>
    /// Subscribes to each new DataContext and unsubscribes from the one it replaces, so only the
    /// current context can close this window.
    /// </summary>
    private void ProgressViewer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      if (e.OldValue is INotifyPropertyChanged)
        (e.OldValue as INotifyPropertyChanged).PropertyChanged -= propertychanger_PropertyChanged;
      if (DataContext is INotifyPropertyChanged)
        (DataContext as INotifyPropertyChanged).PropertyChanged += propertychanger_PropertyChanged;
      
    }

    /// <summary>
    /// A "Close" property change from the context is the request to close the dialog.
    /// </summary>
    void propertychanger_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
       
        case "Close":
          // this Window is so modal that it stops property changed from getting through so this needs to be on its own thread
          UI.Update(() => Close());
          break;

      }

    }


  }
}
