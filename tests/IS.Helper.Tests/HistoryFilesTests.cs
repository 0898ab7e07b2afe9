/*
 * Checks that HistoryFiles keeps a list of recent files and round-trips it through a file. It also
 * checks the older plain-text form with one path per line.
 */
using System.IO;
using System.Linq;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    public class HistoryFilesTests
    {
        [Fact]
        public void RecentFilesMoveToTheFrontAndRoundTripThroughXml()
        {
            // Entries match by path and type together. Re-adding "a.prj" as Editor puts it ahead
            // of "b.seq", and removing the Runtime entry for "a.prj" leaves the Editor one alone.
            var history = new HistoryFiles();
            history.AddFile(new HistoryObj("a.prj", HistoryObj.HistoryType.Editor));
            history.AddFile(new HistoryObj("b.seq", HistoryObj.HistoryType.Sequencer));
            history.AddFile(new HistoryObj("a.prj", HistoryObj.HistoryType.Runtime));
            history.AddFile(new HistoryObj("a.prj", HistoryObj.HistoryType.Editor));
            history.RemoveFile(new HistoryObj("a.prj", HistoryObj.HistoryType.Runtime));
            string path = Path.Combine(TestEnvironment.NewFolder(), "history.xml");
            history.Serialize(path);

            var read = new HistoryFiles();
            read.Deserialize(path);
            Assert.Equal(new[] { "a.prj Editor", "b.seq Sequencer" }, read.GetFiles().Select(h => h.FilePath + " " + h.Type));
        }

        [Fact]
        public void OldFileWithOnePathALineIsReadAsEditorFiles()
        {
            string path = Path.Combine(TestEnvironment.NewFolder(), "history.txt");
            File.WriteAllLines(path, new[] { "first.prj", "second.prj" });

            var history = new HistoryFiles();
            history.Deserialize(path);
            // New HistoryObj instances compare equal to the ones read back, so equality goes by
            // value, not by reference.
            Assert.Equal(new[] { new HistoryObj("first.prj", HistoryObj.HistoryType.Editor), new HistoryObj("second.prj", HistoryObj.HistoryType.Editor) }, history.GetFiles());

            // Deserializing a missing file leaves the list empty, so Deserialize replaces earlier
            // contents rather than adding to them.
            history.Deserialize(path + ".missing");
            Assert.Empty(history.GetFiles());
        }
    }
}
