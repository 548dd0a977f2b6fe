/*
 * Drives the detect-files dialog for the snapshots container on the NES console and checks which
 * files in the shots folder get attached to which roms. The constructor creates that folder, the
 * rom files and a profile whose first rom points at Mario.nes. Detect loads the profile only while
 * ProfileManager.FilePath is empty, so a second run in the same test works on the results of the
 * first. Files reads back the attached names.
 */
using PELBEDOR.EO.Base;
using PELBEDOR.EO.Controls;
using PELBEDOR.EO.Forms;
using PELBEDOR.Utilities;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PELBEDOR.EO.Tests
{
    // The NES console holds the roms Mario.nes, Mario Kart.nes and Zelda.nes; a folder holds snapshots and a text file.
    public class DetectTests : ProgramTest
    {
        private readonly string shots;
        private readonly string path;

        public DetectTests()
        {
            shots = Path.Combine(Folder, "shots");
            Directory.CreateDirectory(shots);
            foreach (string file in new[] { "Mario.png", "Super Mario.png", "Zelda 2.png", "Zelda.txt" })
                File.WriteAllText(Path.Combine(shots, file), file);
            foreach (string rom in new[] { "Mario.nes", "Mario Kart.nes", "Zelda.nes" })
                File.WriteAllText(Path.Combine(Folder, rom), rom);
            // The first rom is pointed at Mario.nes, one of the files written just above.
            path = WriteProfile(ProfileXml.Replace("Super Mario Bros.nes", "Mario.nes"));
        }

        private static string[] Files(Rom rom)
        {
            // A rom with no snapshots item gives an empty array; names are cut to file names and
            // sorted, so the asserts depend neither on detection order nor on the folder path.
            InformationContainerFilesInFolderItem item = (InformationContainerFilesInFolderItem)rom.GetICItem("snapshots");
            return item == null ? new string[0] : item.Files.Select(Path.GetFileName).OrderBy(file => file).ToArray();
        }

        private Base.Console Nes
        {
            // Read on each use, so it follows whichever profile ProfileManager holds now.
            get { return Program.ProfileManager.Profile.ConsoleGroups[0].Consoles[0]; }
        }

        // Opens the dialog on the NES console, sets it up and runs Detect until the dialog closes.
        private void Detect(Action<Frm_IC_DetectFilesInFolderType> setUp)
        {
            if (Program.ProfileManager.FilePath == "")
                Program.ProfileManager.Load(path);
            Frm_IC_DetectFilesInFolderType dialog = new Frm_IC_DetectFilesInFolderType(Nes, "snapshots");
            dialog.Show();
            // The folder is added before the test's own set-up, which may clear the list again.
            Get<ListBox>(dialog, "listBox1").Items.Add(shots);
            setUp(dialog);
            Get<Button>(dialog, "button1").PerformClick();
            Stopwatch watch = Stopwatch.StartNew();
            // The run ends with the dialog disposing itself; DoEvents keeps its messages flowing,
            // and the 10000 ms cap stops a run that never closes from hanging the test, which the
            // assert then fails.
            while (!dialog.IsDisposed && watch.ElapsedMilliseconds < 10000)
                Application.DoEvents();
            Assert.True(dialog.IsDisposed);
        }

        private static void Check(Form dialog, string checkBox, bool value)
        {
            Get<CheckBox>(dialog, checkBox).Checked = value;
        }

        [Fact]
        public void DetectFromTheMainMenuAttachesFilesByName()
        {
            Frm_Main main = StartOnNes(path);
            Get<ListView>(main, "ManagedListView1").Items[0].Selected = true;
            Get<ToolStripMenuItem>(main, "editToolStripMenuItem").ShowDropDown();
            ToolStripItem snapshots = Get<ToolStripMenuItem>(main, "detectToolStripMenuItem").DropDownItems[0];
            Assert.Equal("Snapshots", snapshots.Text);

            bool hiddenUntilRun = false;
            System.Collections.Generic.List<string> captions = OnModal(form =>
            {
                // Records that the progress bar and status label are hidden before the run starts.
                hiddenUntilRun = !Get<ProgressBar>(form, "progressBar1").Visible && !Get<Label>(form, "status_label1").Visible;
                Get<ListBox>(form, "listBox1").Items.Add(shots);
                Check(form, "checkBox_turbo", false);
                Get<Button>(form, "button1").PerformClick();
            });
            snapshots.PerformClick();

            // The menu item opened exactly one dialog, titled after the Snapshots container.
            Assert.Equal(new[] { "Detect Snapshots files" }, captions);
            Assert.True(hiddenUntilRun);
            // With turbo off both Mario files go to the first rom; Zelda gets only Zelda 2.png, as
            // Zelda.txt is left out under the default .png type.
            Assert.Equal(new[] { "Mario.png", "Super Mario.png" }, Files(Nes.Roms[0]));
            Assert.Equal(new[] { "Zelda 2.png" }, Files(Nes.Roms[2]));
            // The run sets the window's Save flag, and the down-left tab's ICControl already lists
            // the new full path for the selected first rom.
            Assert.True(Get<bool>(main, "Save"));
            ICControl shown = (ICControl)Get<TabControl>(main, "tabControl_DownLeft").TabPages[0].Controls[0];
            Assert.Contains(Path.Combine(shots, "Super Mario.png"), shown.Controls[0].Text);

            // A new dialog for the same container starts with the folder used in the last run.
            Frm_IC_DetectFilesInFolderType again = new Frm_IC_DetectFilesInFolderType(Nes, "snapshots");
            Assert.Equal(new object[] { shots }, Get<ListBox>(again, "listBox1").Items.Cast<object>());
            again.Dispose();
        }

        [Fact]
        public void MatchFileNameAndCaseSensitiveNarrowTheMatches()
        {
            // This lower-case file is attached by neither of the two runs below.
            File.WriteAllText(Path.Combine(shots, "mario 3.png"), "");
            Detect(dialog =>
            {
                Check(dialog, "checkBox_turbo", false);
                Check(dialog, "checkBox_matchFileName", true);
            });
            // With match file name only Mario.png is kept for the first rom, and Zelda 2.png no
            // longer qualifies for Zelda.
            Assert.Equal(new[] { "Mario.png" }, Files(Nes.Roms[0]));
            Assert.Empty(Files(Nes.Roms[2]));

            Detect(dialog =>
            {
                Check(dialog, "checkBox_turbo", false);
                Check(dialog, "checkBox_caseSensitive", true);
            });
            // The second run works on the first run's profile but clears each rom's list by
            // default, so both Mario files come back while case-sensitive matching leaves out
            // mario 3.png.
            Assert.Equal(new[] { "Mario.png", "Super Mario.png" }, Files(Nes.Roms[0]));
        }

        [Fact]
        public void TurboGivesEachFileToOneRomAndDoubleStageMatchesAgain()
        {
            Detect(dialog => { });
            // Turbo is on by default and gives each file to one rom, so the first rom keeps only
            // one of the two Mario files.
            Assert.Single(Files(Nes.Roms[0]));
            Assert.Equal(new[] { "Zelda 2.png" }, Files(Nes.Roms[2]));

            Detect(dialog =>
            {
                Check(dialog, "checkBox_turbo", false);
                Check(dialog, "checkBox_doubleStage", true);
                // Checking double stage turns turbo back on and locks it.
                Assert.True(Get<CheckBox>(dialog, "checkBox_turbo").Checked);
                Assert.False(Get<CheckBox>(dialog, "checkBox_turbo").Enabled);
            });
            // Double stage gives the first rom both Mario files, as the run with turbo off does.
            Assert.Equal(new[] { "Mario.png", "Super Mario.png" }, Files(Nes.Roms[0]));
            Assert.Equal(new[] { "Zelda 2.png" }, Files(Nes.Roms[2]));
        }

        [Fact]
        public void ClearingDropsARomsEarlierFilesAndKeepingLeavesThem()
        {
            // Loading here makes Detect skip its own load, so the old.png item added next stays in
            // the profile the dialog works on.
            Program.ProfileManager.Load(path);
            Nes.Roms[2].ICItems.Add(new InformationContainerFilesInFolderItem("snapshots") { Files = { "old.png" } });

            Detect(dialog => Check(dialog, "checkBox_clearRomCollection", false));
            // With clearing off the earlier file stays beside the new one; Files sorts the names,
            // so old.png comes first.
            Assert.Equal(new[] { "old.png", "Zelda 2.png" }, Files(Nes.Roms[2]));

            Detect(dialog => { });
            // The default run clears the rom's list first, leaving only the new match.
            Assert.Equal(new[] { "Zelda 2.png" }, Files(Nes.Roms[2]));
        }

        [Fact]
        public void TypedFileTypesAreDetectedAndResetBringsBackTheContainers()
        {
            Detect(dialog =>
            {
                Get<TextBox>(dialog, "textBox_types").Text = ".txt";
                Check(dialog, "checkBox_turbo", false);
            });
            // Typing .txt replaces the default type, so only Zelda.txt is attached and the first
            // rom gets nothing.
            Assert.Empty(Files(Nes.Roms[0]));
            Assert.Equal(new[] { "Zelda.txt" }, Files(Nes.Roms[2]));

            Frm_IC_DetectFilesInFolderType again = new Frm_IC_DetectFilesInFolderType(Nes, "snapshots");
            again.Show();
            Get<TextBox>(again, "textBox_types").Text = ".txt";
            // button4 puts the container's own extension list back into the box, which for
            // snapshots is .png.
            Get<Button>(again, "button4").PerformClick();
            Assert.Equal(".png", Get<TextBox>(again, "textBox_types").Text);
            again.Dispose();
        }

        [Fact]
        public void BackupRunAttachesTheFirstListedFileFoundByHash()
        {
            string backup = Path.Combine(Folder, "info.eoib");
            // The backup names the rom with the SHA-1 of Mario.nes, lists file hashes in order
            // under $Files, and gives the folder to search under $Folders.
            File.WriteAllLines(backup, new[]
            {
                "$Rom", "Name=Mario", "Sha1=" + HelperTools.CalculateSHA1(Path.Combine(Folder, "Mario.nes")),
                "$Files", "Sha1=0000", "Sha1=" + HelperTools.CalculateSHA1(Path.Combine(shots, "Super Mario.png")),
                "Sha1=" + HelperTools.CalculateSHA1(Path.Combine(shots, "Mario.png")), "",
                "$Folders", "Folder=" + shots
            });

            Detect(dialog =>
            {
                Get<ListBox>(dialog, "listBox1").Items.Clear();
                // The OK answer with the backup path is for the file dialog that button3 opens.
                Answer(DialogResult.OK, backup);
                Get<Button>(dialog, "button3").PerformClick();
                // Loading the backup refills the emptied folder list from its $Folders entry and
                // checks the use-backup box.
                Assert.Equal(new object[] { shots }, Get<ListBox>(dialog, "listBox1").Items.Cast<object>());
                Assert.True(Get<CheckBox>(dialog, "checkBox_UseBackup").Checked);
            });
            // The first listed hash that matches a file wins: Super Mario.png is listed before
            // Mario.png, so only it is attached, and Zelda, which has no entry in the backup, gets
            // nothing.
            Assert.Equal(new[] { "Super Mario.png" }, Files(Nes.Roms[0]));
            Assert.Empty(Files(Nes.Roms[2]));
        }
    }
}
