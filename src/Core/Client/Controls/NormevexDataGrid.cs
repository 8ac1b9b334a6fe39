using System.Windows.Controls;

namespace Normevex.Core.Client.Controls
{
    /// <summary>
    /// The data grid that the template editor and the simulator show records in.
    /// </summary>
    public class NormevexDataGrid : DataGrid
    {
    }
}
