/*
 * xUnit tests that drive WatchList through files in a new temp folder. They repoint the shared
 * static settings folder and capture console output to check what Main prints. Each test writes
 * its own list first because both tests change the same static state.
 */
using System;
using System.IO;
using Xunit;

namespace ZalleDor
{
    public class WatchListTests
    {
        // Writes WatchList.txt into the companion folder of a new temp folder and points the
        // program's settings folder beside it; returns the companion folder.
        private static string WriteWatchList(string text)
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string companion = Path.Combine(root, "ACLog");
            Directory.CreateDirectory(companion);
            File.WriteAllText(Path.Combine(companion, "WatchList.txt"), text);
            MainWorker.userPathSettings = Path.Combine(root, "HI-QSO-Party");
            return companion;
        }

        [Fact]
        public void MainPrintsEachCallLookedUp()
        {
            // W2XYZ appears twice, so the expected output shows that the first matching entry,
            // "First", is returned; lowercase "k1abc" is expected not to match "K1ABC".
            WriteWatchList("K1ABC,Old friend\nW2XYZ,First\nW2XYZ,Second\n");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                MainWorker.Main(new[] { "K1ABC", "W2XYZ", "N0NE", "k1abc" });
            }
            finally
            {
                // This is restored in finally so that a failing Main does not leave later tests
                // writing into this StringWriter.
                Console.SetOut(console);
            }

            // The trailing empty element stands for the newline that WriteLine puts after the last
            // line.
            string[] expected =
            {
                "K1ABC,True,Old friend,False",
                "W2XYZ,True,First,False",
                "N0NE,False,,False",
                "k1abc,False,,False",
                ""
            };
            Assert.Equal(string.Join(Environment.NewLine, expected), output.ToString());
        }

        [Fact]
        public void LoadSkipsBlankLinesReplacesTheListAndKeepsItWithoutCompanionFolder()
        {
            // The blank and whitespace-only lines must be skipped, which leaves two entries.
            string companion = WriteWatchList("K1ABC,Old friend\n\n   \nW2XYZ,Club\n");
            WatchList.OpenWatchListFile();
            Assert.Equal("Club", WatchList.SearchWatchList("W2XYZ"));

            // Reloading must replace the list rather than add to it, so K1ABC is gone afterwards.
            File.WriteAllText(Path.Combine(companion, "WatchList.txt"), "N0NE,New\n");
            WatchList.OpenWatchListFile();
            Assert.False(WatchList.SearchWatchListBool("K1ABC"));
            Assert.True(WatchList.SearchWatchListBool("N0NE"));

            // With the companion folder gone, a reload is expected to keep the list that is
            // already loaded.
            Directory.Delete(companion, true);
            WatchList.OpenWatchListFile();
            Assert.Equal("New", WatchList.SearchWatchList("N0NE"));
        }
    }
}
