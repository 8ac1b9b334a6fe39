using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A band-pass filter of a measurement.
    /// </summary>
    public class BandPass : Record
    {
    }
}
