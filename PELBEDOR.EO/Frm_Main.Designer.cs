namespace PELBEDOR.EO
{
    partial class Frm_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emuPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_emuPanel = new System.Windows.Forms.ToolStripButton();
            this.splitContainer_main = new System.Windows.Forms.SplitContainer();
            this.tabControl_consoles = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.treeView_consoles = new System.Windows.Forms.TreeView();
            this.imageList_consoles = new System.Windows.Forms.ImageList(this.components);
            this.trackBar_consolesImageSize = new System.Windows.Forms.TrackBar();
            this.panel_belowConsoles = new System.Windows.Forms.Panel();
            this.toolStrip_consoles = new System.Windows.Forms.ToolStrip();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.splitContainer_RomsInfo = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Roms_EmuPanel = new System.Windows.Forms.SplitContainer();
            this.ManagedListView1 = new System.Windows.Forms.ListView();
            this.columnHeader_name = new System.Windows.Forms.ColumnHeader();
            this.toolStrip_search = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel_search = new System.Windows.Forms.ToolStripLabel();
            this.ComboBox_search = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripDropDownButton_search = new System.Windows.Forms.ToolStripDropDownButton();
            this.SearchmatchWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchcaseSensitiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel_filter = new System.Windows.Forms.ToolStripLabel();
            this.ComboBox_filter = new System.Windows.Forms.ToolStripComboBox();
            this.ComboBox_filterSearchKey = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripDropDownButton_filter = new System.Windows.Forms.ToolStripDropDownButton();
            this.FiltermatchWordToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.FiltercaseSensitveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listView_emulators = new System.Windows.Forms.ListView();
            this.panel_belowEmulators = new System.Windows.Forms.Panel();
            this.toolStrip_emulators = new System.Windows.Forms.ToolStrip();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton3 = new System.Windows.Forms.ToolStripSplitButton();
            this.splitContainer_infoTabs_main = new System.Windows.Forms.SplitContainer();
            this.splitContainer_infoTabs_Left = new System.Windows.Forms.SplitContainer();
            this.tabControl_TopLeft = new System.Windows.Forms.TabControl();
            this.tabControl_DownLeft = new System.Windows.Forms.TabControl();
            this.splitContainer_RightSequare = new System.Windows.Forms.SplitContainer();
            this.splitContainer_infoTabs_Middle = new System.Windows.Forms.SplitContainer();
            this.tabControl_TopMiddle = new System.Windows.Forms.TabControl();
            this.tabControl_DownMiddle = new System.Windows.Forms.TabControl();
            this.splitContainer_infoTabs_Right = new System.Windows.Forms.SplitContainer();
            this.tabControl_TopRight = new System.Windows.Forms.TabControl();
            this.tabControl_DownRight = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileToolStripMenuItem, this.editToolStripMenuItem, this.viewToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.saveAsToolStripMenuItem, this.recentToolStripMenuItem });
            this.fileToolStripMenuItem.Text = "&File";
            this.saveAsToolStripMenuItem.Text = "Save &as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            this.recentToolStripMenuItem.Text = "&Recent";
            this.recentToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.recentToolStripMenuItem_DropDownItemClicked);
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteToolStripMenuItem, this.detectToolStripMenuItem });
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.detectToolStripMenuItem.Text = "De&tect files in folder";
            this.detectToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.detectToolStripMenuItem_DropDownItemClicked);
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.emuPanelToolStripMenuItem, this.languageToolStripMenuItem });
            this.viewToolStripMenuItem.Text = "&View";
            this.emuPanelToolStripMenuItem.Text = "&Emulators panel";
            this.emuPanelToolStripMenuItem.Click += new System.EventHandler(this.emuPanelToolStripMenuItem_Click);
            this.languageToolStripMenuItem.Text = "&Language";
            this.languageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languageToolStripMenuItem_DropDownItemClicked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton_emuPanel });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButton_emuPanel.Text = "Emulators panel";
            this.toolStripButton_emuPanel.Click += new System.EventHandler(this.toolStripButton_emuPanel_Click);
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_main.Panel1.Controls.Add(this.tabControl_consoles);
            this.splitContainer_main.Panel2.Controls.Add(this.splitContainer_RomsInfo);
            this.splitContainer_main.Size = new System.Drawing.Size(1000, 651);
            this.splitContainer_main.SplitterDistance = 260;
            // 
            // tabControl_consoles
            // 
            this.tabControl_consoles.Controls.Add(this.tabPage5);
            this.tabControl_consoles.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.treeView_consoles);
            this.tabPage5.Controls.Add(this.panel_belowConsoles);
            this.tabPage5.Controls.Add(this.trackBar_consolesImageSize);
            this.tabPage5.Text = "Consoles";
            this.tabPage5.Enter += new System.EventHandler(this.tabPage5_Enter);
            this.tabPage5.Leave += new System.EventHandler(this.tabPage5_Leave);
            // 
            // treeView_consoles
            // 
            this.treeView_consoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_consoles.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeView_consoles.HideSelection = false;
            this.treeView_consoles.ImageList = this.imageList_consoles;
            this.treeView_consoles.LabelEdit = true;
            this.treeView_consoles.Name = "treeView_consoles";
            this.treeView_consoles.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_consoles_BeforeLabelEdit);
            this.treeView_consoles.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_consoles_AfterLabelEdit);
            this.treeView_consoles.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView_consoles_DrawNode);
            this.treeView_consoles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_consoles_MouseClick);
            // 
            // imageList_consoles
            // 
            this.imageList_consoles.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_consoles.ImageSize = new System.Drawing.Size(24, 24);
            // 
            // trackBar_consolesImageSize
            // 
            this.trackBar_consolesImageSize.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.trackBar_consolesImageSize.Maximum = 64;
            this.trackBar_consolesImageSize.Minimum = 16;
            this.trackBar_consolesImageSize.Name = "trackBar_consolesImageSize";
            this.trackBar_consolesImageSize.TickFrequency = 8;
            this.trackBar_consolesImageSize.Value = 24;
            this.trackBar_consolesImageSize.Scroll += new System.EventHandler(this.trackBar_consolesImageSize_Scroll);
            // 
            // panel_belowConsoles
            // 
            this.panel_belowConsoles.Controls.Add(this.toolStrip_consoles);
            this.panel_belowConsoles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_belowConsoles.Size = new System.Drawing.Size(250, 25);
            this.panel_belowConsoles.Visible = false;
            this.toolStrip_consoles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton4, this.toolStripButton5, this.toolStripSplitButton2 });
            this.toolStripButton4.Text = "Move up";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // splitContainer_RomsInfo
            // 
            this.splitContainer_RomsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_RomsInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_RomsInfo.Panel1.Controls.Add(this.splitContainer_Roms_EmuPanel);
            this.splitContainer_RomsInfo.Panel2.Controls.Add(this.splitContainer_infoTabs_main);
            this.splitContainer_RomsInfo.Size = new System.Drawing.Size(736, 651);
            this.splitContainer_RomsInfo.SplitterDistance = 330;
            // 
            // splitContainer_Roms_EmuPanel
            // 
            this.splitContainer_Roms_EmuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Roms_EmuPanel.Panel1.Controls.Add(this.ManagedListView1);
            this.splitContainer_Roms_EmuPanel.Panel1.Controls.Add(this.toolStrip_search);
            this.splitContainer_Roms_EmuPanel.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer_Roms_EmuPanel.Size = new System.Drawing.Size(736, 330);
            this.splitContainer_Roms_EmuPanel.SplitterDistance = 590;
            // 
            // ManagedListView1
            // 
            this.ManagedListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_name });
            this.ManagedListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ManagedListView1.FullRowSelect = true;
            this.ManagedListView1.HideSelection = false;
            this.ManagedListView1.MultiSelect = false;
            this.ManagedListView1.Name = "ManagedListView1";
            this.ManagedListView1.View = System.Windows.Forms.View.Details;
            this.ManagedListView1.SelectedIndexChanged += new System.EventHandler(this.ManagedListView1_SelectedIndexChanged);
            this.ManagedListView1.DoubleClick += new System.EventHandler(this.ManagedListView1_DoubleClick);
            this.columnHeader_name.Text = "Name";
            this.columnHeader_name.Width = 400;
            // 
            // toolStrip_search
            // 
            this.toolStrip_search.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripLabel_search, this.ComboBox_search, this.toolStripDropDownButton_search, this.toolStripLabel_filter, this.ComboBox_filter, this.ComboBox_filterSearchKey, this.toolStripDropDownButton_filter });
            this.toolStrip_search.Name = "toolStrip_search";
            this.toolStripLabel_search.Text = "Search";
            this.ComboBox_search.Name = "ComboBox_search";
            this.ComboBox_search.Size = new System.Drawing.Size(100, 25);
            this.ComboBox_search.TextChanged += new System.EventHandler(this.ComboBox_search_TextChanged);
            this.toolStripDropDownButton_search.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.SearchmatchWordToolStripMenuItem, this.SearchcaseSensitiveToolStripMenuItem });
            this.toolStripDropDownButton_search.Text = "Options";
            this.SearchmatchWordToolStripMenuItem.CheckOnClick = true;
            this.SearchmatchWordToolStripMenuItem.Text = "Match word";
            this.SearchcaseSensitiveToolStripMenuItem.CheckOnClick = true;
            this.SearchcaseSensitiveToolStripMenuItem.Text = "Case sensitive";
            this.toolStripLabel_filter.Text = "Filter";
            this.ComboBox_filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_filter.Name = "ComboBox_filter";
            this.ComboBox_filter.Size = new System.Drawing.Size(100, 25);
            this.ComboBox_filter.SelectedIndexChanged += new System.EventHandler(this.ComboBox_filter_Changed);
            this.ComboBox_filterSearchKey.Name = "ComboBox_filterSearchKey";
            this.ComboBox_filterSearchKey.Size = new System.Drawing.Size(100, 25);
            this.ComboBox_filterSearchKey.TextChanged += new System.EventHandler(this.ComboBox_filter_Changed);
            this.toolStripDropDownButton_filter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FiltermatchWordToolStripMenuItem1, this.FiltercaseSensitveToolStripMenuItem });
            this.toolStripDropDownButton_filter.Text = "Options";
            this.FiltermatchWordToolStripMenuItem1.CheckOnClick = true;
            this.FiltermatchWordToolStripMenuItem1.Text = "Match word";
            this.FiltercaseSensitveToolStripMenuItem.CheckOnClick = true;
            this.FiltercaseSensitveToolStripMenuItem.Text = "Case sensitive";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listView_emulators);
            this.groupBox2.Controls.Add(this.panel_belowEmulators);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Text = "Emulators";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            this.groupBox2.Leave += new System.EventHandler(this.groupBox2_Leave);
            // 
            // listView_emulators
            // 
            this.listView_emulators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_emulators.HideSelection = false;
            this.listView_emulators.MultiSelect = false;
            this.listView_emulators.Name = "listView_emulators";
            this.listView_emulators.View = System.Windows.Forms.View.List;
            // 
            // panel_belowEmulators
            // 
            this.panel_belowEmulators.Controls.Add(this.toolStrip_emulators);
            this.panel_belowEmulators.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_belowEmulators.Size = new System.Drawing.Size(200, 25);
            this.panel_belowEmulators.Visible = false;
            this.toolStrip_emulators.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton6, this.toolStripButton7, this.toolStripSplitButton3 });
            // 
            // splitContainer_infoTabs_main
            // 
            this.splitContainer_infoTabs_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_infoTabs_main.Panel1.Controls.Add(this.splitContainer_infoTabs_Left);
            this.splitContainer_infoTabs_main.Panel2.Controls.Add(this.splitContainer_RightSequare);
            this.splitContainer_infoTabs_main.Size = new System.Drawing.Size(736, 317);
            this.splitContainer_infoTabs_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_infoTabs_Left.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_infoTabs_Left.Panel1.Controls.Add(this.tabControl_TopLeft);
            this.splitContainer_infoTabs_Left.Panel2.Controls.Add(this.tabControl_DownLeft);
            this.splitContainer_RightSequare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_RightSequare.Panel1.Controls.Add(this.splitContainer_infoTabs_Middle);
            this.splitContainer_RightSequare.Panel2.Controls.Add(this.splitContainer_infoTabs_Right);
            this.splitContainer_infoTabs_Middle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_infoTabs_Middle.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_infoTabs_Middle.Panel1.Controls.Add(this.tabControl_TopMiddle);
            this.splitContainer_infoTabs_Middle.Panel2.Controls.Add(this.tabControl_DownMiddle);
            this.splitContainer_infoTabs_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_infoTabs_Right.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_infoTabs_Right.Panel1.Controls.Add(this.tabControl_TopRight);
            this.splitContainer_infoTabs_Right.Panel2.Controls.Add(this.tabControl_DownRight);
            this.tabControl_TopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_DownLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_TopMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_DownMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_TopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_DownRight.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // Frm_Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.splitContainer_main);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Frm_Main";
            this.Text = "PELBEDOR.EO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Main_FormClosing);
            this.Resize += new System.EventHandler(this.Frm_Main_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emuPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_emuPanel;
        private System.Windows.Forms.SplitContainer splitContainer_main;
        private System.Windows.Forms.TabControl tabControl_consoles;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TreeView treeView_consoles;
        private System.Windows.Forms.ImageList imageList_consoles;
        private System.Windows.Forms.TrackBar trackBar_consolesImageSize;
        private System.Windows.Forms.Panel panel_belowConsoles;
        private System.Windows.Forms.ToolStrip toolStrip_consoles;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
        private System.Windows.Forms.SplitContainer splitContainer_RomsInfo;
        private System.Windows.Forms.SplitContainer splitContainer_Roms_EmuPanel;
        private System.Windows.Forms.ListView ManagedListView1;
        private System.Windows.Forms.ColumnHeader columnHeader_name;
        private System.Windows.Forms.ToolStrip toolStrip_search;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_search;
        private System.Windows.Forms.ToolStripComboBox ComboBox_search;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton_search;
        private System.Windows.Forms.ToolStripMenuItem SearchmatchWordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SearchcaseSensitiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_filter;
        private System.Windows.Forms.ToolStripComboBox ComboBox_filter;
        private System.Windows.Forms.ToolStripComboBox ComboBox_filterSearchKey;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton_filter;
        private System.Windows.Forms.ToolStripMenuItem FiltermatchWordToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem FiltercaseSensitveToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listView_emulators;
        private System.Windows.Forms.Panel panel_belowEmulators;
        private System.Windows.Forms.ToolStrip toolStrip_emulators;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton3;
        private System.Windows.Forms.SplitContainer splitContainer_infoTabs_main;
        private System.Windows.Forms.SplitContainer splitContainer_infoTabs_Left;
        private System.Windows.Forms.TabControl tabControl_TopLeft;
        private System.Windows.Forms.TabControl tabControl_DownLeft;
        private System.Windows.Forms.SplitContainer splitContainer_RightSequare;
        private System.Windows.Forms.SplitContainer splitContainer_infoTabs_Middle;
        private System.Windows.Forms.TabControl tabControl_TopMiddle;
        private System.Windows.Forms.TabControl tabControl_DownMiddle;
        private System.Windows.Forms.SplitContainer splitContainer_infoTabs_Right;
        private System.Windows.Forms.TabControl tabControl_TopRight;
        private System.Windows.Forms.TabControl tabControl_DownRight;
    }
}
