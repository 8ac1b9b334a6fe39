namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Hands out an instance of T, made or reused as the factory sees fit.
    /// </summary>
    public interface IFactory<T>
    {
        T Get();
    }
}
