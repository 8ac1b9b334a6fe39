namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// The notification prompt window, whose DataContext is a NotificationPromptViewModel.
    /// </summary>
    public interface INotificationPrompt
    {
    }
}
