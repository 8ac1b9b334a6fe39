using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A record that holds a place in a template.
    /// </summary>
    public class PlaceHolder : Record
    {
    }
}
