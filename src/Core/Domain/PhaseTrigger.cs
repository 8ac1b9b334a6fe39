using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A phase reference (keyphasor) input.
    /// </summary>
    public class PhaseTrigger : Record
    {
    }
}
