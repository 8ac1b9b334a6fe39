namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The choice made in a notification prompt: go on with the action, or go back to change it.
    /// </summary>
    public enum ContinueResult
    {
        Continue,
        Back
    }
}
