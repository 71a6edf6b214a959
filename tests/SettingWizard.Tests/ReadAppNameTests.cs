/*
 * Tests ReadAppName's list helpers (merging and sorting names), its reads of application names and
 * install folders from registry values, and its registration of folders with the folder watcher.
 * Every test starts and ends with an empty sandbox, so each registry value and watched folder
 * comes from the test that uses it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>J14: application names, and the folders registered with the folder watcher.</summary>
    public class ReadAppNameTests : IDisposable
    {
        /// <summary>
        /// The key under the capability key whose values the GetAppName test fills with plain names
        /// and resource references.
        /// </summary>
        private const string Music = Wizard.Capability + @"\Application\Music";

        public ReadAppNameTests()
        {
            Sandbox.Reset();
        }

        public void Dispose()
        {
            Sandbox.Reset();
        }

        [Fact]
        public void CompareAppNameAppendsOnlyNamesMissingFromTheFirstList()
        {
            // Example: the first list B, a is kept in its order, and only C, which it lacks, is
            // appended, so a appears once.
            Assert.Equal(new[] { "B", "a", "C" }, ReadAppName.CompareAppName(new[] { "B", "a" }, new[] { "a", "C" }));
        }

        [Fact]
        public void CompareAppNameFallsBackToTheOtherListWhenOneIsNullOrEmpty()
        {
            string[] names = { "A" };
            // Assert.Same checks that the very array passed in comes back, not a copy.
            Assert.Same(names, ReadAppName.CompareAppName(null, names));
            Assert.Same(names, ReadAppName.CompareAppName(names, new string[0]));
            // When both lists are empty there is nothing to fall back to, and the result is null.
            Assert.Null(ReadAppName.CompareAppName(new string[0], new string[0]));
        }

        [Fact]
        public void MakeAppNameInOrderSortsByFirstLetterIgnoringCase()
        {
            List<string> names = new List<string> { "delta", "Alpha", "charlie", "Bravo" };
            // Example: ordering by the first letter without regard to case gives A, B, c, d,
            // whatever the case of each name.
            Assert.Equal(new[] { "Alpha", "Bravo", "charlie", "delta" }, ReadAppName.MakeAppNameInOrder(names));
        }

        [Fact]
        public void GetAppNameReadsPlainAndResourceNamesAndDropsDuplicatesIgnoringCase()
        {
            string strings = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "app-strings.txt");
            // Lines of the form id=text; a value written as @"path",-101 is expected to resolve to
            // the text of id 101, which here is Music Box.
            File.WriteAllText(strings, "100=Other\n101=Music Box\n");
            // Values a and b differ only in case and should collapse into one name; value e points
            // at a file that does not exist and should be dropped.
            Sandbox.SetLocal(Music, "a", "Player");
            Sandbox.SetLocal(Music, "b", "PLAYER");
            Sandbox.SetLocal(Music, "c", "@\"" + strings + "\",-101");
            Sandbox.SetLocal(Music, "e", "@\"/missing/file\",-101");

            string[] names = ReadAppName.GetAppName(Music);
            // Sorted first, because the test does not rely on the order in which the registry
            // values come back.
            Array.Sort(names);
            Assert.Equal(new[] { "Music Box", "Player" }, names);
            Assert.Null(ReadAppName.GetAppName(Music + @"\Missing"));
        }

        [Fact]
        public void InstalledNamesAndFoldersAreReadFromTheirKeys()
        {
            // With no keys set, no name is found and the folder read gives an empty string, not
            // null.
            Assert.Null(ReadAppName.GetSengokuName());
            Assert.Equal(string.Empty, ReadAppName.GetSonicStageFoler());

            Sandbox.SetLocal(@"SOFTWARE\Sony Corporation\PELVOVAN MC Contents Aggregation Service", "x", 1);
            Sandbox.SetLocal(@"SOFTWARE\Sony Corporation\Emotional Player", "x", 1);
            Sandbox.SetLocal(@"SOFTWARE\Sony Corporation\OpenMG Jukebox\Database", "PackageRootDir", "/music/root");
            Sandbox.SetLocal(BasicPage.VCFS_PATH, BasicPage.VCFS_KEY_NAME, "/opt/tool");

            // With both product keys present, the expected result has two slots: a name in the
            // first and null in the second.
            Assert.Equal(new[] { "Emotional Player", null }, ReadAppName.GetSengokuName());
            Assert.Equal("/music/root", ReadAppName.GetSonicStageFoler());
            string tool = string.Empty;
            // The path comes back through the ref argument, which starts empty.
            ReadAppName.GetVCFSPath(BasicPage.VCFS_PATH, BasicPage.VCFS_KEY_NAME, ref tool);
            Assert.Equal("/opt/tool", tool);
        }

        [Fact]
        public void RegeditFolderRegistersOnlyFoldersNotUnderAWatchedOne()
        {
            // C:\Music is registered on its own first, so the next call has a watched folder to
            // test against.
            Assert.True(ReadAppName.RegeditFolder(new List<string> { @"C:\Music" }));
            List<string> selected = new List<string> { @"C:\Music\Rock", @"C:\Music2", @"C:\Music" };

            // Example: C:\Music\Rock lies under the watched C:\Music and is skipped; C:\Music2
            // only shares the prefix and is registered; C:\Music is already watched and appears
            // once.
            Assert.True(ReadAppName.RegeditFolder(selected));
            Assert.Equal(new[] { @"C:\Music", @"C:\Music2" }, ReadAppName.GetFWLists());
        }
    }
}
