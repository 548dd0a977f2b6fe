/*
 * Runs the main window: a loaded profile shown as a tree of console groups, consoles and
 * categories, the selected node's roms and emulators, and the chosen rom's information in six
 * tabbed areas. OpenProfile loads a file through Program.ProfileManager and rebuilds the tree, the
 * filter list and the recent menu. ShowInformationContainers then makes one ICControl per
 * information container and records in the tabs_* dictionaries which tab holds it. A tree click
 * fills the rom and emulator lists; search and filter rebuild the rom list from GetSelectedRoms;
 * picking one rom passes it to every ICControl, then DoTabsPriority picks each area's tab. Edits
 * set the shared Save flag, which IsSaveRequired and the closing handler check before a profile is
 * replaced or the window closes.
 */
using PELBEDOR.EO.Base;
using PELBEDOR.EO.Controls;
using PELBEDOR.EO.Forms;
using PELBEDOR.Forms;
using PELBEDOR.Utilities;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;



namespace PELBEDOR.EO
{
    public partial class Frm_Main : Form
    {
        private enum SelectedType
        {
            Consoles,
            Emulators
        }

        /// <summary>
        /// Set to Consoles by treeView_consoles_MouseClick and tabPage5_Enter, and to Emulators by
        /// groupBox2_Enter, so it follows whichever pane last took focus or a click.
        /// </summary>
        private SelectedType activeType;
        // True while the profile has changes that are not saved.
        private bool Save;
        /// <summary>
        /// Holds only the emulator most recently started by ManagedListView1_DoubleClick, because
        /// each launch overwrites it; the closing handler kills this one process when
        /// CloseEmuInProgramExit is set.
        /// </summary>
        private Process emuProcess;
        /// <summary>
        /// Every ICControl built by ShowInformationContainers, in the profile's container order;
        /// GetICControlByID, StopAllMedia and the rom selection handler walk it, and
        /// CloseInformationContainers empties it together with the tab pages and dictionaries.
        /// </summary>
        private List<ICControl> iccontrols = new List<ICControl>();
        // Each info tab control's ICControls, with the index of the tab that holds them.
        private Dictionary<ICControl, int> tabs_topLeft = new Dictionary<ICControl, int>();
        private Dictionary<ICControl, int> tabs_topMiddle = new Dictionary<ICControl, int>();
        private Dictionary<ICControl, int> tabs_topRight = new Dictionary<ICControl, int>();
        private Dictionary<ICControl, int> tabs_downLeft = new Dictionary<ICControl, int>();
        private Dictionary<ICControl, int> tabs_downMiddle = new Dictionary<ICControl, int>();
        private Dictionary<ICControl, int> tabs_downRight = new Dictionary<ICControl, int>();

        /// <summary>
        /// Builds the language menu, applies the saved emulator panel state and fills the recent
        /// menu; no profile is loaded here, so the tree, lists and info tabs start empty until
        /// OpenProfile runs.
        /// </summary>
        public Frm_Main()
        {
            InitializeComponent();

            // SupportedLanguages is a two-column table: GetLength(0) is its row count, column 0
            // holds the code compared with Program.Language and column 1 the text shown. Items are
            // added in row order, so an item's menu position equals its row, which the language
            // click handler depends on.
            for (int i = 0; i < Program.SupportedLanguages.GetLength(0); i++)
            {
                ToolStripMenuItem langitem = new ToolStripMenuItem(Program.SupportedLanguages[i, 1]);
                // Only the row whose code equals the current language starts checked.
                langitem.Checked = Program.SupportedLanguages[i, 0] == Program.Language;
                languageToolStripMenuItem.DropDownItems.Add(langitem);
            }

            // The toolbar button and the menu item both mirror the one setting; Panel2 holds the
            // emulator panel and is collapsed while the setting is false.
            toolStripButton_emuPanel.Checked = emuPanelToolStripMenuItem.Checked = Program.Settings.EmuPanelVisible;
            splitContainer_Roms_EmuPanel.Panel2Collapsed = !Program.Settings.EmuPanelVisible;

            RefreshRecents();
        }

        /// <summary>
        /// For each of the six areas, walks the profile's priority list of container IDs in order
        /// and selects the tab of the first ICControl whose IsInfoOk is true; when none is, that
        /// area's tab stays as it was. The areas are independent, so their order here does not
        /// matter. It must run after ShowRom has been called on every control, since IsInfoOk is
        /// read for the rom just shown. Nothing changes when TabsPriorityEnabled is false.
        /// </summary>
        private void DoTabsPriority()
        {
            if (Program.ProfileManager.Profile.TabsPriorityEnabled == false)
            {
                return;
            }

            foreach (string id in Program.ProfileManager.Profile.TabsPriority_DownLeft)
            {
                // The ID is lowercased before the exact, case-sensitive comparison against ICID in
                // GetICControlByID.
                ICControl ic = GetICControlByID(id.ToLower());

                if (ic.IsInfoOk)
                {
                    // The dictionary gives the tab index recorded for this control when
                    // ShowInformationContainers added its page to tabControl_DownLeft.
                    tabControl_DownLeft.SelectedIndex = tabs_downLeft[ic];

                    // Stops at the first ID with information, so list order is the priority:
                    // earlier IDs win.
                    break;
                }
            }

            foreach (string id in Program.ProfileManager.Profile.TabsPriority_DownRight)
            {
                ICControl ic = GetICControlByID(id.ToLower());

                if (ic.IsInfoOk)
                {
                    tabControl_DownRight.SelectedIndex = tabs_downRight[ic];

                    break;
                }
            }

            foreach (string id in Program.ProfileManager.Profile.TabsPriority_TopLeft)
            {
                ICControl ic = GetICControlByID(id.ToLower());

                if (ic.IsInfoOk)
                {
                    tabControl_TopLeft.SelectedIndex = tabs_topLeft[ic];

                    break;
                }
            }

            foreach (string id in Program.ProfileManager.Profile.TabsPriority_TopRight)
            {
                ICControl ic = GetICControlByID(id.ToLower());

                if (ic.IsInfoOk)
                {
                    tabControl_TopRight.SelectedIndex = tabs_topRight[ic];

                    break;
                }
            }

            foreach (string id in Program.ProfileManager.Profile.TabsPriority_TopMiddle)
            {
                ICControl ic = GetICControlByID(id.ToLower());

                if (ic.IsInfoOk)
                {
                    tabControl_TopMiddle.SelectedIndex = tabs_topMiddle[ic];

                    break;
                }
            }

            foreach (string id in Program.ProfileManager.Profile.TabsPriority_DownMiddle)
            {
                ICControl ic = GetICControlByID(id.ToLower());

                if (ic.IsInfoOk)
                {
                    tabControl_DownMiddle.SelectedIndex = tabs_downMiddle[ic];

                    break;
                }
            }
        }

        /// <summary>
        /// Linear search over iccontrols using exact ordinal string equality; returns the first
        /// match, or null when no ID matches or when no profile's containers are shown yet.
        /// </summary>
        private ICControl GetICControlByID(string id)
        {
            foreach (ICControl ic in iccontrols)
            {
                if (ic.ICID == id)
                {
                    return ic;
                }
            }

            return null;
        }
        /// <summary>
        /// For each of the five split containers whose two panels are both showing, puts the
        /// splitter at half the container's size: half the height for Horizontal orientation, where
        /// the panels are stacked, and half the width otherwise. With a height of 401 the distance
        /// is 200, by integer division. A split with a collapsed panel is left alone, since the
        /// remaining panel fills it. It runs after ShowInformationContainers has collapsed empty
        /// areas and on every resize.
        /// </summary>
        private void FixInfoTabs()
        {
            if (splitContainer_infoTabs_Left.Panel1Collapsed == false && splitContainer_infoTabs_Left.Panel2Collapsed == false)
            {
                if (splitContainer_infoTabs_Left.Orientation == Orientation.Horizontal)
                {
                    splitContainer_infoTabs_Left.SplitterDistance = splitContainer_infoTabs_Left.Height / 2;
                }else
                {
                    splitContainer_infoTabs_Left.SplitterDistance = splitContainer_infoTabs_Left.Width / 2;
                }
            }

            if (splitContainer_infoTabs_main.Panel1Collapsed == false && splitContainer_infoTabs_main.Panel2Collapsed == false)
            {
                if (splitContainer_infoTabs_main.Orientation == Orientation.Horizontal)
                {
                    splitContainer_infoTabs_main.SplitterDistance = splitContainer_infoTabs_main.Height / 2;
                }
                else
                {
                    splitContainer_infoTabs_main.SplitterDistance = splitContainer_infoTabs_main.Width / 2;
                }
            }

            if (splitContainer_infoTabs_Middle.Panel1Collapsed == false && splitContainer_infoTabs_Middle.Panel2Collapsed == false)
            {
                if (splitContainer_infoTabs_Middle.Orientation == Orientation.Horizontal)
                {
                    splitContainer_infoTabs_Middle.SplitterDistance = splitContainer_infoTabs_Middle.Height / 2;
                }
                else
                {
                    splitContainer_infoTabs_Middle.SplitterDistance = splitContainer_infoTabs_Middle.Width / 2;
                }
            }

            if (splitContainer_infoTabs_Right.Panel1Collapsed == false && splitContainer_infoTabs_Right.Panel2Collapsed == false)
            {
                if (splitContainer_infoTabs_Right.Orientation == Orientation.Horizontal)
                {
                    splitContainer_infoTabs_Right.SplitterDistance = splitContainer_infoTabs_Right.Height / 2;
                }
                else
                {
                    splitContainer_infoTabs_Right.SplitterDistance = splitContainer_infoTabs_Right.Width / 2;
                }
            }

            if (splitContainer_RightSequare.Panel1Collapsed == false && splitContainer_RightSequare.Panel2Collapsed == false)
            {
                if (splitContainer_RightSequare.Orientation == Orientation.Horizontal)
                {
                    splitContainer_RightSequare.SplitterDistance = splitContainer_RightSequare.Height / 2;
                }
                else
                {
                    splitContainer_RightSequare.SplitterDistance = splitContainer_RightSequare.Width / 2;
                }
            }
        }

        /// <summary>
        /// Adds a RomDataInformationContainer named newic to the profile unless one of that type
        /// already has the name, compared case-insensitively: with "Genre" present, "genre" adds
        /// nothing. Containers of other types with the same name do not block the add.
        /// </summary>
        private void AddNewIC(string newic)
        {
            bool current = false;
            foreach (InformationContainer ic in Program.ProfileManager.Profile.InformationContainers)
            {
                if (ic is RomDataInformationContainer && ic.Name.ToLower() == newic.ToLower())
                {
                    current = true;
                    break;
                }
            }

            if (current == false)
            {
                RomDataInformationContainer newICData = new RomDataInformationContainer(newic);
                Program.ProfileManager.Profile.InformationContainers.Add(newICData);
            }
        }
        /// <summary>
        /// Sets the rom's text for the container named ic, keyed by the lowercased name: an
        /// existing item is overwritten in place, otherwise a new one is appended. Lowercasing here
        /// matches the lowercased lookup in FilterList, so "Genre" and "genre" address the same
        /// item.
        /// </summary>
        private void AddDataToRom(string ic, string data, Rom rom)
        {
            RomDataICItem ricdata = (RomDataICItem)rom.GetICItem(ic.ToLower());

            if (ricdata != null)
            {
                ricdata.Text = data;

                return;
            }

            ricdata = new RomDataICItem(ic.ToLower());
            ricdata.Text = data;

            rom.ICItems.Add(ricdata);
        }

        /// <summary>
        /// Rebuilds the rom list from roms, keeping those whose name matches ComboBox_search.Text
        /// under the two Search menu options. Names shorter than the key are skipped in both modes.
        /// An empty key matches a zero-length part at every position, so every rom is listed.
        /// Adding goes through AddRomToList, which ignores a rom already listed, so one that
        /// matches several times still shows once.
        /// </summary>
        private void FindInList(List<Rom> roms)
        {
            ManagedListView1.Items.Clear();

            string key = ComboBox_search.Text;

            foreach (Rom r in roms)
            {
                if (r.Name.Length < key.Length)
                {
                    continue;
                }

                if (SearchmatchWordToolStripMenuItem.Checked == false)
                {
                    // Slides a window the length of the key across the name: for "Mario Kart" (10)
                    // and "ar" (2) there are 10 - 2 + 1 = 9 start positions, with hits at 1 and 7,
                    // yet the rom is listed only once.
                    for (int i = 0; i < r.Name.Length - key.Length + 1; i++)
                    {
                        string namePart = r.Name.Substring(i, key.Length);

                        if (SearchcaseSensitiveToolStripMenuItem.Checked == false)
                        {
                            if (namePart.ToLower() == key.ToLower())
                            {
                                AddRomToList(r);
                            }
                        }
                        else 
                        {
                            if (namePart == key)
                            {
                                AddRomToList(r);
                            }
                        }
                        
                    }
                }else 
                {
                    // Whole-word mode splits both strings on single spaces; the rom is listed when
                    // each key word has been matched by its own word of the name, in any order.
                    string[] keys = key.Split(' ');
                    string[] romWords = r.Name.Split(' ');

                    int counter = 0;
                    // Each name word is tried against the keys in order and is used up by the
                    // first equal one, so one word never counts twice.
                    for (int l = 0; l < romWords.Length; l++) {
                        for (int k = 0; k < keys.Length; k++) 
                        {
                            if (SearchcaseSensitiveToolStripMenuItem.Checked == false)
                            {
                                if (romWords[l].ToLower() == keys[k].ToLower())
                                {
                                    counter++;
                                    // Blanking the matched key means a repeated key needs a
                                    // repeated word: "mario mario" against "Super Mario Bros"
                                    // reaches a counter of 1 of 2 and is not listed, while "mario
                                    // super" reaches 2 of 2 and is.
                                    keys[k] = "";
                                    break;
                                }
                            }
                            else
                            {
                                if (romWords[l] == keys[k])
                                {
                                    keys[k] = "";
                                    counter++;
                                    break;
                                }
                            }
                        }
                    }

                    // Listed when the matches reach the number of key words.
                    if (counter >= keys.Length)
                    {
                        AddRomToList(r);
                    }
                }
            }

            // Repaints the list after the items change.
            ManagedListView1.Invalidate();
        }
        /// <summary>
        /// Works like FindInList, but matches ComboBox_filterSearchKey.Text against the text stored
        /// in each rom's item for the container chosen in ComboBox_filter, and uses the Filter
        /// menu's match-word and case options. Roms without that item are left out, and an empty
        /// key lists every rom that has one.
        /// </summary>
        private void FilterList(List<Rom> roms)
        {
            ManagedListView1.Items.Clear();

            RomDataICItem dataicitem;
            string key = ComboBox_filterSearchKey.Text;

            foreach (Rom r in roms)
            {
                // The container name is lowercased to match the lowercased item names that
                // AddDataToRom creates.
                dataicitem = (RomDataICItem)r.GetICItem(ComboBox_filter.Text.ToLower());

                if (dataicitem == null)
                {
                    continue;
                }

                if (dataicitem.Text.Length < key.Length)
                {
                    continue;
                }

                if (FiltermatchWordToolStripMenuItem1.Checked == false)
                {
                    // Same sliding window as the name search: text of length 12 and a key of 3
                    // give 10 start positions, and several hits still list the rom once.
                    for (int i = 0; i < dataicitem.Text.Length - key.Length + 1; i++)
                    {
                        string dataPart = dataicitem.Text.Substring(i, key.Length);

                        if (FiltercaseSensitveToolStripMenuItem.Checked == false)
                        {
                            if (dataPart.ToLower() == key.ToLower())
                            {
                                AddRomToList(r);
                            }
                        }else 
                        {
                            if (dataPart == key)
                            {
                                AddRomToList(r);
                            }
                        }
                        
                    }
                }else 
                {
                    string[] keys = key.Split(' ');
                    string[] romWords = dataicitem.Text.Split(' ');

                    int counter = 0;
                    for (int l = 0; l < romWords.Length; l++) {
                        for (int k = 0; k < keys.Length; k++) 
                        {
                            if (FiltercaseSensitveToolStripMenuItem.Checked == false)
                            {
                                if (romWords[l].ToLower() == keys[k].ToLower())
                                {
                                    counter++;
                                    // As in the name search, a matched key is blanked so it cannot
                                    // be counted against a second word.
                                    keys[k] = "";
                                    break;
                                }
                            }else 
                            {
                                if (romWords[l] == keys[k])
                                {
                                    keys[k] = "";
                                    counter++;
                                    break;
                                }
                            }
                        }
                    }

                    if (counter >= keys.Length)
                    {
                        AddRomToList(r);
                    }
                }
            }

            ManagedListView1.Invalidate();
        }
        /// <summary>
        /// Calls StopMedia on every ICControl; a tree click calls it after the rom list is cleared,
        /// and CloseInformationContainers calls it before the controls are dropped.
        /// </summary>
        private void StopAllMedia()
        {
            foreach (ICControl ic in iccontrols)
            {
                ic.StopMedia();
            }
        }

        /// <summary>
        /// Decides whether the window may close and, when it may, releases resources. With
        /// AlwaysSaveProfileWhenExit set, the profile is saved to its current file if that exists,
        /// otherwise a file is asked for; a failed save or a cancelled dialog cancels the close and
        /// skips all cleanup. A profile that has no file yet therefore prompts for one even when
        /// nothing changed. Without that setting, IsSaveRequired asks only when Save is set, and
        /// Cancel or a failed save keeps the window open.
        /// </summary>
        private void Frm_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.Settings.AlwaysSaveProfileWhenExit == true)
            {
                if (File.Exists(Program.ProfileManager.FilePath))
                {
                    if (Program.ProfileManager.Save(Program.ProfileManager.FilePath) == true)
                    {
                        Save = false;
                    }else 
                    {
                        e.Cancel = true;

                        return;
                    }
                }else 
                {
                    SaveFileDialog sd = new SaveFileDialog();
                    sd.Title = Program.ResourceManager.GetString("Save") + " " + Program.ResourceManager.GetString("EmulatorsOrganizerProfile");
                    sd.Filter = Program.ResourceManager.GetString("EmulatorsOrganizerProfile") + " (*.eop)|*.eop";

                    if (sd.ShowDialog(this) == DialogResult.OK)
                    {
                        if (Program.ProfileManager.Save(sd.FileName) == true)
                        {
                            Save = false;
                        }else
                        {
                            e.Cancel = true;

                            return;
                        }
                    }else
                    {
                        e.Cancel = true;

                        return;
                    }
                }

                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }

                // Empties the Temp folder under the startup folder before the info controls are
                // closed.
                if (Program.Settings.ClearTempFolder == true)
                {
                    ClearTheTempFolder();
                }

                // Stops media and drops the info controls, then writes the settings, so the
                // language, panel and recent entries persist.
                CloseInformationContainers();

                SaveSettings();

                if (Program.Settings.CloseEmuInProgramExit == true && emuProcess != null)
                {
                    emuProcess.Kill();
                }
            }else 
            {
                // Here the user is asked only about unsaved changes: No closes without saving, Yes
                // closes after a successful save, and Cancel keeps the window open.
                if (IsSaveRequired() == true)
                {
                    if (WindowState == FormWindowState.Minimized)
                    {
                        WindowState = FormWindowState.Normal;
                    }

                    if (Program.Settings.ClearTempFolder == true)
                    {
                        ClearTheTempFolder();
                    }

                    CloseInformationContainers();

                    SaveSettings();

                    if (Program.Settings.CloseEmuInProgramExit == true && emuProcess != null)
                    {
                        emuProcess.Kill();
                    }
                }else 
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Checks the clicked item and unchecks all others, taking its position as the row in
        /// SupportedLanguages. That works because the constructor added one item per row in row
        /// order. Both the running language and the saved setting get the row's code, but the
        /// window is not re-translated, which is why the message asks for a restart. Should no text
        /// match, langid stays 0, the first row.
        /// </summary>
        private void languageToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int counter = 0;
            int langid = 0;
            foreach (ToolStripMenuItem langitem in languageToolStripMenuItem.DropDownItems)
            {
                if(langitem.Text == e.ClickedItem.Text)
                {
                    langitem.Checked = true;
                    langid = counter;
                }else
                {
                    langitem.Checked = false;
                }
                counter++;
            }
            Program.Language = Program.SupportedLanguages[langid, 0];
            Program.Settings.Language = Program.SupportedLanguages[langid, 0];

            MessageDialog.ShowMessage(Program.ResourceManager.GetString("Message_YouMustRestartTheProgramToApplyLanguage"), Program.ResourceManager.GetString("MessageCaption_ApplyLanguage"));
        }
        
        private void treeView_consoles_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
        }
        /// <summary>
        /// Validates a label edit by node type and applies it to the profile object. An empty or
        /// null label is rejected; WinForms passes null when an edit is cancelled or the text is
        /// unchanged. A group name must be unique in the profile, a console name within its group
        /// and a category name within its console. A clash shows an error and keeps the old label.
        /// Each accepted rename sets Save.
        /// </summary>
        private void treeView_consoles_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            if (e.Label == "" || e.Label == null)
            {
                e.CancelEdit = true;

                return;
            }

            // GetType is compared exactly, so each of the three blocks handles only its own node
            // class.
            if (e.Node.GetType() == typeof(TreeNodeConsolesGroup))
            {
                if (Program.ProfileManager.Profile.IsConsolesGroupExist(e.Label))
                {
                    MessageDialog.ShowMessage(this, Program.ResourceManager.GetString("Message_ThisNameAlreadyTaken"), Program.ResourceManager.GetString("MessageCaption_Rename"), MessageDialogButtons.OK, MessageDialogIcon.Error);

                    e.CancelEdit = true;

                    return;
                }
                else
                {
                    ((TreeNodeConsolesGroup)e.Node).ConsolesGroup.Name = e.Label;

                    Save = true;
                }
            }

            if (e.Node.GetType() == typeof(TreeNodeConsole))
            {
                // Console nodes sit directly under group nodes, so the parent cast yields the
                // group whose names are checked.
                ConsolesGroup selectedcg = ((TreeNodeConsolesGroup)e.Node.Parent).ConsolesGroup;
                

                if (selectedcg.IsConsoleExist(e.Label))
                {
                    MessageDialog.ShowMessage(this, Program.ResourceManager.GetString("Message_ThisNameAlreadyTaken"), Program.ResourceManager.GetString("MessageCaption_Rename"), MessageDialogButtons.OK, MessageDialogIcon.Error);

                    e.CancelEdit = true;

                    return;
                }
                else
                {
                    ((TreeNodeConsole)e.Node).Console.Name = e.Label;

                    Save = true;
                }
            }

            if (e.Node.GetType() == typeof(TreeNodeConsoleCategory))
            {
                PELBEDOR.EO.Base.Console selectedc = ((TreeNodeConsole)e.Node.Parent).Console;

                if (selectedc.IsCategoryExist(e.Label))
                {
                    MessageDialog.ShowMessage(this, Program.ResourceManager.GetString("Message_ThisNameAlreadyTaken"), Program.ResourceManager.GetString("MessageCaption_Rename"), MessageDialogButtons.OK, MessageDialogIcon.Error);

                    e.CancelEdit = true;

                    return;
                }
                else
                {
                    // Roms record their categories by name, so the rename has to be applied to
                    // each rom. This loop reads the old name from ConsoleCategory.Name, which is
                    // why that name is changed only afterwards. Renaming "Racing" to "Racers"
                    // removes "Racing" from each rom that had it and appends "Racers" at the end
                    // of its list.
                    foreach (Rom rom in ((TreeNodeConsole)e.Node.Parent).Console.Roms)
                    {
                        if (rom.Categories.Contains(((TreeNodeConsoleCategory)e.Node).ConsoleCategory.Name))
                        {
                            rom.Categories.Remove(((TreeNodeConsoleCategory)e.Node).ConsoleCategory.Name);
                            rom.Categories.Add(e.Label);
                        }
                    }

                    ((TreeNodeConsoleCategory)e.Node).ConsoleCategory.Name = e.Label;

                    Save = true;
                }
            }
        }
        /// <summary>
        /// Draws a tree node. It first clears the row to the tree's background, then, by node type,
        /// paints the selection box, the expand arrow, the icon at the trackbar size and the text.
        /// realX grows by 16 before each type test, so the icon sits at 16 for groups, 32 for
        /// consoles and 48 for categories. The selection box is the system highlight colour while
        /// the tree has focus and light grey otherwise.
        /// </summary>
        private void treeView_consoles_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            using (SolidBrush back = new SolidBrush(treeView_consoles.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

            // Icons are square; the side is the trackbar value, so moving the trackbar resizes
            // every row's icon and selection box.
            int w = trackBar_consolesImageSize.Value;
            int h = trackBar_consolesImageSize.Value;

            // The measured text width sizes the selection box: icon width plus text width plus 5
            // pixels, with the icon's height.
            Size s = TextRenderer.MeasureText(e.Node.Text, treeView_consoles.Font);

            Image img = null;

            int realX = 16;
            if (e.Node.GetType() == typeof(TreeNodeConsolesGroup))
            {
                if (treeView_consoles.SelectedNode == e.Node)
                {
                    if (treeView_consoles.Focused)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds.X + realX, e.Bounds.Y + 2, w + s.Width + 5, h);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds.X + realX, e.Bounds.Y + 2, w + s.Width + 5, h);
                    }

                    
                }

                // The arrow is drawn only for nodes with children, at 12 by 12 pixels, pointing
                // right while collapsed and down while expanded; group arrows sit at X + 1,
                // console arrows at X + 16.
                if (e.Node.Nodes.Count > 0)
                {
                    if (e.Node.IsExpanded == false)
                    {
                        e.Graphics.DrawImage(Properties.Resources.arrowright, e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height / 2 - 5), 12, 12);
                    }
                    else
                    {
                        e.Graphics.DrawImage(Properties.Resources.arrowdown, e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height / 2 - 5), 12, 12);
                    }
                }
                img = ((TreeNodeConsolesGroup)e.Node).ConsolesGroup.Icon;

                // Groups without an icon fall back to the folder image.
                if (img == null)
                {
                    img = Properties.Resources.folder1;
                }

                e.Graphics.DrawImage(img, e.Bounds.X + realX, e.Bounds.Y + 2, w, h);
                // Group text starts at X + w + 20, four pixels past the group icon, which ends at
                // X + 16 + w.
                e.Graphics.DrawString(e.Node.Text, treeView_consoles.Font, Brushes.Black, new PointF(e.Bounds.X + w + 20, e.Bounds.Y + (e.Bounds.Height / 2 - 5)));
            }

            realX = realX + 16;
            if (e.Node.GetType() == typeof(TreeNodeConsole))
            {
                if (treeView_consoles.SelectedNode == e.Node)
                {
                    if (treeView_consoles.Focused)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds.X + realX, e.Bounds.Y + 2, w + s.Width + 5, h);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds.X + realX, e.Bounds.Y + 2, w + s.Width + 5, h);
                    }

                    
                }

                if (e.Node.Nodes.Count > 0)
                {
                    if (e.Node.IsExpanded == false)
                    {
                        e.Graphics.DrawImage(Properties.Resources.arrowright, e.Bounds.X + 16, e.Bounds.Y + (e.Bounds.Height / 2 - 5), 12, 12);
                    }
                    else
                    {
                        e.Graphics.DrawImage(Properties.Resources.arrowdown, e.Bounds.X + 16, e.Bounds.Y + (e.Bounds.Height / 2 - 5), 12, 12);
                    }
                }

                img = ((TreeNodeConsole)e.Node).Console.Icon;

                // Consoles without an icon fall back to the cpu image.
                if (img == null)
                {
                    img = Properties.Resources.cpu;
                }

                e.Graphics.DrawImage(img, e.Bounds.X + realX, e.Bounds.Y + 2, w, h);
                e.Graphics.DrawString(e.Node.Text, treeView_consoles.Font, Brushes.Black, new PointF(e.Bounds.X + w + realX, e.Bounds.Y + (e.Bounds.Height / 2 - 5)));
            }

            realX = realX + 16;
            if (e.Node.GetType() == typeof(TreeNodeConsoleCategory))
            {
                if (treeView_consoles.SelectedNode == e.Node)
                {
                    if (treeView_consoles.Focused)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds.X + realX, e.Bounds.Y + 2, w + s.Width + 5, h);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds.X + realX, e.Bounds.Y + 2, w + s.Width + 5, h);
                    }

                    
                }

                // Categories use their own icon, then their console's icon, then the cpu image.
                img = ((TreeNodeConsoleCategory)e.Node).ConsoleCategory.Icon;

                if (img == null)
                {
                    img = ((TreeNodeConsole)e.Node.Parent).Console.Icon;
                }

                if (img == null)
                {
                    img = Properties.Resources.cpu;
                }

                if (e.Bounds.Y > 0)
                {
                    e.Graphics.DrawImage(img, e.Bounds.X + realX, e.Bounds.Y + 2, w, h);
                    e.Graphics.DrawString(e.Node.Text, treeView_consoles.Font, Brushes.Black, new PointF(e.Bounds.X + w + realX, e.Bounds.Y + (e.Bounds.Height / 2 - 5)));
                }
            }
        }
        /// <summary>
        /// Stores the new size in the image list and forces a redraw; DrawNode reads the trackbar
        /// value directly, so the refresh alone applies the new size.
        /// </summary>
        private void trackBar_consolesImageSize_Scroll(object sender, EventArgs e)
        {
            imageList_consoles.ImageSize = new Size(trackBar_consolesImageSize.Value, trackBar_consolesImageSize.Value);

            treeView_consoles.Refresh();
        }
        /// <summary>
        /// Handles a click in the console tree. Every click marks the consoles pane active and
        /// enables delete. A left click selects the node under the pointer, or none for empty
        /// space, and then clears the rom and emulator lists and stops media before loading
        /// anything new. A group click left of X = 25 toggles it, and a group click elsewhere loads
        /// nothing. A console click with X between 11 and 24, over its arrow drawn at X + 16,
        /// toggles it and returns before loading roms. Any other console or category click loads
        /// that node's roms and the console's emulators.
        /// </summary>
        private void treeView_consoles_MouseClick(object sender, MouseEventArgs e)
        {
            activeType = SelectedType.Consoles;

            deleteToolStripMenuItem.Enabled = true;

            if (e.Button == MouseButtons.Left)
            {
                treeView_consoles.SelectedNode = treeView_consoles.GetNodeAt(e.Location);
                // toolStripButton4 moves the selected node up, so it and toolStripButton5 are only
                // enabled while a node is selected.
                toolStripButton4.Enabled = toolStripButton5.Enabled = treeView_consoles.SelectedNode != null;

                ClearRoms();
                ClearEmulators();
                StopAllMedia();

                if (treeView_consoles.SelectedNode == null)
                {
                    return;
                }


            if (e.Location.X < 25 && treeView_consoles.SelectedNode.GetType() == typeof(TreeNodeConsolesGroup))
                {
                    if (treeView_consoles.SelectedNode.IsExpanded)
                    {
                        treeView_consoles.SelectedNode.Collapse();
                    }
                    else
                    {
                        treeView_consoles.SelectedNode.Expand();
                    }
                }
                else if (treeView_consoles.SelectedNode.GetType() == typeof(TreeNodeConsole))
                {
                    if (e.Location.X < 25)
                    {
                        if (e.Location.X > 10)
                        {
                            if (treeView_consoles.SelectedNode.IsExpanded)
                            {
                                treeView_consoles.SelectedNode.Collapse();
                                treeView_consoles.Invalidate();
                                return;
                            }
                            else
                            {
                                treeView_consoles.SelectedNode.Expand();
                                treeView_consoles.Invalidate();
                                return;
                            }
                        }
                    }

                    RefreshRomsFromConsole(((TreeNodeConsole)treeView_consoles.SelectedNode).Console);

                    RefreshEmulatorsFromConsole(((TreeNodeConsole)treeView_consoles.SelectedNode).Console);
                }
                else if (treeView_consoles.SelectedNode.GetType() == typeof(TreeNodeConsoleCategory))
                {
                    // A category lists only the console's roms tagged with its name, but the
                    // emulators shown are those of the parent console.
                    RefreshRomsFromCategory(((TreeNodeConsole)treeView_consoles.SelectedNode.Parent).Console, ((TreeNodeConsoleCategory)treeView_consoles.SelectedNode).ConsoleCategory.Name);

                    RefreshEmulatorsFromConsole(((TreeNodeConsole)treeView_consoles.SelectedNode.Parent).Console);
                }
            }

            // Repaints so DrawNode moves the selection box to the new node.
            treeView_consoles.Invalidate();
        }
        /// <summary>
        /// Saves the profile to a chosen .eop file and clears Save only when the save succeeds; a
        /// cancelled dialog or a failed save leaves Save as it was, which IsSaveRequired relies on.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.Title = Program.ResourceManager.GetString("Save") + " " + Program.ResourceManager.GetString("EmulatorsOrganizerProfile");
            sd.Filter = Program.ResourceManager.GetString("EmulatorsOrganizerProfile") + " (*.eop)|*.eop";

            if (sd.ShowDialog(this) == DialogResult.OK)
            {
                if (Program.ProfileManager.Save(sd.FileName) == true)
                {
                    Save = false;
                }
            }
        }
        
        /// <summary>
        /// The item's text is the stored recent path, resolved with HelperTools.GetFullPath before
        /// opening. A path that no longer exists is reported, removed from the settings by that
        /// same text and dropped from the rebuilt menu.
        /// </summary>
        private void recentToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (File.Exists(HelperTools.GetFullPath(e.ClickedItem.Text)))
            {
                OpenProfile(HelperTools.GetFullPath(e.ClickedItem.Text));
            }else
            {
                MessageBox.Show("This profile is not exist");

                Program.Settings.RecentProfiles.Remove(e.ClickedItem.Text);

                RefreshRecents();
            }
        }
          
        /// <summary>
        /// On entering the consoles tab its toolbar panel appears; the move buttons need a selected
        /// node and toolStripSplitButton2 needs at least one node.
        /// </summary>
        private void tabPage5_Enter(object sender, EventArgs e)
        {
            activeType = SelectedType.Consoles;

            deleteToolStripMenuItem.Enabled = true;

            panel_belowConsoles.Visible = true;

            toolStripButton4.Enabled = toolStripButton5.Enabled = treeView_consoles.SelectedNode != null;

            toolStripSplitButton2.Enabled = treeView_consoles.Nodes.Count > 0;
        }
        private void tabPage5_Leave(object sender, EventArgs e)
        {
            panel_belowConsoles.Visible = false;
        }
        /// <summary>
        /// On entering the emulators group its toolbar panel appears; toolStripButton6 and
        /// toolStripButton7 need exactly one selected emulator, and toolStripSplitButton3 needs at
        /// least one listed.
        /// </summary>
        private void groupBox2_Enter(object sender, EventArgs e)
        {
            deleteToolStripMenuItem.Enabled = true;

            activeType = SelectedType.Emulators;

            panel_belowEmulators.Visible = true;

            toolStripButton6.Enabled = toolStripButton7.Enabled = listView_emulators.SelectedItems.Count == 1;

            toolStripSplitButton3.Enabled = listView_emulators.Items.Count > 0;
        }
        private void groupBox2_Leave(object sender, EventArgs e)
        {
            panel_belowEmulators.Visible = false;
        }
        /// <summary>
        /// Flips the emulator panel setting and updates the toolbar button, the menu item and the
        /// collapsed state together; the setting reaches disk through SaveSettings when the window
        /// closes.
        /// </summary>
        private void emuPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.Settings.EmuPanelVisible = !Program.Settings.EmuPanelVisible;

            toolStripButton_emuPanel.Checked = emuPanelToolStripMenuItem.Checked = Program.Settings.EmuPanelVisible;

            splitContainer_Roms_EmuPanel.Panel2Collapsed = !Program.Settings.EmuPanelVisible;
        }
        private void toolStripButton_emuPanel_Click(object sender, EventArgs e)
        {
            emuPanelToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// Moves the selected node one place up among its siblings by removing it from both the
        /// profile list and the tree and reinserting it one index earlier. The tree's node order
        /// must equal the profile list's order, because the node's Index is used on both. At index
        /// 2 the node goes back in at 1; at index 0 it goes back at 0, but Save is still set.
        /// Reselecting the node restores the selection the removal cleared.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (treeView_consoles.SelectedNode == null)
            {
                return;
            }

            if (treeView_consoles.SelectedNode.GetType() == typeof(TreeNodeConsolesGroup))
            {
                TreeNodeConsolesGroup cgTN = (TreeNodeConsolesGroup)treeView_consoles.SelectedNode;

                int index = treeView_consoles.SelectedNode.Index;
                Program.ProfileManager.Profile.ConsoleGroups.RemoveAt(index);
                treeView_consoles.Nodes.RemoveAt(index);

                if (index > 0)
                {
                    index--;
                }

                Program.ProfileManager.Profile.ConsoleGroups.Insert(index, cgTN.ConsolesGroup);
                treeView_consoles.Nodes.Insert(index, cgTN);

                treeView_consoles.SelectedNode = cgTN;

                Save = true;
            }

            if (treeView_consoles.SelectedNode.GetType() == typeof(TreeNodeConsole))
            {
                TreeNodeConsole cTN = (TreeNodeConsole)treeView_consoles.SelectedNode;
                // The parent is captured first because a node removed from the tree no longer has
                // a Parent.
                TreeNode parent = cTN.Parent;

                int index = treeView_consoles.SelectedNode.Index;
                ((TreeNodeConsolesGroup)treeView_consoles.SelectedNode.Parent).ConsolesGroup.Consoles.RemoveAt(index);
                treeView_consoles.SelectedNode.Parent.Nodes.RemoveAt(index);

                if (index > 0)
                {
                    index--;
                }

                ((TreeNodeConsolesGroup)parent).ConsolesGroup.Consoles.Insert(index, cTN.Console);
                parent.Nodes.Insert(index, cTN);

                treeView_consoles.SelectedNode = cTN;

                Save = true;
            }

            if (treeView_consoles.SelectedNode.GetType() == typeof(TreeNodeConsoleCategory))
            {
                TreeNodeConsoleCategory ccTN = (TreeNodeConsoleCategory)treeView_consoles.SelectedNode;
                TreeNode parent = ccTN.Parent;

                int index = treeView_consoles.SelectedNode.Index;
                ((TreeNodeConsole)treeView_consoles.SelectedNode.Parent).Console.Categories.RemoveAt(index);
                treeView_consoles.SelectedNode.Parent.Nodes.RemoveAt(index);

                if (index > 0)
                {
                    index--;
                }

                ((TreeNodeConsole)parent).Console.Categories.Insert(index, ccTN.ConsoleCategory);
                parent.Nodes.Insert(index, ccTN);

                treeView_consoles.SelectedNode = ccTN;

                Save = true;
            }
        }

        // The info tab controls in the order of InformationContainerTabsPanel, and their dictionaries.
        private TabControl[] InfoTabControls
        {
            get { return new TabControl[] { tabControl_TopLeft, tabControl_TopMiddle, tabControl_TopRight, tabControl_DownLeft, tabControl_DownMiddle, tabControl_DownRight }; }
        }
        private Dictionary<ICControl, int>[] InfoTabs
        {
            get { return new Dictionary<ICControl, int>[] { tabs_topLeft, tabs_topMiddle, tabs_topRight, tabs_downLeft, tabs_downMiddle, tabs_downRight }; }
        }

        /// <summary>
        /// Replaces the shown profile with the one at path. IsSaveRequired runs before Load, so a
        /// Cancel or a failed save returns before any loading happens. After a successful load, the
        /// old info controls and both lists are cleared and the tree gets one node per console
        /// group. The path is moved to the front of the recent list, and the filter choices and
        /// info tabs are rebuilt for the new profile.
        /// </summary>
        internal void OpenProfile(string path)
        {
            if (IsSaveRequired() == false || Program.ProfileManager.Load(path) == false)
            {
                return;
            }

            Save = false;

            CloseInformationContainers();
            ClearRoms();
            ClearEmulators();

            treeView_consoles.Nodes.Clear();
            foreach (ConsolesGroup cg in Program.ProfileManager.Profile.ConsoleGroups)
            {
                treeView_consoles.Nodes.Add(new TreeNodeConsolesGroup(cg));
            }

            // Removing and then inserting at 0 moves an existing entry to the front rather than
            // adding a duplicate of the same string; it is stored in GetDotPath form, which the
            // recent menu resolves back with HelperTools.GetFullPath.
            string recent = Path.GetFullPath(path).GetDotPath();
            Program.Settings.RecentProfiles.Remove(recent);
            Program.Settings.RecentProfiles.Insert(0, recent);
            // Only rom-data containers are offered as filters, because FilterList reads
            // RomDataICItem text.
            ComboBox_filter.Items.Clear();
            foreach (InformationContainer ic in Program.ProfileManager.Profile.InformationContainers)
            {
                if (ic is RomDataInformationContainer)
                {
                    ComboBox_filter.Items.Add(ic.Name);
                }
            }

            ShowInformationContainers();

            RefreshRecents();
        }
        /// <summary>
        /// Rebuilds the recent menu with one item per stored entry, each item's text being the
        /// stored string.
        /// </summary>
        private void RefreshRecents()
        {
            recentToolStripMenuItem.DropDownItems.Clear();

            foreach (string recent in Program.Settings.RecentProfiles)
            {
                recentToolStripMenuItem.DropDownItems.Add(recent);
            }
        }
        // True when the window may go on: nothing is unsaved, or the user saved or chose not to.
        private bool IsSaveRequired()
        {
            if (Save == false)
            {
                return true;
            }

            MessageDialogResult result = MessageDialog.ShowMessage(this, Program.ResourceManager.GetString("Message_SaveChangesToTheProfile"), Program.ResourceManager.GetString("Save"), MessageDialogButtons.YesNoCancel, MessageDialogIcon.Question);

            if (result == MessageDialogResult.Yes)
            {
                // With an existing file the profile is saved in place and Save stays true only if
                // that fails; otherwise Save As runs, and a cancelled dialog leaves Save true so
                // the method returns false.
                if (File.Exists(Program.ProfileManager.FilePath))
                {
                    Save = !Program.ProfileManager.Save(Program.ProfileManager.FilePath);
                }
                else
                {
                    saveAsToolStripMenuItem_Click(this, EventArgs.Empty);
                }

                return Save == false;
            }

            // No discards the changes and lets the caller go on; Cancel returns false.
            return result == MessageDialogResult.No;
        }

        private void ClearRoms()
        {
            ManagedListView1.Items.Clear();
        }
        private void ClearEmulators()
        {
            listView_emulators.Items.Clear();
        }
        // Lists a rom once, however often it is added.
        private void AddRomToList(Rom rom)
        {
            foreach (ListViewItem listed in ManagedListView1.Items)
            {
                if (listed.Tag == rom)
                {
                    return;
                }
            }

            ListViewItem item = new ListViewItem(rom.Name);
            item.Tag = rom;
            ManagedListView1.Items.Add(item);
        }
        /// <summary>
        /// Lists every rom of the console in its stored order; BeginUpdate and EndUpdate suspend
        /// redrawing while the items are added.
        /// </summary>
        private void RefreshRomsFromConsole(PELBEDOR.EO.Base.Console console)
        {
            ClearRoms();

            ManagedListView1.BeginUpdate();
            foreach (Rom rom in console.Roms)
            {
                AddRomToList(rom);
            }
            ManagedListView1.EndUpdate();
        }
        /// <summary>
        /// Category membership is a name in rom.Categories, so only roms carrying categoryName are
        /// listed.
        /// </summary>
        private void RefreshRomsFromCategory(PELBEDOR.EO.Base.Console console, string categoryName)
        {
            ClearRoms();

            ManagedListView1.BeginUpdate();
            foreach (Rom rom in console.Roms)
            {
                if (rom.Categories.Contains(categoryName))
                {
                    AddRomToList(rom);
                }
            }
            ManagedListView1.EndUpdate();
        }
        /// <summary>
        /// Lists the console's emulators in order, tagging each item with its Emulator for
        /// ManagedListView1_DoubleClick.
        /// </summary>
        private void RefreshEmulatorsFromConsole(PELBEDOR.EO.Base.Console console)
        {
            ClearEmulators();

            foreach (Emulator emulator in console.Emulators)
            {
                ListViewItem item = new ListViewItem(emulator.Name);
                item.Tag = emulator;
                listView_emulators.Items.Add(item);
            }
        }

        /// <summary>
        /// Deletes Temp under the startup folder with all its contents and recreates it empty; if
        /// the folder does not exist, nothing is created.
        /// </summary>
        private void ClearTheTempFolder()
        {
            string temp = Path.Combine(HelperTools.StartupFolder, "Temp");

            if (Directory.Exists(temp))
            {
                Directory.Delete(temp, true);
                Directory.CreateDirectory(temp);
            }
        }
        /// <summary>
        /// Drops every info control: media is stopped first, while the controls are still in
        /// iccontrols. Tab pages, dictionaries and list are then emptied together, since the stored
        /// indices refer to page positions and would be stale if any of them were kept.
        /// </summary>
        private void CloseInformationContainers()
        {
            StopAllMedia();

            foreach (TabControl tabControl in InfoTabControls)
            {
                tabControl.TabPages.Clear();
            }

            foreach (Dictionary<ICControl, int> tabs in InfoTabs)
            {
                tabs.Clear();
            }

            iccontrols.Clear();
        }
        // One ICControl for each IC, in a tab of its area's tab control; empty areas are collapsed.
        private void ShowInformationContainers()
        {
            // Starting from empty tab controls makes each recorded index equal to the page's final
            // position.
            CloseInformationContainers();

            foreach (InformationContainer container in Program.ProfileManager.Profile.InformationContainers)
            {
                ICControl ic = new ICControl(container);
                TabControl tabControl = InfoTabControls[(int)container.TabsPanel];
                TabPage page = new TabPage(container.Name);
                page.Controls.Add(ic);

                // The count before the page is added is the new page's index: the third container
                // placed in the top-left area is stored with 2.
                InfoTabs[(int)container.TabsPanel].Add(ic, tabControl.TabPages.Count);
                tabControl.TabPages.Add(page);
                iccontrols.Add(ic);
            }

            // The whole info area is collapsed when none of the six tab controls received a page.
            splitContainer_RomsInfo.Panel2Collapsed = CollapseEmptyInfoTabs(splitContainer_infoTabs_main) == false;

            // Runs after the empty panels are collapsed, so only splits with two visible panels
            // are halved.
            FixInfoTabs();
        }
        // Collapses each panel that holds no tabs; true when the control holds any.
        private bool CollapseEmptyInfoTabs(Control control)
        {
            // Recurses through nested SplitContainers whose panels each hold, as their first
            // control, either another SplitContainer or a TabControl. A split whose Panel1 has
            // tabs and whose Panel2 has none collapses Panel2 and returns true; an inner split
            // that returns false gets its own panel collapsed one level up.
            SplitContainer split = control as SplitContainer;

            if (split == null)
            {
                return ((TabControl)control).TabCount > 0;
            }

            bool panel1 = CollapseEmptyInfoTabs(split.Panel1.Controls[0]);
            bool panel2 = CollapseEmptyInfoTabs(split.Panel2.Controls[0]);

            split.Panel1Collapsed = panel1 == false;
            split.Panel2Collapsed = panel2 == false;

            return panel1 || panel2;
        }
        /// <summary>
        /// Recentres the info splits on each resize except while the window is minimized.
        /// </summary>
        private void Frm_Main_Resize(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                FixInfoTabs();
            }
        }

        // The selected console, or the console of the selected category.
        private PELBEDOR.EO.Base.Console GetSelectedConsole()
        {
            // A group node or no selection gives null.
            TreeNode node = treeView_consoles.SelectedNode;

            if (node is TreeNodeConsoleCategory)
            {
                node = node.Parent;
            }

            return node is TreeNodeConsole ? ((TreeNodeConsole)node).Console : null;
        }
        // The roms of the selected console, or of the selected category.
        private List<Rom> GetSelectedRoms()
        {
            // For a console the list returned is the console's own Roms list; a category gets a
            // new list from FindAll, and no selection or a group gives an empty list, so searching
            // then clears the rom list.
            TreeNode node = treeView_consoles.SelectedNode;

            if (node is TreeNodeConsole)
            {
                return ((TreeNodeConsole)node).Console.Roms;
            }

            if (node is TreeNodeConsoleCategory)
            {
                return GetSelectedConsole().Roms.FindAll(rom => rom.Categories.Contains(((TreeNodeConsoleCategory)node).ConsoleCategory.Name));
            }

            return new List<Rom>();
        }

        // Lists the selected console's files-in-folder ICs under "Detect files in folder".
        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilt on each opening, so the entries follow the console selected at that moment.
            detectToolStripMenuItem.DropDownItems.Clear();

            if (GetSelectedConsole() != null)
            {
                // The foreach casts each of the console's ICElements to
                // ICFilesInFolderConsoleItem. Each entry's container name becomes the menu text
                // and its container ID the Tag that the click handler passes on.
                foreach (ICFilesInFolderConsoleItem element in GetSelectedConsole().ICElements)
                {
                    detectToolStripMenuItem.DropDownItems.Add(element.ParentContainer.Name).Tag = element.ParentContainer.ID;
                }
            }

            // The submenu is disabled when the console has no such elements or nothing usable is
            // selected.
            detectToolStripMenuItem.Enabled = detectToolStripMenuItem.DropDownItems.Count > 0;
        }
        /// <summary>
        /// Opens the detection dialog for the selected console and the clicked container's ID. On
        /// OK, it marks the profile changed and reruns the rom selection handler, so the info
        /// controls show the updated rom.
        /// </summary>
        private void detectToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Frm_IC_DetectFilesInFolderType frm = new Frm_IC_DetectFilesInFolderType(GetSelectedConsole(), (string)e.ClickedItem.Tag);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                Save = true;

                ManagedListView1_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Each change of the search text rebuilds the rom list from the selected node's roms, with
        /// redrawing suspended meanwhile.
        /// </summary>
        private void ComboBox_search_TextChanged(object sender, EventArgs e)
        {
            ManagedListView1.BeginUpdate();
            FindInList(GetSelectedRoms());
            ManagedListView1.EndUpdate();
        }
        private void ComboBox_filter_Changed(object sender, EventArgs e)
        {
            // Filtering runs only while a container is chosen in ComboBox_filter; the text
            // compared comes from ComboBox_filterSearchKey.
            if (ComboBox_filter.SelectedIndex >= 0)
            {
                ManagedListView1.BeginUpdate();
                FilterList(GetSelectedRoms());
                ManagedListView1.EndUpdate();
            }
        }

        /// <summary>
        /// Acts only on a single selection: every info control shows the rom, then DoTabsPriority
        /// brings forward the tabs that have information for it.
        /// </summary>
        private void ManagedListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ManagedListView1.SelectedItems.Count != 1)
            {
                return;
            }

            foreach (ICControl ic in iccontrols)
            {
                ic.ShowRom((Rom)ManagedListView1.SelectedItems[0].Tag);
            }

            DoTabsPriority();
        }
        // Starts the selected emulator, else the console's first, with the rom's full path.
        private void ManagedListView1_DoubleClick(object sender, EventArgs e)
        {
            if (ManagedListView1.SelectedItems.Count != 1 || listView_emulators.Items.Count == 0)
            {
                return;
            }

            // A selected emulator is used when there is one, otherwise the first one listed.
            ListViewItem emulatorItem = listView_emulators.SelectedItems.Count > 0 ? listView_emulators.SelectedItems[0] : listView_emulators.Items[0];
            Emulator emulator = (Emulator)emulatorItem.Tag;
            Rom rom = (Rom)ManagedListView1.SelectedItems[0].Tag;

            // The rom path is wrapped in double quotes so a path with spaces reaches the emulator
            // as one argument: Roms\Super Mario.nes becomes "Roms\Super Mario.nes" after resolving
            // to its full path.
            emuProcess = Process.Start(emulator.ProgramPath.GetFullPath(), "\"" + rom.Path.GetFullPath() + "\"");
        }
        /// <summary>
        /// Writes Program.Settings, including the language, the panel state and the recent list;
        /// the closing handler calls it only when the close goes ahead.
        /// </summary>
        private void SaveSettings()
        {
            Program.Settings.Save();
        }
    }
}
