using Normevex.Client;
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
    }
}
