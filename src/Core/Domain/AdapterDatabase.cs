using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The settings of a database adapter.
    /// </summary>
    public class AdapterDatabase : Record
    {
    }
}
