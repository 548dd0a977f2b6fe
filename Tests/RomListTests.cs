/*
 * Tests the rom list and the info tabs of the main window opened on the NES console. The helpers
 * put the search or filter options on their menu items first and the key text last, then read back
 * the listed rom names. Further tests check which tab shows for a selected rom and that a
 * double-click runs the emulator, which closing the window ends.
 */
using PELBEDOR.EO.Controls;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PELBEDOR.EO.Tests
{
    public class RomListTests : ProgramTest
    {
        private Frm_Main main;
        private ListView roms;

        /// <summary>
        /// Keeps the window and its rom list in fields for the helpers below.
        /// </summary>
        private void StartOnNes()
        {
            main = StartOnNes(WriteProfile());
            roms = Get<ListView>(main, "ManagedListView1");
        }

        private string[] Listed()
        {
            return roms.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }

        private string[] Search(string key, bool matchWord = false, bool caseSensitive = false)
        {
            // The options are set before the text, and the list is read right after the text
            // changes.
            Get<ToolStripMenuItem>(main, "SearchmatchWordToolStripMenuItem").Checked = matchWord;
            Get<ToolStripMenuItem>(main, "SearchcaseSensitiveToolStripMenuItem").Checked = caseSensitive;
            Get<ToolStripComboBox>(main, "ComboBox_search").Text = key;
            return Listed();
        }

        private string[] Filter(string key, bool matchWord = false, bool caseSensitive = false)
        {
            Get<ToolStripMenuItem>(main, "FiltermatchWordToolStripMenuItem1").Checked = matchWord;
            Get<ToolStripMenuItem>(main, "FiltercaseSensitveToolStripMenuItem").Checked = caseSensitive;
            Get<ToolStripComboBox>(main, "ComboBox_filterSearchKey").Text = key;
            return Listed();
        }

        [Fact]
        public void SearchListsEachMatchingRomOnce()
        {
            StartOnNes();
            // Zelda has no mario, and the search ignores case by default.
            Assert.Equal(new[] { "Super Mario Bros", "Mario Kart" }, Search("mario"));
            // Mario Kart contains the letter a twice but is listed once.
            Assert.Equal(new[] { "Super Mario Bros", "Mario Kart", "Zelda" }, Search("a"));
        }

        [Fact]
        public void SearchOptionsMatchWordsAndCase()
        {
            StartOnNes();
            ToolStripMenuItem matchWord = Get<ToolStripMenuItem>(main, "SearchmatchWordToolStripMenuItem");
            matchWord.PerformClick();
            Assert.True(matchWord.Checked);

            Assert.Equal(new[] { "Mario Kart" }, Search("Mario Kart", true));
            // With match word each word has to be found, in any order, so kart mario still finds
            // Mario Kart.
            Assert.Equal(new[] { "Mario Kart" }, Search("kart mario", true));
            // Part of a word is not a match when match word is on.
            Assert.Empty(Search("Mar", true));
            // Case-sensitive search finds nothing for lower-case mario but both roms for Mario.
            Assert.Empty(Search("mario", false, true));
            Assert.Equal(new[] { "Super Mario Bros", "Mario Kart" }, Search("Mario", false, true));
            Assert.Empty(Search("mario kart", true, true));
        }

        [Fact]
        public void FilterListsTheRomsWhoseRomDataMatches()
        {
            StartOnNes();
            ToolStripComboBox filter = Get<ToolStripComboBox>(main, "ComboBox_filter");
            // The filter box offers the rom-data containers, Genre and Year.
            Assert.Equal(new object[] { "Genre", "Year" }, filter.Items.Cast<object>());

            filter.SelectedIndex = 0;
            // Choosing Genre with no key lists the roms that have a genre, which leaves out Zelda.
            Assert.Equal(new[] { "Super Mario Bros", "Mario Kart" }, Listed());
            Assert.Equal(new[] { "Super Mario Bros" }, Filter("platform"));
            // With match word every word of the key has to be found in the genre.
            Assert.Equal(new[] { "Super Mario Bros" }, Filter("action platform", true));
            Assert.Empty(Filter("plat", true));
            Assert.Empty(Filter("platform", false, true));
            Assert.Equal(new[] { "Mario Kart" }, Filter("Racing", true, true));

            // Switching to Year keeps the last key, Racing, and no rom's year matches it.
            filter.SelectedIndex = 1;
            Assert.Empty(Listed());
        }

        [Fact]
        public void InfoTabsShowTheSelectedRomAndEmptyAreasCollapse()
        {
            StartOnNes();
            TabControl topLeft = Get<TabControl>(main, "tabControl_TopLeft");
            Assert.Equal(new[] { "Genre", "Year" }, topLeft.TabPages.Cast<TabPage>().Select(page => page.Text));
            Assert.Equal(1, Get<TabControl>(main, "tabControl_DownLeft").TabCount);
            // The info area with no tabs collapses, while the left area that has tabs stays open.
            Assert.True(Get<SplitContainer>(main, "splitContainer_infoTabs_main").Panel2Collapsed);
            Assert.False(Get<SplitContainer>(main, "splitContainer_infoTabs_Left").Panel1Collapsed);
            SplitContainer left = Get<SplitContainer>(main, "splitContainer_infoTabs_Left");
            main.Height += 100;
            // After resizing, the left splitter sits at half its height.
            Assert.Equal(left.Height / 2, left.SplitterDistance);

            roms.Items[1].Selected = true;
            ICControl genre = (ICControl)topLeft.TabPages[0].Controls[0];
            // Selecting Mario Kart shows its genre, and the control reports that it has
            // information.
            Assert.Equal("Racing", genre.Controls[0].Text);
            Assert.True(genre.IsInfoOk);

            // Reopening the profile builds the tabs anew.
            main.Close();
            main = Start(WriteProfile());
            // After reopening there are 2 top-left tabs and 3 ICControls, so nothing is doubled.
            Assert.Equal(2, Get<TabControl>(main, "tabControl_TopLeft").TabCount);
            Assert.Equal(3, Get<System.Collections.Generic.List<ICControl>>(main, "iccontrols").Count);
        }

        [Fact]
        public void TabsPrioritySelectsTheFirstICThatHasInformation()
        {
            StartOnNes();
            TabControl topLeft = Get<TabControl>(main, "tabControl_TopLeft");

            roms.Items[0].Selected = true;
            Assert.Equal(0, topLeft.SelectedIndex);
            roms.Items[1].Selected = true;
            Assert.Equal(1, topLeft.SelectedIndex);
            roms.Items[2].Selected = true;
            // Selecting a rom moves the top-left tab by priority; for the third rom the tab stays
            // at index 1.
            Assert.Equal(1, topLeft.SelectedIndex);

            // With priority off, selecting the first rom leaves the tab where the last selection
            // put it.
            Program.ProfileManager.Profile.TabsPriorityEnabled = false;
            roms.Items[0].Selected = true;
            Assert.Equal(1, topLeft.SelectedIndex);
        }

        [Fact]
        public void DoubleClickPlaysTheRomWithTheEmulatorAndClosingEndsIt()
        {
            // A stub emulator script placed relative to the startup folder takes the place of the
            // emulator program.
            string stub = Path.GetFullPath(Path.Combine(Utilities.HelperTools.StartupFolder, "../../../../stubs/emulator.sh"));
            StartOnNes();
            Program.ProfileManager.Profile.ConsoleGroups[0].Consoles[0].Emulators[0].ProgramPath = stub;

            roms.Items[1].Selected = true;
            Call(roms, "OnDoubleClick", System.EventArgs.Empty);
            System.Diagnostics.Process emulator = Get<System.Diagnostics.Process>(main, "emuProcess");
            // The wait lets the process start before its command line is read.
            System.Threading.Thread.Sleep(500);
            string commandLine = File.ReadAllText("/proc/" + emulator.Id + "/cmdline");
            // /proc cmdline separates arguments with NUL, so the stub is followed by the rom's
            // full path as its own argument.
            Assert.Contains(stub + "\0" + Path.Combine(Folder, "Mario Kart.nes"), commandLine);

            main.Close();
            // CloseEmuInProgramExit defaults to true, so closing the window ends the emulator
            // within 5 s.
            Assert.True(emulator.WaitForExit(5000));
        }
    }
}
