using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A message record that a rack exchanges with the client.
    /// </summary>
    public class Message : Record
    {
    }
}
