using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A waveform collection setting.
    /// </summary>
    public class Waveform : Record
    {
    }
}
