/*
 * Checks the client's embedded resource strings. It also checks the static StringTable resolver
 * that translates keys through them, and the file-filter texts that UI.FileFilter builds.
 */
using Normevex.Client;
using Normevex.Core.Client;
using Normevex.Core.Extensions;
using Xunit;

namespace Normevex.Tests
{
    public class StringsTests
    {
        [Fact]
        public void LicenseFileFormatIsReadFromTheEmbeddedResources()
        {
            Assert.Equal("License files must be .lic format.", Strings.LicenseFileFormat);
        }

        [Fact]
        public void KeysTheJobsLookUpTranslateThroughTheClientsStrings()
        {
            // Resolver is static and shared by every test in the process, so the old one is saved
            // and restored in finally.
            var resolver = StringTable.Resolver;
            try
            {
                // As ConfigModule.Run wires the string table.
                StringTable.Resolver = key => Strings.ResourceManager.GetString(key, Strings.Culture);
                Assert.Equal("Open SETPOINT Normevex File", "OpenSetpointNormevexFile".Translate());
                Assert.Equal("All Channels", new LayoutViewModel(false) { NameId = "AllChannels" }.Name);
                Assert.Equal("Not Configured", "NotConfigured".Translate());
                // The AttemptReconnect text takes the address as its {0} placeholder.
                Assert.Equal("Attempting to reconnect to 10.0.0.5...", string.Format(StringTable.Get("AttemptReconnect"), "10.0.0.5"));
            }
            finally
            {
                StringTable.Resolver = resolver;
            }
        }

        [Fact]
        public void FileFilterKeysHoldDescriptionAndExtensionPairs()
        {
            // Each of these texts must be in the form "description|*.ext;*.ext", so it can serve
            // directly as a file-dialog filter.
            foreach (var key in new[] { "NormevexFileFormat", "SaveFileFormat", "SimulatorFileFormat" })
            {
                var parts = Strings.ResourceManager.GetString(key).Split('|');
                Assert.True(parts.Length == 2, key);
                // Every pattern after the bar must be a star, a dot and one word, such as *.met.
                Assert.All(parts[1].Split(';'), pattern => Assert.Matches(@"^\*\.\w+$", pattern));
            }
        }

        [Fact]
        public void PlainFormatTextsBecomeFiltersOfTheExtensionsTheyName()
        {
            // A plain sentence becomes a filter: the text itself, a bar, then the extensions it
            // names. The lock-file text names three, so its filter ends with all three patterns
            // separated by semicolons.
            Assert.Equal("License files must be .lic format.|*.lic", UI.FileFilter(Strings.LicenseFileFormat));
            Assert.EndsWith("|*.lk4;*.lk5;*.lk6", UI.FileFilter(Strings.LockFileFormat));
        }
    }
}
