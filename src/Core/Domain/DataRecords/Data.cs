using Normevex.Core.Model;

namespace Normevex.Core.Domain.DataRecords
{
    /// <summary>
    /// A data value read from the rack.
    /// </summary>
    public class Data : Record
    {
    }
}
