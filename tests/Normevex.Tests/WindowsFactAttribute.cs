using System;
using Xunit;

namespace Normevex.Tests
{
    /// <summary>
    /// A test of a class that derives from a WPF type (such as System.Windows.Application): Mono
    /// has no WPF and cannot load the class, so under Mono the test is skipped with the reason;
    /// on Windows it runs.
    /// </summary>
    public sealed class WindowsFactAttribute : FactAttribute
    {
        public WindowsFactAttribute(string wpfType)
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                Skip = "Mono cannot load a class built on " + wpfType + "; this test runs on Windows.";
            }
        }
    }
}
