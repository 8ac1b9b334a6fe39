using System;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Tells that a stored password was set, changed or removed.
    /// </summary>
    public interface ISecurityPasswordEvents
    {
        event Action PasswordChangedEvent;
    }
}
