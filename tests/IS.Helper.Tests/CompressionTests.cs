/*
 * Checks Compression.ZipDirectory and UnzipDirectory on real folders made by
 * TestEnvironment.NewFolder. A round trip must keep both file contents and subfolders, and bad
 * input must be refused with an exception.
 */
using System.IO;
using Ionic.Zip;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    public class CompressionTests
    {
        [Fact]
        public void DirectoryRoundTripsThroughAZip()
        {
            string source = TestEnvironment.NewFolder();
            File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "beta");
            string zip = Path.Combine(TestEnvironment.NewFolder(), "out.zip");

            Compression.ZipDirectory(source, zip);
            string target = TestEnvironment.NewFolder();
            Compression.UnzipDirectory(zip, target);

            Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
        }

        [Fact]
        public void EntryOutsideTheTargetAndMissingInputsAreRefused()
        {
            string zip = Path.Combine(TestEnvironment.NewFolder(), "evil.zip");
            // DotNetZip builds an archive whose entry name climbs out of the target with "../".
            // UnzipDirectory must reject it with InvalidDataException and write nothing beside the
            // target.
            using (var file = new ZipFile())
            {
                file.AddEntry("../evil.txt", "x");
                file.Save(zip);
            }
            string target = Path.Combine(TestEnvironment.NewFolder(), "out");

            Assert.Throws<InvalidDataException>(() => Compression.UnzipDirectory(zip, target));
            Assert.False(File.Exists(Path.Combine(target, "..", "evil.txt")));
            // A missing zip file, or a missing source folder, raises ArgumentException rather than
            // a file-system exception.
            Assert.Throws<System.ArgumentException>(() => Compression.UnzipDirectory(zip + ".missing", target));
            Assert.Throws<System.ArgumentException>(() => Compression.ZipDirectory(target + "-missing", zip));
        }
    }
}
