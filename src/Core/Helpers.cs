namespace Normevex.Core
{
    /// <summary>
    /// The helpers as reached from Normevex.Core: Helpers.All is the program's store registry.
    /// </summary>
    public static class Helpers
    {
        public class All : Client.Helpers.All
        {
        }
    }
}
