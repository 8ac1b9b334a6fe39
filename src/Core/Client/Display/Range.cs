namespace Normevex.Core.Client.Display
{
    /// <summary>
    /// A range of values from one value to another.
    /// </summary>
    public class Range<T>
    {
    }
}
