/*
 * Attaches files found in user-chosen folders to each rom of a console, storing their paths under
 * one information container's item on the rom. The constructor fills the folder list and extension
 * box from the console item; the detect button copies every option into fields and starts a worker
 * thread running either Progress, which matches by file name, or ProgressOfBackup, which matches
 * by SHA1 against a backup file. The worker only writes currentStatus and currentPercent, which
 * timer1_Tick copies to the label and progress bar, and Done marshals the final close back to the
 * UI thread. Closing saves the folder list back to the item and, while the worker is still alive,
 * asks before aborting it.
 */
using PELBEDOR.EO.Base;
using PELBEDOR.Forms;
using PELBEDOR.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace PELBEDOR.EO.Forms
{
    using Console = PELBEDOR.EO.Base.Console;

    public partial class Frm_IC_DetectFilesInFolderType : Form
    {
        /// <summary>
        /// Looked up in the executing assembly; every caption, message and status string comes from
        /// it.
        /// </summary>
        ResourceManager resources;

        private Console console;
        private ICFilesInFolderConsoleItem item;
        bool isMultiDetect;
        private Thread mainThread;
        /// <summary>
        /// Set by CloseAsDone just before Close, so the FormClosing handler does not treat a
        /// finished worker as still running and cancel the close.
        /// </summary>
        private bool progressDone;
        /// <summary>
        /// Written by the worker thread and read by timer1_Tick on the UI thread; the percent stays
        /// within 0 to 100, the progress bar's default range.
        /// </summary>
        private int currentPercent;
        private string currentStatus = "";

        /// <summary>
        /// Snapshot of the checkboxes taken in button1_Click before the worker starts, so the
        /// worker reads these fields rather than the controls.
        /// </summary>
        private bool includeSubFolders;
        private bool caseSensitive;
        private bool matchFileName;
        private bool ignoreThatHaveNumbers;
        private bool turbo;
        private bool doubleStage;
        private bool clearRomsCollection;
        private bool useBackup;
        private string backupPath;
        /// <summary>
        /// Compared with Path.GetExtension(file).ToLower(), so an entry must carry the leading dot
        /// and be lowercase: ".png" matches "A.PNG", while "png" or ".PNG" match nothing.
        /// </summary>
        private string[] extensions;

        public Frm_IC_DetectFilesInFolderType(Console console, string elementID)
        {
            InitializeComponent();

            resources = new ResourceManager("PELBEDOR.EO.Forms.LanguageResources.Resource", System.Reflection.Assembly.GetExecutingAssembly());

            this.console = console;
            // The cast throws InvalidCastException when the element is not an
            // ICFilesInFolderConsoleItem.
            this.item = (ICFilesInFolderConsoleItem)console.GetICElementByID(elementID);

            // Compares exact types, so a subclass of MultiDetect does not set the flag.
            foreach (Attribute att in item.GetType().GetCustomAttributes(false))
                if (att.GetType() == typeof(MultiDetect))
                {
                    this.isMultiDetect = true;
                    break;
                }

            // Remembered folders that no longer exist are left out here, and because closing
            // rewrites MemoryFolders from the list box, they are dropped for good.
            if (item.MemoryFolders != null)
                foreach (string item in this.item.MemoryFolders)
                    if (Directory.Exists(item))
                        this.listBox1.Items.Add(item);

            // Joins the extensions with commas and trims the trailing comma; with no extensions
            // temp stays empty and Substring(0, -1) throws ArgumentOutOfRangeException.
            string temp = "";
            foreach (string item in (this.item.ParentContainer as FilesInFolderInformationContainer).Extensions)
                temp += item + ",";
            temp = temp.Substring(0, temp.Length - 1);
            this.textBox_types.Text = temp;

            this.Text = resources.GetString("Detect") + " " + this.item.ParentContainer.Name + " " + resources.GetString("Files");
        }

        private void Done()
        {
            // Done runs on the worker thread, and Invoke blocks it until CloseAsDone has run on
            // the thread that owns the form.
            if (InvokeRequired)
                Invoke((Action)CloseAsDone);
            else
                CloseAsDone();
        }
        private void CloseAsDone()
        {
            this.progressDone = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Name-matching worker: gathers every file in the listed folders, then for each rom gets
        /// or creates the container's item and adds each file whose extension is listed and whose
        /// name passes the matching options.
        /// </summary>
        private void Progress()
        {
            this.currentStatus = resources.GetString("Status_Calculating") + " ...";
            currentPercent = 0;

            // False on the first pass; set true for the one extra pass that double stage allows.
            bool isDoubleStage = false;

            List<string> folders = new List<string>();
            foreach (string item in this.listBox1.Items)
                folders.Add(HelperTools.GetFullPath(item));

            List<string> files = new List<string>();
            foreach (string path in folders)
            {
                // The "*" pattern returns every file; a missing or unreadable folder makes
                // GetFiles throw on this thread.
                if (includeSubFolders)
                    files.AddRange(Directory.GetFiles(path, "*", SearchOption.AllDirectories));
                else
                    files.AddRange(Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly));
            }

            InformationContainerFilesInFolderItem tsItem;

            // Runs once, or twice when double stage is on; the second pass only sees the files
            // that turbo did not remove during the first.
            for (; ; )
            {
                int count = 0;
                foreach (Rom rom in console.Roms)
                {
                    if (rom.IsICItemExist(item.ParentContainer.ID))
                        tsItem = (InformationContainerFilesInFolderItem)rom.GetICItem(item.ParentContainer.ID);
                    else
                    {
                        tsItem = new InformationContainerFilesInFolderItem(item.ParentContainer.ID);
                        rom.ICItems.Add(tsItem);
                    }

                    // Clearing only on the first pass lets the second pass add to what the first
                    // one found.
                    if (clearRomsCollection && !isDoubleStage)
                        tsItem.Files = new List<string>();

                    // Example, case-insensitive: rom "Sonic.bin" gives "sonic", file "Sonic
                    // (USA).png" gives "sonic (usa)"; Contains matches it, while with
                    // matchFileName only "sonic.png" would.
                    foreach (string file in files)
                        if (extensions.Contains(Path.GetExtension(file).ToLower()))
                        {
                            string fileName = Path.GetFileNameWithoutExtension(file);
                            string romName = Path.GetFileNameWithoutExtension(rom.Path);

                            bool match = false;

                            if (!caseSensitive)
                            {
                                fileName = fileName.ToLower();
                                romName = romName.ToLower();
                            }

                            if (matchFileName)
                            {
                                if (fileName == romName)
                                    match = true;
                            }
                            else
                            {
                                if (fileName.Contains(romName))
                                    match = true;
                            }

                            if (match)
                            {
                                // Keeps a match unless the file name has digits and the rom name
                                // has none: rom "sonic" rejects "sonic 2", rom "sonic 2" keeps
                                // "sonic 2"; continue also skips the turbo removal below.
                                if (ignoreThatHaveNumbers)
                                {
                                    if (!fileName.IsStringContainsNumbers() || (fileName.IsStringContainsNumbers() && !romName.IsStringContainsNumbers()))
                                    {
                                        // GetDotPath form is used both for the duplicate check and
                                        // for storage, so a file is never listed twice for one
                                        // rom.
                                        if (!tsItem.Files.Contains(file.GetDotPath()))
                                            tsItem.Files.Add(file.GetDotPath());
                                    }
                                    else
                                        continue;
                                }
                                else
                                {
                                    if (!tsItem.Files.Contains(file.GetDotPath()))
                                        tsItem.Files.Add(file.GetDotPath());
                                }
                                if (turbo)
                                {
                                    // Turbo gives each file to at most one rom and each rom at
                                    // most one file per pass; the break must follow the Remove at
                                    // once, because advancing a List enumerator after the list
                                    // changed throws InvalidOperationException.
                                    files.Remove(file);
                                    break;
                                }
                            }
                        }

                    // Computed before count++, so with 4 roms the status reads 1/4 (0%), 2/4
                    // (25%), 3/4 (50%), 4/4 (75%); an empty rom list skips the loop and the
                    // division.
                    currentPercent = count * 100 / console.Roms.Count;
                    currentStatus = resources.GetString("Status_Detecting") + " " + (count + 1).ToString() + "/" + console.Roms.Count + " (" + currentPercent + "%)";
                    count++;
                }
                if (doubleStage && !isDoubleStage)
                    isDoubleStage = true;
                else
                    break;
            }

            Done();
        }

        /// <summary>
        /// Content-matching worker in three phases: hash every scanned file, parse the backup into
        /// rom hash to file hashes, then for each rom whose hash is listed add the first scanned
        /// file whose hash appears in its list.
        /// </summary>
        private void ProgressOfBackup()
        {
            this.currentStatus = resources.GetString("Status_Calculating") + " ...";
            currentPercent = 0;

            List<string> folders = new List<string>();
            foreach (string item in this.listBox1.Items)
                folders.Add(HelperTools.GetFullPath(item));

            List<string> files = new List<string>();
            foreach (string path in folders)
            {
                if (includeSubFolders)
                    files.AddRange(Directory.GetFiles(path, "*", SearchOption.AllDirectories));
                else
                    files.AddRange(Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly));
            }

            string[] backup = File.ReadAllLines(backupPath);

            // Add to the buffer the calculated sha1 of the current scanned files

            Dictionary<string, string> tempDicFolder = new Dictionary<string, string>();

            int count = 0;
            string sha1;
            foreach (string file in files)
            {
                sha1 = HelperTools.CalculateSHA1(file);
                // Files with identical content keep only the first path met.
                if (!tempDicFolder.Keys.Contains(sha1))
                    tempDicFolder.Add(sha1, file);

                currentPercent = count * 100 / files.Count;
                currentStatus = resources.GetString("Status_Buffering") + " " + (count + 1).ToString() + "/" + files.Count + " (" + currentPercent + "%)";
                count++;
            }

            // Read database and add it to a gloabl dictionary base on rom sha1

            Dictionary<string, string[]> globalDic = new Dictionary<string, string[]>();

            // A "$Rom" line opens a record, a "Sha1=" line sets the rom hash, and a "$Files" line
            // starts "Sha1=" entries ended by an empty line; "$Rom", "Sha1=A", "$Files", "Sha1=B",
            // "Sha1=C", "" yields globalDic[A] = {B, C}.
            for (int i = 0; i < backup.Length; i++)
            {
                if (backup[i] == "$Rom")
                {
                    i++;
                    string romSha1 = "";
                    List<string> sha1s = new List<string>();
                    while (true)
                    {
                        string[] parm = backup[i].Split('=');

                        if (parm[0] == "Sha1")
                            romSha1 = parm[1];

                        if (backup[i] == "$Files")
                        {
                            // A file ending without that empty line runs i past the array and
                            // throws IndexOutOfRangeException.
                            while (backup[i] != "")
                            {
                                parm = backup[i].Split('=');
                                if (parm[0] == "Sha1")
                                    sha1s.Add(parm[1]);
                                i++;
                            }
                            // A rom hash appearing in two records makes Add throw
                            // ArgumentException.
                            globalDic.Add(romSha1, sha1s.ToArray());
                            break;
                        }

                        i++;
                    }
                }
                // Progress here follows the line index, not the record count.
                currentPercent = i * 100 / backup.Length;
                currentStatus = resources.GetString("Status_ReadingDatabaseFile") + " " + (i + 1).ToString() + "/" + backup.Length + " (" + currentPercent + "%)";
            }

            // Check roms

            count = 0;

            foreach (Rom rom in console.Roms)
            {
                if (globalDic.Keys.Contains(HelperTools.CalculateSHA1(rom.Path)))
                {
                    string[] temp = globalDic[HelperTools.CalculateSHA1(rom.Path)];


                    // GetICItem returning null is treated as a missing item, which is then created
                    // with an empty list.
                    InformationContainerFilesInFolderItem tsItem = (InformationContainerFilesInFolderItem)rom.GetICItem(item.ParentContainer.ID);
                    if (tsItem == null)
                    {
                        tsItem = new InformationContainerFilesInFolderItem(item.ParentContainer.ID);
                        tsItem.Files = new List<string>();
                        rom.ICItems.Add(tsItem);
                    }

                    if (tsItem.Files == null)
                        tsItem.Files = new List<string>();
                    else
                        if (clearRomsCollection)
                        tsItem.Files = new List<string>();

                    // Only the first hash found among the scanned files is added per rom, and
                    // names, case and double stage play no part.
                    foreach (string item in temp)
                        if (tempDicFolder.Keys.Contains(item))
                        {
                            tsItem.Files.Add(tempDicFolder[item].GetDotPath());
                            break;
                        }
                }

                currentPercent = count * 100 / console.Roms.Count;
                currentStatus = resources.GetString("Status_Detecting") + " " + (count + 1).ToString() + "/" + console.Roms.Count + " (" + currentPercent + "%)";
                count++;
            }

            Done();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The browser opens at the last listed folder; an exact duplicate path string is not
            // added.
            if (listBox1.Items.Count > 0)
                dialog.SelectedPath = (listBox1.Items[listBox1.Items.Count - 1] as string).GetFullPath();
            if (dialog.ShowDialog(this) == DialogResult.OK)
                if (!listBox1.Items.Contains(dialog.SelectedPath))
                    listBox1.Items.Add(dialog.SelectedPath);
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both checks must pass before any control is locked or the worker starts.
            if (listBox1.Items.Count == 0)
            {
                MessageDialog.ShowMessage(resources.GetString("Message_PleaseAddFoldersToTheListFirst"), resources.GetString("MessageCaption_Detect"));
                return;
            }
            if (textBox_types.Text.Length == 0)
            {
                MessageDialog.ShowMessage(resources.GetString("Message_PleaseEnterFileTypesFirst"), resources.GetString("MessageCaption_Detect"));
                return;
            }

            button1.Enabled =
                groupBox1.Enabled =
                groupBox2.Enabled = false;

            status_label1.Visible = progressBar1.Visible = true;

            this.includeSubFolders = this.checkBox_includeSubfolders.Checked;
            this.caseSensitive = this.checkBox_caseSensitive.Checked;
            this.matchFileName = this.checkBox_matchFileName.Checked;
            this.turbo = this.checkBox_turbo.Checked;
            this.doubleStage = this.checkBox_doubleStage.Checked;
            this.clearRomsCollection = this.checkBox_clearRomCollection.Checked;
            this.useBackup = this.checkBox_UseBackup.Checked;
            this.backupPath = this.textBox_backupFile.Text;
            this.extensions = this.textBox_types.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            this.timer1.Start();

            if (!this.useBackup)
                this.mainThread = new Thread(new ThreadStart(Progress));
            else
                this.mainThread = new Thread(new ThreadStart(ProgressOfBackup));
            // Copying the UI culture makes the worker's resource lookups return strings in the
            // same language as the form.
            mainThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            this.mainThread.Start();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// MemoryFolders is rewritten on every close attempt, including ones cancelled below.
        /// </summary>
        private void Frm_IC_DetectFilesInFolderType_FormClosing(object sender, FormClosingEventArgs e)
        {
            item.MemoryFolders = new List<string>();

            foreach (string item in listBox1.Items)
                this.item.MemoryFolders.Add(item);

            if (this.mainThread != null &&
                !this.progressDone &&
                this.mainThread.IsAlive)
            {
                // Cancelling keeps the dialog open even when the user agrees; an abort only stops
                // the worker, and rom items it already changed keep their changes.
                e.Cancel = true;
                MessageDialogResult result = MessageDialog.ShowQuestionMessage(resources.GetString("Message_AreYouSureYouWantToStopCurrentProgress"), resources.GetString("Detect"));
                if (result == MessageDialogResult.Yes)
                {
                    // Thread.Abort raises ThreadAbortException inside the worker, ending it
                    // wherever it is.
                    this.mainThread.Abort();
                    this.timer1.Stop();

                    button1.Enabled =
                        groupBox1.Enabled =
                        groupBox2.Enabled = true;

                    status_label1.Visible = progressBar1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, the only place these controls are updated during detection.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.status_label1.Text = this.currentStatus;
            this.progressBar1.Value = this.currentPercent;
        }
        /// <summary>
        /// Double stage relies on turbo, so checking it forces turbo on and locks it until
        /// unchecked.
        /// </summary>
        private void checkBox_doubleStage_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_doubleStage.Checked)
            {
                checkBox_turbo.Checked = true;
                checkBox_turbo.Enabled = false;
            }
            else checkBox_turbo.Enabled = true;
        }

        /// <summary>
        /// Backup mode ignores the name-matching options; turbo comes back only when double stage
        /// is off as well, keeping the lock set above.
        /// </summary>
        private void checkBox_UseBackup_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_caseSensitive.Enabled =
            checkBox_doubleStage.Enabled =
            checkBox_matchFileName.Enabled = !checkBox_UseBackup.Checked;
            checkBox_turbo.Enabled = !checkBox_UseBackup.Checked && !checkBox_doubleStage.Checked;
        }

        /// <summary>
        /// Picking a backup also checks UseBackup, which fires its CheckedChanged handler, then
        /// reads the "$Folders" section to fill the list.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = resources.GetString("EmulatorsOrganizerInformationBackup") + " (*.eoib)|*.eoib";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBox_backupFile.Text = dialog.FileName;
                this.checkBox_UseBackup.Checked = true;

                string[] lines = File.ReadAllLines(dialog.FileName);

                string notExistsFolders = "";

                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i] == "$Folders")
                    {
                        // From "$Folders" to the end of the file, every line with '=' takes the
                        // text between the first and any next '=' as a folder; existing ones are
                        // added once, missing ones are collected for one message.
                        while (i < lines.Length)
                        {
                            string[] parm = lines[i].Split('=');
                            if (parm.Length > 1)
                                if (Directory.Exists(parm[1]))
                                {
                                    if (!listBox1.Items.Contains(parm[1]))
                                        listBox1.Items.Add(parm[1]);
                                }
                                else
                                    notExistsFolders += parm[1] + "\n";
                            i++;
                        }
                    }
                }

                if (notExistsFolders != "")
                    MessageDialog.ShowMessage(resources.GetString("Message_FoldersNotExist") + ":\n" + notExistsFolders, resources.GetString("MessageCaption_Detect"));

            }

        }

        /// <summary>
        /// Resets the types box to the container's extensions, with the same empty-list behaviour
        /// as the constructor.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string temp = "";
            foreach (string item in (this.item.ParentContainer as FilesInFolderInformationContainer).Extensions)
                temp += item + ",";
            this.textBox_types.Text = temp.Substring(0, temp.Length - 1);
        }
    }
}
