namespace PELBEDOR.EO.Forms
{
    partial class Frm_IC_DetectFilesInFolderType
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_IC_DetectFilesInFolderType));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.checkBox_includeSubfolders = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_clearRomCollection = new System.Windows.Forms.CheckBox();
            this.checkBox_doubleStage = new System.Windows.Forms.CheckBox();
            this.checkBox_turbo = new System.Windows.Forms.CheckBox();
            this.checkBox_matchFileName = new System.Windows.Forms.CheckBox();
            this.checkBox_caseSensitive = new System.Windows.Forms.CheckBox();
            this.status_label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_backupFile = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.checkBox_UseBackup = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.textBox_types = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.linkLabel2);
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // listBox1
            // 
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            // 
            // checkBox_includeSubfolders
            // 
            resources.ApplyResources(this.checkBox_includeSubfolders, "checkBox_includeSubfolders");
            this.checkBox_includeSubfolders.Checked = true;
            this.checkBox_includeSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_includeSubfolders.Name = "checkBox_includeSubfolders";
            this.checkBox_includeSubfolders.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.checkBox_clearRomCollection);
            this.groupBox2.Controls.Add(this.checkBox_doubleStage);
            this.groupBox2.Controls.Add(this.checkBox_turbo);
            this.groupBox2.Controls.Add(this.checkBox_matchFileName);
            this.groupBox2.Controls.Add(this.checkBox_caseSensitive);
            this.groupBox2.Controls.Add(this.checkBox_includeSubfolders);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBox_clearRomCollection
            // 
            resources.ApplyResources(this.checkBox_clearRomCollection, "checkBox_clearRomCollection");
            this.checkBox_clearRomCollection.Checked = true;
            this.checkBox_clearRomCollection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_clearRomCollection.Name = "checkBox_clearRomCollection";
            this.checkBox_clearRomCollection.UseVisualStyleBackColor = true;
            // 
            // checkBox_doubleStage
            // 
            resources.ApplyResources(this.checkBox_doubleStage, "checkBox_doubleStage");
            this.checkBox_doubleStage.Name = "checkBox_doubleStage";
            this.checkBox_doubleStage.UseVisualStyleBackColor = true;
            this.checkBox_doubleStage.CheckedChanged += new System.EventHandler(this.checkBox_doubleStage_CheckedChanged);
            // 
            // checkBox_turbo
            // 
            resources.ApplyResources(this.checkBox_turbo, "checkBox_turbo");
            this.checkBox_turbo.Checked = true;
            this.checkBox_turbo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_turbo.Name = "checkBox_turbo";
            this.checkBox_turbo.UseVisualStyleBackColor = true;
            // 
            // checkBox_matchFileName
            // 
            resources.ApplyResources(this.checkBox_matchFileName, "checkBox_matchFileName");
            this.checkBox_matchFileName.Name = "checkBox_matchFileName";
            this.checkBox_matchFileName.UseVisualStyleBackColor = true;
            // 
            // checkBox_caseSensitive
            // 
            resources.ApplyResources(this.checkBox_caseSensitive, "checkBox_caseSensitive");
            this.checkBox_caseSensitive.Name = "checkBox_caseSensitive";
            this.checkBox_caseSensitive.UseVisualStyleBackColor = true;
            // 
            // status_label1
            // 
            resources.ApplyResources(this.status_label1, "status_label1");
            this.status_label1.Name = "status_label1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.textBox_backupFile);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.checkBox_UseBackup);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBox_backupFile
            // 
            resources.ApplyResources(this.textBox_backupFile, "textBox_backupFile");
            this.textBox_backupFile.Name = "textBox_backupFile";
            this.textBox_backupFile.ReadOnly = true;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // checkBox_UseBackup
            // 
            resources.ApplyResources(this.checkBox_UseBackup, "checkBox_UseBackup");
            this.checkBox_UseBackup.Name = "checkBox_UseBackup";
            this.checkBox_UseBackup.UseVisualStyleBackColor = true;
            this.checkBox_UseBackup.CheckedChanged += new System.EventHandler(this.checkBox_UseBackup_CheckedChanged);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.Controls.Add(this.textBox_types);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // textBox_types
            // 
            resources.ApplyResources(this.textBox_types, "textBox_types");
            this.textBox_types.Name = "textBox_types";
            // 
            // Frm_IC_DetectFilesInFolderType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.status_label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_IC_DetectFilesInFolderType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_IC_DetectFilesInFolderType_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox checkBox_includeSubfolders;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label status_label1;
        private System.Windows.Forms.CheckBox checkBox_caseSensitive;
        private System.Windows.Forms.CheckBox checkBox_matchFileName;
        private System.Windows.Forms.CheckBox checkBox_doubleStage;
        private System.Windows.Forms.CheckBox checkBox_turbo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox_clearRomCollection;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_backupFile;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox checkBox_UseBackup;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_types;
        private System.Windows.Forms.Button button4;
    }
}
