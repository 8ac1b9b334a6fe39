using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A contact input.
    /// </summary>
    public class Contact : Record
    {
    }
}
