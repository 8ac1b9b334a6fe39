using System.Windows;
using System.Windows.Controls;

namespace Normevex.Core.Client.Controls
{
    /// <summary>
    /// The data grid that the screens show records in. The grid the user last selected in or
    /// focused is UI.CurrentGrid, and its selected row UI.CurrentGridItem: the add menus, the
    /// template editor's commands and the scroll buttons act on them.
    /// </summary>
    public class NormevexDataGrid : DataGrid
    {
        public NormevexDataGrid()
        {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Whether the grid is UI.CurrentGrid as soon as it is shown, before the user works in it:
        /// the front panel's event lists, which its scroll buttons page.
        /// </summary>
        public bool CurrentWhenShown { get; set; }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            MakeCurrent();
        }

        protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            MakeCurrent();
        }

        private void MakeCurrent()
        {
            UI.CurrentGrid = this;
            UI.CurrentGridItem = SelectedItem == System.Windows.Data.CollectionView.NewItemPlaceholder ? null : SelectedItem;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (CurrentWhenShown)
            {
                MakeCurrent();
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (UI.CurrentGrid != this) return;
            UI.CurrentGrid = null;
            UI.CurrentGridItem = null;
        }
    }
}
