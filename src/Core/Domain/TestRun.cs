using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A manufacturing test run.
    /// </summary>
    public class TestRun : Record
    {
    }
}
