namespace Setpoint.Core.Interfaces
{
    /// <summary>
    /// A service that the client hosts for others to call; the program opens it at start.
    /// </summary>
    public interface IHostedService
    {
        void Open();

        void Close();
    }
}
