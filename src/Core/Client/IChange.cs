namespace Normevex.Core.Client
{
    /// <summary>
    /// Something whose state others follow and that can be told that it changed, as a command is
    /// told to ask its can-execute again.
    /// </summary>
    public interface IChange
    {
        void Changed();
    }
}
