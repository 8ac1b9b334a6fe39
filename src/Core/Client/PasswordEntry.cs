using Normevex.Core.Interfaces;

namespace Normevex.Core.Client
{
    /// <summary>
    /// What the user gives the password dialog (PasswordViewer): the password typed, or Cancel.
    /// </summary>
    public class PasswordEntry : IPassword
    {
        public string Password { get; set; }

        public bool Cancel { get; set; }
    }
}
