/*
 * Code-behind for the setup window. A left press on an editable grid cell selects that cell, or
 * its row in full-row mode, and the grid and row are found by walking up the visual tree. An add
 * button opens its own context menu and keeps it in a field, so that choosing a template item can
 * hide it later. A filter text box shows a translated gray placeholder, clears it on click or
 * typing, restores it when left empty and restyles its border as the text changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using Normevex.Core.Domain;
using Normevex.Shared.Channel;
using Normevex.Shared.Extensions;
using Microsoft.Win32;
using Normevex.Client.Layout;
using Normevex.Core.Extensions;
using EloTouchLibrary;
using System.Windows.Threading;
using Normevex.Common;
using Normevex.Client.Windows;

namespace Normevex.Client.Windows
{
  /// <summary>
  /// Interaction logic for SetupWindow.xaml
  /// </summary>
  public partial class SetupWindow : Window
  {

    #region Methods

    public SetupWindow()
      : base()
    {
      InitializeComponent();
    }
  
    #region ContextMenu

    private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // find the cell
      DataGridCell cell = sender as DataGridCell;

      // Read-only cells and cells already being edited are left alone, so their normal mouse
      // handling still applies.
      if (cell != null &&
       !cell.IsEditing && !cell.IsReadOnly)
      {
        if (!cell.IsFocused)
        {
          cell.Focus();
        }

        // up the visual tree to find the datagrid
        DataGrid dataGrid = FindVisualParent<DataGrid>(cell);
        if (dataGrid != null)
        {
          // Under cell selection units, the cell itself is selected; in FullRow mode, the
          // containing row is selected instead.
          if (dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow)
          {
            if (!cell.IsSelected)
              cell.IsSelected = true;
          }
          else
          {
            // up the visual tree to find the row
            DataGridRow row = FindVisualParent<DataGridRow>(cell);
            if (row != null && !row.IsSelected)
            {
              row.IsSelected = true;
            }
          }
        }
      }
    }
    static T FindVisualParent<T>(UIElement element) where T : UIElement
    {
      // The walk starts at the element itself, so an element that is already a T is returned; null
      // comes back when the root is passed without a match.
      UIElement parent = element;
      while (parent != null)
      {
        T correctlyTyped = parent as T;
        if (correctlyTyped != null)
        {
          return correctlyTyped;
        }

        parent = VisualTreeHelper.GetParent(parent) as UIElement;
      }
      return null;
    }
    #endregion

    private void HandleRequestNavigate(object sender, RoutedEventArgs e)
    {
      try
      {
        // Hands the web address to the shell's default handler; if that fails, the error is logged
        // and the event stays unhandled.
        Process.Start(new ProcessStartInfo("http://www.vendor.example"));
        e.Handled = true;
      }
      catch (Exception ex)
      {
        ex.Log("Failed to navigate");
      }
    }

    #region Menus

    private ContextMenu addableContextMenu = null;
    private void AddableContextMenuButtonClick(object sender, RoutedEventArgs e)
    {
      Button button = sender as Button;

      if (button != null)
      {
        // Stored so that MenuItem_Click can hide this menu later; a button without a context menu
        // does nothing.
        addableContextMenu = button.ContextMenu;
        if (addableContextMenu == null) return;

        addableContextMenu.IsEnabled = true;
        // Relative placement positions the menu against the button, not at the mouse pointer.
        addableContextMenu.PlacementTarget = button;
        addableContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
        addableContextMenu.IsOpen = true;
        addableContextMenu.Visibility = Visibility.Visible;
      }

    }

    /// <summary>
    /// Only items whose parameter wraps a Template hide the menu, once the add button has opened
    /// it; other items leave it open.
    /// </summary>
    private void MenuItem_Click(object sender, RoutedEventArgs e)
    {
      MenuItem menuItem = sender as MenuItem;
      if (menuItem == null) return;

      HierarchicalRecordView view = menuItem.CommandParameter as HierarchicalRecordView;
      if (view == null) return;

      if (view.EncapsulatedRecord is Template && addableContextMenu != null)
      {
        addableContextMenu.Visibility = Visibility.Hidden;
      }
    }
    #endregion



    #region Search Text Filter Textbox Events
    private void TextBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
      // Clicking a box that still holds the placeholder empties it, ready for typing.
      if ((sender as TextBox).Text == "filterGridDefault".Translate())
        (sender as TextBox).Text = "";

    }

    private void TextBox_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      if ((sender as TextBox).Text == "")
      {
        (sender as TextBox).Text = "filterGridDefault".Translate();
        (sender as TextBox).SetValue(TextBox.ForegroundProperty, Brushes.Gray);
      }
    }

    private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
      (sender as TextBox).Text = (sender as TextBox).Text.Replace("filterGridDefault".Translate(), "");
    }

    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      // Placeholder text gets gray text with a thin dark border; any real text gets black text and
      // a border 5 wide in the selection brush.
      if ((sender as TextBox).Text == "filterGridDefault".Translate())
      {
        (sender as TextBox).SetValue(TextBox.ForegroundProperty, Brushes.Gray);
        (sender as Control).SetValue(Control.BorderBrushProperty, Brushes.DarkGray);
        (sender as Control).SetValue(Control.BorderThicknessProperty, new Thickness(2));
      }
      else
      {
        (sender as TextBox).SetValue(TextBox.ForegroundProperty, Brushes.Black);
        (sender as Control).SetValue(Control.BorderThicknessProperty, new Thickness(5));
        (sender as Control).SetValue(Control.BorderBrushProperty, (sender as TextBox).SelectionBrush);
      }


    }

    #endregion


    #endregion
  }


}
