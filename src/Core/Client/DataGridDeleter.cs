using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Deletes the records selected in a data grid from the stores that hold them, rather than
    /// only from the grid's rows. Once started it takes over the Delete key of every data grid
    /// whose selection is all stored records, and DeleteButton, the command of the views' delete
    /// buttons, deletes the selection of the data grid that last had the focus or changed its
    /// selection.
    /// </summary>
    public class DataGridDeleter : IClientService, ICommand
    {
        private static readonly DelegateCommand<string> deleteButton = new DelegateCommand<string>(CanDeleteSelection, DeleteSelection);
        private static readonly object locker = new object();
        private static WeakReference lastGrid = new WeakReference(null);
        private static bool started;

        public static ICommand DeleteButton
        {
            get { return deleteButton; }
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Hooks the data grids; runs on the UI thread, once however many deleters start. Without
        /// WPF (a service, a test under Mono) there is no grid to hook.
        /// </summary>
        public void Start()
        {
            lock (locker)
            {
                if (started) return;
                started = true;
            }
            if (UI.IsWpfLoaded)
            {
                HookGrids();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void HookGrids()
        {
            // Named methods rather than lambdas: the compiler keeps a lambda's delegate in a static
            // field of its own class, and a field of a WPF type stops the assembly's types from
            // loading under Mono.
            EventManager.RegisterClassHandler(typeof(DataGrid), UIElement.GotKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnGridFocus));
            EventManager.RegisterClassHandler(typeof(DataGrid), Selector.SelectionChangedEvent, new SelectionChangedEventHandler(OnGridSelection));
            var binding = new CommandBinding(DataGrid.DeleteCommand);
            binding.CanExecute += OnGridCanDelete;
            binding.PreviewExecuted += OnGridDelete;
            CommandManager.RegisterClassCommandBinding(typeof(DataGrid), binding);
        }

        public bool CanExecute(object parameter)
        {
            return Selection(lastGrid.Target as DataGrid).Any();
        }

        public void Execute(object parameter)
        {
            var grid = lastGrid.Target as DataGrid;
            Delete(Selection(grid), RootOnly(grid));
        }

        private static void OnGridFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            lastGrid = new WeakReference(sender);
        }

        private static void OnGridSelection(object sender, SelectionChangedEventArgs e)
        {
            lastGrid = new WeakReference(sender);
            deleteButton.Changed();
        }

        /// <summary>
        /// DeleteButton's test: the view models refresh it (IChange.Changed) after they load.
        /// </summary>
        private static bool CanDeleteSelection(string nothing)
        {
            return Selection(lastGrid.Target as DataGrid).Any();
        }

        private static void DeleteSelection(string nothing)
        {
            var grid = lastGrid.Target as DataGrid;
            Delete(Selection(grid), RootOnly(grid));
        }

        /// <summary>
        /// Whether the grid's Delete key deletes from the stores: when its selection is all stored
        /// records. WPF runs OnGridDelete only when this answers true; else the grid removes the
        /// rows itself.
        /// </summary>
        private static void OnGridCanDelete(object sender, CanExecuteRoutedEventArgs e)
        {
            var grid = (DataGrid)sender;
            var selection = Selection(grid);
            e.CanExecute = selection.Count > 0 && selection.Count == grid.SelectedItems.Count;
        }

        /// <summary>
        /// The grid's Delete key, which reaches here only when the grid allows deleting rows.
        /// </summary>
        private static void OnGridDelete(object sender, ExecutedRoutedEventArgs e)
        {
            var grid = (DataGrid)sender;
            var selection = Selection(grid);
            if (selection.Count > 0 && selection.Count == grid.SelectedItems.Count)
            {
                Delete(selection, RootOnly(grid));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whether the view model that the grid shows deletes only the selected records rather
        /// than their branches (ViewModel.DeleteRootOnly).
        /// </summary>
        private static bool RootOnly(DataGrid grid)
        {
            var viewModel = grid == null ? null : grid.DataContext as ViewModel;
            return viewModel != null && viewModel.DeleteRootOnly;
        }

        /// <summary>
        /// The stored records selected in the grid; none when it is read-only.
        /// </summary>
        private static List<Record> Selection(DataGrid grid)
        {
            if (grid == null || grid.IsReadOnly) return new List<Record>();
            return grid.SelectedItems.OfType<Record>().Where(r => r.Store != null && r.UseActiveRecord).ToList();
        }

        /// <summary>
        /// Deletes the records of the rows from their stores: the record a row is, or for a record
        /// view the stored record it stands for (the one it holds with its Id); with it its
        /// branch and the records the view holds that name it (a channel's tags), unless rootOnly.
        /// </summary>
        public static void Delete(List<Record> records, bool rootOnly)
        {
            foreach (var group in records.GroupBy(r => r.Store))
            {
                var rows = group.ToList();
                Log.AtInfo("Deleting " + rows.Count + " records from " + group.Key.Name, "DataGridDeleter");
                group.Key.BeginTransaction(s => s.DeleteMany(rows
                    .SelectMany(r => rootOnly ? new List<Record> { StoreExtensions.Stored(r) } : s.RetrieveRowBranch(r)).Where(r => r != null).ToList()));
            }
        }
    }
}
