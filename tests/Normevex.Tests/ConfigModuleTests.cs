/*
 * Drives ConfigModule with argument arrays: Parse must succeed or fail with an Error, and
 * CreateModule must return the module type for the first argument, carrying the options given. The
 * first argument's case does not matter.
 */
using Normevex.Client;
using Normevex.Client.Modules;
using Xunit;

namespace Normevex.Tests
{
    public class ConfigModuleTests
    {
        [Fact]
        public void TheFirstArgumentPicksTheApplicationAndTheOptionsReachItsModule()
        {
            // The first argument names the application, and the options after it set the module's
            // simulator, speed, remote settings and debug flag.
            var config = new ConfigModule { Args = new[] { "frontpanel", "--simulator", "rack.met", "--speed", "3", "--remote", "localhost", "--password", "secret", "--debug" } };

            Assert.True(config.Parse());
            var module = Assert.IsType<FrontPanelModule>(config.CreateModule());
            // The lower-case "frontpanel" comes back as "FrontPanel".
            Assert.Equal("FrontPanel", config.Application);
            Assert.Equal("rack.met", module.Simulator);
            Assert.Equal(3, module.SimulatorSpeed);
            Assert.Equal("localhost", module.RemoteAddress);
            Assert.Equal("secret", module.RemotePassword);
            Assert.True(module.IsDebug);
        }

        [Fact]
        public void MaintenanceAndDebugTakeTheirOptionsAndRunOnceHasNoModule()
        {
            var maintenance = new ConfigModule { Args = new[] { "Maintenance", "--prohibit-downgrades" } };
            var debug = new ConfigModule { Args = new[] { "Debug", "--log" } };
            var runOnce = new ConfigModule { Args = new[] { "RunOnce", "--set-clock" } };

            Assert.True(maintenance.Parse());
            Assert.True(Assert.IsType<MaintenanceModule>(maintenance.CreateModule()).ProhibitFirmwareDowngrades);
            Assert.True(debug.Parse());
            Assert.True(Assert.IsType<DebugModule>(debug.CreateModule()).UseLogging);
            Assert.True(runOnce.Parse());
            Assert.True(runOnce.SetClock);
            // RunOnce parses and sets its flag, but it has no module to create.
            Assert.Null(runOnce.CreateModule());
        }

        [Theory]
        [InlineData("")]
        [InlineData("Spreadsheet")]
        [InlineData("Setup --colour")]
        [InlineData("FrontPanel --simulator")]
        [InlineData("FrontPanel --speed fast")]
        public void ArgumentsThatDoNotFitAreRefusedWithAReason(string commandLine)
        {
            // Splitting with RemoveEmptyEntries turns the empty line into an empty argument array.
            var config = new ConfigModule { Args = commandLine.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries) };

            Assert.False(config.Parse());
            Assert.NotNull(config.Error);
        }
    }
}
