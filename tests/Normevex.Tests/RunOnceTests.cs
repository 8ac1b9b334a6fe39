using System;
using System.Threading;
using Normevex.Client.ViewModels;
using Normevex.Core.Client;
using Normevex.Core.Updates;
using Xunit;

namespace Normevex.Tests
{
    /// <summary>
    /// RunOnceApplication derives from System.Windows.Application, so neither it nor its nested
    /// StatusChecker loads under Mono: these tests run on Windows only. The clock rule
    /// (SetupClock) is private to the application object, whose constructor starts the run-once
    /// work at once (activation, or a clock loop that ends the process), so it is not tested here.
    /// </summary>
    public class RunOnceTests
    {
        [WindowsFact("System.Windows.Application")]
        public void StatusCheckerCountsDownAndSignalsOnTheLastTick()
        {
            if (UI.Notifier == null)
            {
                UI.Notifier = new Notifier();
            }
            var signal = new AutoResetEvent(false);
            var checker = new RunOnceApplication.StatusChecker(3);

            checker.CheckStatus(signal);
            Assert.Equal("**", UI.Notifier.Notify);
            Assert.False(signal.WaitOne(0));

            checker.CheckStatus(signal);
            Assert.Equal("*", UI.Notifier.Notify);
            Assert.False(signal.WaitOne(0));

            checker.CheckStatus(signal);
            Assert.Equal("", UI.Notifier.Notify);
            Assert.True(signal.WaitOne(0));

            // The count starts again after the signal.
            checker.CheckStatus(signal);
            Assert.Equal("**", UI.Notifier.Notify);
        }

        [Fact]
        public void OffWindowsTheImageUtilitiesChangeNothing()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // On Windows these would set the clock, start activation and disable the adapter.
                return;
            }
            var before = DateTime.Now;

            Assert.False(ImageUtilities.SetTime(new DateTime(2001, 2, 3, 4, 5, 6)));
            Assert.False(ImageUtilities.ActivateOS());
            Assert.False(ImageUtilities.DisableNetworkAdapter("Ethernet"));
            Assert.False(RebootCommand.Reboot(string.Empty));
            Assert.True(DateTime.Now >= before);
        }
    }
}
