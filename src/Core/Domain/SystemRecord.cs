using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The rack-wide system settings.
    /// </summary>
    public class SystemRecord : Record
    {
    }
}
