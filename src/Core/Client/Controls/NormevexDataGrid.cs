using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Normevex.Core.Model;

namespace Normevex.Core.Client.Controls
{
    /// <summary>
    /// The data grid that the screens show records in. The grid the user last selected in or
    /// focused is UI.CurrentGrid, and its selected row UI.CurrentGridItem: the add menus, the
    /// template editor's commands and the scroll buttons act on them. Its generated columns are
    /// those of the rows' own record type (a view model holds its rows as plain records), with a
    /// column for each value of the records that a record view's row holds.
    /// </summary>
    public class NormevexDataGrid : DataGrid
    {
        private readonly List<DataGridColumn> rowColumns = new List<DataGridColumn>();
        private Type rowType;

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

        /// <summary>
        /// The grid's own columns would be those of the collection's element type, Record.
        /// </summary>
        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            ShowRowColumns();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            ShowRowColumns();
        }

        private void ShowRowColumns()
        {
            var row = Items.OfType<Record>().FirstOrDefault();
            if (!AutoGenerateColumns || row == null || row.GetType() == rowType)
            {
                return;
            }
            rowType = row.GetType();
            rowColumns.ForEach(c => Columns.Remove(c));
            rowColumns.Clear();
            rowColumns.AddRange(GenerateColumns(new RowProperties(rowType)));
            rowColumns.ForEach(Columns.Add);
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

        /// <summary>
        /// The values of a row type that a grid shows: its own plain values (those Record itself
        /// has and the computed ones aside), then those of each record it holds, named
        /// Part.Value; its Id when it has none of these.
        /// </summary>
        private class RowProperties : IItemProperties
        {
            public RowProperties(Type type)
            {
                var properties = RecordColumns.Of(type).Skip(1).Select(p => new ItemPropertyInfo(p.Name, p.PropertyType, p)).ToList();
                foreach (var part in RecordColumns.Parts(type))
                {
                    properties.AddRange(RecordColumns.Of(part.PropertyType).Skip(1).Select(p => new ItemPropertyInfo(part.Name + "." + p.Name, p.PropertyType, p)));
                }
                if (properties.Count == 0)
                {
                    // A record type with no values of its own (a simulator measurement) shows its Id.
                    properties.AddRange(RecordColumns.Of(type).Select(p => new ItemPropertyInfo(p.Name, p.PropertyType, p)));
                }
                ItemProperties = new ReadOnlyCollection<ItemPropertyInfo>(properties);
            }

            public ReadOnlyCollection<ItemPropertyInfo> ItemProperties { get; private set; }
        }
    }
}
