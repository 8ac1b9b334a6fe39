using Normevex.Core.Client;
using Xunit;

namespace Normevex.Tests
{
    public class UITests
    {
        /// <summary>
        /// Main hands its application argument to BringToFront, which leaves the work to another
        /// instance only when that one was started as the same application.
        /// </summary>
        [Theory]
        [InlineData("\"C:\\Program Files\\Setpoint\\Normevex.Client.exe\" Setup --debug", "setup", true)]
        [InlineData("Normevex.Client.exe Simulator --debug", "Simulator", true)]
        [InlineData("\"C:\\Program Files\\Setpoint\\Normevex.Client.exe\" Setup --debug", "Debug", false)]
        [InlineData("Normevex.Client.exe FrontPanel --simulator x.met", "Simulator", false)]
        public void AnotherInstanceMatchesOnlyByTheApplicationItWasStartedAs(string commandLine, string application, bool matches)
        {
            Assert.Equal(matches, UI.StartedWith(commandLine, application));
        }
    }
}
