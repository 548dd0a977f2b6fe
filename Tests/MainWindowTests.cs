/*
 * Tests the main window on the sample profile: the console tree with its drawing, expanding,
 * selecting, renaming and moving up, the emulators panel and button panels, saving as, the
 * recent-profiles menu, closing and the language choice. Each test starts the window, acts through
 * controls read by name with Get, and checks both the controls and Program.ProfileManager's
 * profile or Program.Settings. Where a message or file dialog comes up, Answer is called first
 * with the result to give it.
 */
using PELBEDOR.EO.Base;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PELBEDOR.EO.Tests
{
    public class MainWindowTests : ProgramTest
    {
        private static string[] Texts(IEnumerable<object> items)
        {
            // Items must be tree nodes or list view items; any other type fails the cast.
            return items.Select(item => item is TreeNode ? ((TreeNode)item).Text : ((ListViewItem)item).Text).ToArray();
        }

        // Edits a node's label as the user does: the edit box's text, then Enter.
        private static void Rename(TreeView tree, TreeNode node, string label)
        {
            tree.SelectedNode = node;
            node.BeginEdit();
            // Takes the first TextBox among the tree's child controls as the label edit box.
            tree.Controls.OfType<TextBox>().First().Text = label;
            // Passing false commits the edit rather than cancelling it, which runs the window's
            // rename handling.
            node.EndEdit(false);
        }

        [Fact]
        public void StartShowsTheProfileTreeAndAddsItToTheRecentList()
        {
            string path = WriteProfile();
            Frm_Main main = Start(path);

            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            Assert.Equal(new[] { "Nintendo", "Sega" }, Texts(tree.Nodes.Cast<object>()));
            Assert.Equal(new[] { "Platform", "Racing" }, Texts(tree.Nodes[0].Nodes[0].Nodes.Cast<object>()));
            // Opening a profile puts its path first in the recent list and in the recent menu.
            Assert.Equal(path, Program.Settings.RecentProfiles[0]);
            Assert.Equal(path, Get<ToolStripMenuItem>(main, "recentToolStripMenuItem").DropDownItems[0].Text);
        }

        [Fact]
        public void TreeIsOwnerDrawnResizedByTheTrackBarAndExpandedLeftOfANode()
        {
            Frm_Main main = Start(WriteProfile());
            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            TrackBar trackBar = Get<TrackBar>(main, "trackBar_consolesImageSize");

            // The image size follows the track bar only once the scroll event runs, so OnScroll is
            // called by hand.
            trackBar.Value = 40;
            Call(trackBar, "OnScroll", System.EventArgs.Empty);
            Assert.Equal(new Size(40, 40), Get<ImageList>(main, "imageList_consoles").ImageSize);

            // A selected group without focus is drawn on light gray, right of its arrow.
            tree.SelectedNode = tree.Nodes[0];
            using (Bitmap bitmap = new Bitmap(200, 50))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Call(tree, "OnDrawNode", new DrawTreeNodeEventArgs(graphics, tree.Nodes[0], new Rectangle(0, 0, 200, 44), TreeNodeStates.Selected));
                // At x 20 the selected row is filled light gray, while at x 8, where the arrow
                // sits, the tree's back colour is left.
                Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(20, 30).ToArgb());
                Assert.Equal(tree.BackColor.ToArgb(), bitmap.GetPixel(8, 30).ToArgb());
            }

            // A click at x 5, left of the group's text, toggles its expansion; a console one level
            // down needs x 15.
            Click(tree, tree.Nodes[0], 5);
            Assert.True(tree.Nodes[0].IsExpanded);
            Click(tree, tree.Nodes[0].Nodes[0], 15);
            Assert.True(tree.Nodes[0].Nodes[0].IsExpanded);
            // The same click again collapses the group.
            Click(tree, tree.Nodes[0], 5);
            Assert.False(tree.Nodes[0].IsExpanded);
        }

        [Fact]
        public void SelectingAConsoleOrCategoryListsItsRomsAndEmulators()
        {
            Frm_Main main = StartOnNes(WriteProfile());
            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            ListView roms = Get<ListView>(main, "ManagedListView1");
            ListView emulators = Get<ListView>(main, "listView_emulators");

            // StartOnNes shows all three NES roms and the console's single emulator.
            Assert.Equal(new[] { "Super Mario Bros", "Mario Kart", "Zelda" }, Texts(roms.Items.Cast<object>()));
            Assert.Equal(new[] { "Emu" }, Texts(emulators.Items.Cast<object>()));

            // Selecting the Racing category narrows the list to its one rom, while the emulators
            // stay those of the console.
            Click(tree, tree.Nodes[0].Nodes[0].Nodes[1]);
            Assert.Equal(new[] { "Mario Kart" }, Texts(roms.Items.Cast<object>()));
            Assert.Single(emulators.Items);

            // A group lists neither roms nor emulators.
            Click(tree, tree.Nodes[1]);
            Assert.Empty(roms.Items);
            Assert.Empty(emulators.Items);
        }

        [Fact]
        public void RenamingChangesTheProfileAndCarriesACategoryToItsRoms()
        {
            Frm_Main main = Start(WriteProfile());
            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            Profile profile = Program.ProfileManager.Profile;

            // The three renames hit one node at each level: a group, a console and a category.
            Rename(tree, tree.Nodes[1], "Sega Games");
            Rename(tree, tree.Nodes[0].Nodes[1], "Super NES");
            Rename(tree, tree.Nodes[0].Nodes[0].Nodes[1], "Kart");

            Assert.Equal("Sega Games", profile.ConsoleGroups[1].Name);
            Assert.Equal("Super NES", profile.ConsoleGroups[0].Consoles[1].Name);
            Base.Console nes = profile.ConsoleGroups[0].Consoles[0];
            Assert.Equal("Kart", nes.Categories[1].Name);
            // Renaming the category also renames it in the roms that carry it, and a rom of
            // another category keeps its own.
            Assert.Equal(new[] { "Kart" }, nes.Roms[1].Categories);
            Assert.Equal(new[] { "Platform" }, nes.Roms[0].Categories);
            // A rename sets the window's Save flag.
            Assert.True(Get<bool>(main, "Save"));
        }

        [Fact]
        public void RenamingToATakenOrEmptyNameIsRefused()
        {
            Frm_Main main = Start(WriteProfile());
            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            List<string> captions = new List<string>();

            foreach (TreeNode node in new[] { tree.Nodes[1], tree.Nodes[0].Nodes[1], tree.Nodes[0].Nodes[0].Nodes[1] })
            {
                // A sibling's name is taken; the first node of a level has no previous node and
                // uses the next one.
                string taken = node.PrevNode != null ? node.PrevNode.Text : node.NextNode.Text;
                string name = node.Text;
                // Each refused rename shows one message with caption Rename, answered OK.
                List<string> seen = Answer(DialogResult.OK);
                Rename(tree, node, taken);
                captions.AddRange(seen);
                Assert.Equal(name, node.Text);
            }
            Assert.Equal(new[] { "Rename", "Rename", "Rename" }, captions);

            // An empty name is refused too, leaving tree, profile and Save flag unchanged.
            Rename(tree, tree.Nodes[0], "");
            Assert.Equal("Nintendo", tree.Nodes[0].Text);
            Assert.Equal("Nintendo", Program.ProfileManager.Profile.ConsoleGroups[0].Name);
            Assert.False(Get<bool>(main, "Save"));
        }

        [Fact]
        public void MoveUpMovesAGroupConsoleOrCategoryInTreeAndProfile()
        {
            Frm_Main main = Start(WriteProfile());
            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            ToolStripButton moveUp = Get<ToolStripButton>(main, "toolStripButton4");
            ConsolesGroup nintendo = Program.ProfileManager.Profile.ConsoleGroups[0];
            Base.Console nes = nintendo.Consoles[0];

            // Nodes are expanded so that the console and category nodes selected below are shown.
            tree.ExpandAll();
            Click(tree, tree.Nodes[1]);
            Assert.True(moveUp.Enabled);
            // Moving Sega up swaps the two groups in the profile and in the tree, and the moved
            // node stays selected.
            moveUp.PerformClick();
            Assert.Equal(new[] { "Sega", "Nintendo" }, Program.ProfileManager.Profile.ConsoleGroups.Select(g => g.Name));
            Assert.Equal(new[] { "Sega", "Nintendo" }, Texts(tree.Nodes.Cast<object>()));
            Assert.Same(tree.Nodes[0], tree.SelectedNode);

            // Nintendo is now Nodes[1], so its second console SNES is reached through it.
            tree.SelectedNode = tree.Nodes[1].Nodes[1];
            moveUp.PerformClick();
            Assert.Equal(new[] { "SNES", "NES" }, nintendo.Consoles.Select(c => c.Name));
            Assert.Equal(new[] { "SNES", "NES" }, Texts(tree.Nodes[1].Nodes.Cast<object>()));
            Assert.Equal("SNES", tree.SelectedNode.Text);

            // After the swap NES is Nodes[1].Nodes[1]; its second category Racing moves up, and
            // nes still refers to the same console object.
            tree.SelectedNode = tree.Nodes[1].Nodes[1].Nodes[1];
            moveUp.PerformClick();
            Assert.Equal(new[] { "Racing", "Platform" }, nes.Categories.Select(c => c.Name));
            Assert.Equal(new[] { "Racing", "Platform" }, Texts(tree.Nodes[1].Nodes[1].Nodes.Cast<object>()));

            // The first one stays where it is.
            moveUp.PerformClick();
            Assert.Equal(new[] { "Racing", "Platform" }, nes.Categories.Select(c => c.Name));
            // Every move above set the Save flag.
            Assert.True(Get<bool>(main, "Save"));
        }

        [Fact]
        public void EmulatorsPanelIsShownAndHiddenAndRemembered()
        {
            Frm_Main main = Start();
            SplitContainer split = Get<SplitContainer>(main, "splitContainer_Roms_EmuPanel");

            // The menu item collapses the emulators panel and unchecks the toolbar button, so both
            // controls stay in step.
            Get<ToolStripMenuItem>(main, "emuPanelToolStripMenuItem").PerformClick();
            Assert.True(split.Panel2Collapsed);
            Assert.False(Get<ToolStripButton>(main, "toolStripButton_emuPanel").Checked);
            // Closing saves the settings, which the next Start reads back.
            main.Close();

            main = Start();
            // The hidden panel is remembered in EmuPanelVisible and applied when the window is
            // built.
            Assert.False(Program.Settings.EmuPanelVisible);
            Assert.True(Get<SplitContainer>(main, "splitContainer_Roms_EmuPanel").Panel2Collapsed);
            // The toolbar button opens the panel again and checks the menu item.
            Get<ToolStripButton>(main, "toolStripButton_emuPanel").PerformClick();
            Assert.False(Get<SplitContainer>(main, "splitContainer_Roms_EmuPanel").Panel2Collapsed);
            Assert.True(Get<ToolStripMenuItem>(main, "emuPanelToolStripMenuItem").Checked);
        }

        [Fact]
        public void EnteringTheConsolesTabOrEmulatorsBoxShowsItsButtons()
        {
            Frm_Main main = Start(WriteProfile());
            Get<TreeView>(main, "treeView_consoles").SelectedNode = Get<TreeView>(main, "treeView_consoles").Nodes[0];

            // OnEnter is called directly; with a group selected, entering the consoles tab shows
            // its button panel and enables the move-up and split buttons.
            Call(Get<TabPage>(main, "tabPage5"), "OnEnter", System.EventArgs.Empty);
            Assert.True(Get<Panel>(main, "panel_belowConsoles").Visible);
            Assert.True(Get<ToolStripButton>(main, "toolStripButton4").Enabled);
            Assert.True(Get<ToolStripSplitButton>(main, "toolStripSplitButton2").Enabled);
            Call(Get<TabPage>(main, "tabPage5"), "OnLeave", System.EventArgs.Empty);
            Assert.False(Get<Panel>(main, "panel_belowConsoles").Visible);

            // Entering the emulators box shows its own panel, with toolStripSplitButton3 disabled.
            Call(Get<GroupBox>(main, "groupBox2"), "OnEnter", System.EventArgs.Empty);
            Assert.True(Get<Panel>(main, "panel_belowEmulators").Visible);
            Assert.False(Get<ToolStripSplitButton>(main, "toolStripSplitButton3").Enabled);
        }

        [Fact]
        public void SaveAsWritesTheWholeProfileThatLoadsBack()
        {
            Frm_Main main = Start(WriteProfile());
            string saved = Path.Combine(Folder, "saved.eop");

            // The OK answer with a path is for the save-as file dialog.
            Answer(DialogResult.OK, saved);
            Get<ToolStripMenuItem>(main, "saveAsToolStripMenuItem").PerformClick();

            Assert.Equal(saved, Program.ProfileManager.FilePath);
            // A separate ProfileManager reads the file back, so the checks cover only what was
            // written.
            ProfileManager loaded = new ProfileManager();
            Assert.True(loaded.Load(saved));
            Base.Console nes = loaded.Profile.ConsoleGroups[0].Consoles[0];
            Assert.Equal(new[] { "Nintendo", "Sega" }, loaded.Profile.ConsoleGroups.Select(g => g.Name));
            Assert.Equal(new[] { "Platform", "Racing" }, nes.Categories.Select(c => c.Name));
            Assert.Equal(Path.Combine(Folder, "Mario Kart.nes"), nes.Roms[1].Path);
            Assert.Equal(new[] { "Racing" }, nes.Roms[1].Categories);
            Assert.Equal("emulator.sh", nes.Emulators[0].ProgramPath);
            Assert.Equal("1992", ((RomDataICItem)nes.Roms[1].GetICItem("year")).Text);
            // A rom without a year item still has none after the round trip.
            Assert.Null(nes.Roms[2].GetICItem("year"));
            Assert.Equal(new[] { ".png" }, ((FilesInFolderInformationContainer)nes.GetICElementByID("snapshots").ParentContainer).Extensions);
            // Each container keeps its tab area, and the top-left priority keeps its order, Year
            // before Genre.
            Assert.Equal(InformationContainerTabsPanel.DownLeft, loaded.Profile.InformationContainers[2].TabsPanel);
            Assert.Equal(new[] { "Year", "Genre" }, loaded.Profile.TabsPriority_TopLeft);
        }

        [Fact]
        public void RecentMenuOpensAProfileAndDropsAMissingOne()
        {
            string path = WriteProfile();
            string missing = Path.Combine(Folder, "missing.eop");
            Frm_Main main = Start();
            Program.Settings.RecentProfiles.AddRange(new[] { missing, path });
            // RefreshRecents rebuilds the menu from the list changed by hand just above.
            Call(main, "RefreshRecents");
            ToolStripMenuItem recent = Get<ToolStripMenuItem>(main, "recentToolStripMenuItem");

            // Item 1 is the existing profile: it opens, and its path moves to the front ahead of
            // the missing one.
            recent.DropDownItems[1].PerformClick();
            Assert.Equal(2, Get<TreeView>(main, "treeView_consoles").Nodes.Count);
            Assert.Equal(new[] { path, missing }, Program.Settings.RecentProfiles);

            // The missing profile now sits at item 1; opening it brings a message answered OK.
            Answer(DialogResult.OK);
            recent.DropDownItems[1].PerformClick();
            // The missing path is dropped from both the settings list and the menu.
            Assert.Equal(new[] { path }, Program.Settings.RecentProfiles);
            Assert.Equal(new[] { path }, recent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void ClosingSavesTheProfileClearsTempAndSavesSettings()
        {
            string path = WriteProfile();
            string temp = Path.Combine(Utilities.HelperTools.StartupFolder, "Temp");
            Directory.CreateDirectory(temp);
            File.WriteAllText(Path.Combine(temp, "left.txt"), "");
            Frm_Main main = Start(path);
            // With AlwaysSaveProfileWhenExit on, closing saves without asking.
            Program.Settings.AlwaysSaveProfileWhenExit = true;
            // The name is changed on the model directly, without the Save flag, and is still
            // written on close.
            Program.ProfileManager.Profile.ConsoleGroups[1].Name = "Sega Games";

            main.Close();

            Assert.Contains("Sega Games", File.ReadAllText(path));
            // Closing empties the Temp folder under the startup folder, removing the file left
            // there above.
            Assert.Empty(Directory.GetFileSystemEntries(temp));
            // The settings file is written on close and keeps AlwaysSaveProfileWhenExit.
            Assert.True(Settings.Load().AlwaysSaveProfileWhenExit);
        }

        [Fact]
        public void ClosingWithChangesAsksAndCancelKeepsTheWindow()
        {
            string path = WriteProfile();
            Frm_Main main = Start(path);
            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            Rename(tree, tree.Nodes[1], "Sega Games");

            // Cancel on the unsaved-changes question keeps the window open.
            Answer(DialogResult.Cancel);
            main.Close();
            Assert.False(main.IsDisposed);
            // A cancelled close writes no settings file.
            Assert.False(File.Exists(Settings.FilePath));

            // No closes the window without saving the renamed profile, but the settings are still
            // written.
            Answer(DialogResult.No);
            main.Close();
            Assert.True(main.IsDisposed);
            Assert.DoesNotContain("Sega Games", File.ReadAllText(path));
            Assert.True(File.Exists(Settings.FilePath));

            main = Start(path);
            tree = Get<TreeView>(main, "treeView_consoles");
            Rename(tree, tree.Nodes[1], "Sega Games");
            // Yes saves the profile before closing.
            Answer(DialogResult.Yes);
            main.Close();
            Assert.Contains("Sega Games", File.ReadAllText(path));
        }

        [Fact]
        public void PickedLanguageIsUsedAfterARestart()
        {
            Frm_Main main = Start();
            ToolStripMenuItem language = Get<ToolStripMenuItem>(main, "languageToolStripMenuItem");
            // The language menu has one item per supported language, and only English is checked
            // at first.
            Assert.Equal(new[] { true, false }, language.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked));

            // Choosing French shows one message, Apply language, and stores fr-FR in the settings.
            List<string> captions = Answer(DialogResult.OK);
            language.DropDownItems[1].PerformClick();
            Assert.Equal(new[] { "Apply language" }, captions);
            Assert.Equal("fr-FR", Program.Settings.Language);
            main.Close();

            main = Start();
            language = Get<ToolStripMenuItem>(main, "languageToolStripMenuItem");
            Assert.True(((ToolStripMenuItem)language.DropDownItems[1]).Checked);
            // Start sets CurrentUICulture from Settings.Language, so after the restart GetString
            // returns the French text.
            Assert.Equal("Renommer", Program.ResourceManager.GetString("MessageCaption_Rename"));
        }
    }
}
