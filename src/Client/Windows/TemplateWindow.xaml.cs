/*
 * Window whose code only handles events of its data grids and writes each event to the console.
 */
using System.Windows;
using System.Windows.Controls;

namespace Normevex.Client.Windows
{
    public partial class TemplateWindow
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="TemplateWindow" /> class.
        /// </summary>
        public TemplateWindow()
        {
            InitializeComponent();
        }

        private void transducers_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // When the grid raising this becomes hidden, its pending row edit is cancelled, so a
            // half-edited row is discarded rather than left open. The visibility message prints on
            // both showing and hiding.
            if (!(bool) e.NewValue)
            {
                DataGrid grid = sender as DataGrid;
                System.Console.Out.WriteLine("Current cell " + grid.CurrentCell.Item);
                grid.CancelEdit(DataGridEditingUnit.Row);
            }
            System.Console.Out.WriteLine("Is Visible Changed");
        }

        private void channels_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            System.Console.Out.WriteLine("Cell edit ending");
        }

        private void channels_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Console.Out.WriteLine("Lost Focus");
        }
    }
}
