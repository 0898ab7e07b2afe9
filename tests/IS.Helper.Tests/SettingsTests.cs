/*
 * Checks that Settings round-trip through a file, and that Deserialize falls back to a default
 * object with a null Username when the file is missing or holds broken XML.
 */
using System.IO;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsRoundTripThroughTheirFile()
        {
            string path = Path.Combine(TestEnvironment.NewFolder(), "user.set");
            new Settings { Username = "operator" }.Serialize(path);

            Assert.Equal("operator", Settings.Deserialize(path).Username);
        }

        [Fact]
        public void MissingOrBrokenFileGivesDefaults()
        {
            string path = Path.Combine(TestEnvironment.NewFolder(), "user.set");
            Assert.Null(Settings.Deserialize(path).Username);

            File.WriteAllText(path, "<Settings><Username>");
            Assert.Null(Settings.Deserialize(path).Username);
        }
    }
}
