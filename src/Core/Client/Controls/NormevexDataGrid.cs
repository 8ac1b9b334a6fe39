using System.Windows.Controls;

namespace Normevex.Core.Client.Controls
{
    /// <summary>
    /// The data grid that the simulator and template editor windows list their records in.
    /// </summary>
    public class NormevexDataGrid : DataGrid
    {
    }
}
