using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A record that tests exchange.
    /// </summary>
    public class TestRecordObject : Record
    {
    }
}
