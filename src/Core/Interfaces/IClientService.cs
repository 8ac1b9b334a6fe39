namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// A service of the client that the program starts once its container is built.
    /// </summary>
    public interface IClientService
    {
        void Start();
    }
}
