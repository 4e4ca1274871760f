namespace SetPrt
{
    partial class FormSetPrt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxAdapterSelect;
        private System.Windows.Forms.PictureBox pictureBoxMaxim;
        private System.Windows.Forms.RadioButton radioButtonLegacy;
        private System.Windows.Forms.RadioButton radioButtonParallel;
        private System.Windows.Forms.RadioButton radioButtonSerial;
        private System.Windows.Forms.RadioButton radioButtonUSB;
        private System.Windows.Forms.Button buttonRegistryWrite;
        private System.Windows.Forms.Button buttonRegistryRead;
        private System.Windows.Forms.GroupBox groupBoxPortNum;
        private System.Windows.Forms.NumericUpDown numericUpDownPortNum;
        private System.Windows.Forms.StatusStrip errorStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPortType;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button buttonAutoDetect;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.ProgressBar progressBarAutoDetect;
        private System.Windows.Forms.GroupBox groupBoxAutoDetect;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPortNum;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPrt.FormSetPrt));
            this.groupBoxAdapterSelect = new System.Windows.Forms.GroupBox();
            this.radioButtonLegacy = new System.Windows.Forms.RadioButton();
            this.radioButtonParallel = new System.Windows.Forms.RadioButton();
            this.radioButtonSerial = new System.Windows.Forms.RadioButton();
            this.radioButtonUSB = new System.Windows.Forms.RadioButton();
            this.buttonRegistryWrite = new System.Windows.Forms.Button();
            this.buttonRegistryRead = new System.Windows.Forms.Button();
            this.groupBoxPortNum = new System.Windows.Forms.GroupBox();
            this.numericUpDownPortNum = new System.Windows.Forms.NumericUpDown();
            this.errorStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelPortType = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPortNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAutoDetect = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.progressBarAutoDetect = new System.Windows.Forms.ProgressBar();
            this.groupBoxAutoDetect = new System.Windows.Forms.GroupBox();
            this.pictureBoxMaxim = new System.Windows.Forms.PictureBox();
            this.groupBoxAdapterSelect.SuspendLayout();
            this.groupBoxPortNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortNum)).BeginInit();
            this.errorStatusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBoxAutoDetect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMaxim)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAdapterSelect
            // 
            this.groupBoxAdapterSelect.Controls.Add(this.radioButtonLegacy);
            this.groupBoxAdapterSelect.Controls.Add(this.radioButtonParallel);
            this.groupBoxAdapterSelect.Controls.Add(this.radioButtonSerial);
            this.groupBoxAdapterSelect.Controls.Add(this.radioButtonUSB);
            this.groupBoxAdapterSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAdapterSelect.Location = new System.Drawing.Point(24, 117);
            this.groupBoxAdapterSelect.Name = "groupBoxAdapterSelect";
            this.groupBoxAdapterSelect.Size = new System.Drawing.Size(198, 115);
            this.groupBoxAdapterSelect.TabIndex = 1;
            this.groupBoxAdapterSelect.TabStop = false;
            this.groupBoxAdapterSelect.Text = "1-Wire Adapter Selection";
            // 
            // radioButtonLegacy
            // 
            this.radioButtonLegacy.AutoSize = true;
            this.radioButtonLegacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLegacy.Location = new System.Drawing.Point(25, 88);
            this.radioButtonLegacy.Name = "radioButtonLegacy";
            this.radioButtonLegacy.Size = new System.Drawing.Size(159, 17);
            this.radioButtonLegacy.TabIndex = 3;
            this.radioButtonLegacy.TabStop = true;
            this.radioButtonLegacy.Text = "DS9097E Legacy Serial";
            this.radioButtonLegacy.UseVisualStyleBackColor = true;
            // 
            // radioButtonParallel
            // 
            this.radioButtonParallel.AutoSize = true;
            this.radioButtonParallel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonParallel.Location = new System.Drawing.Point(25, 65);
            this.radioButtonParallel.Name = "radioButtonParallel";
            this.radioButtonParallel.Size = new System.Drawing.Size(124, 17);
            this.radioButtonParallel.TabIndex = 2;
            this.radioButtonParallel.TabStop = true;
            this.radioButtonParallel.Text = "DS1410E Parallel";
            this.radioButtonParallel.UseVisualStyleBackColor = true;
            // 
            // radioButtonSerial
            // 
            this.radioButtonSerial.AutoSize = true;
            this.radioButtonSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonSerial.Location = new System.Drawing.Point(25, 42);
            this.radioButtonSerial.Name = "radioButtonSerial";
            this.radioButtonSerial.Size = new System.Drawing.Size(168, 17);
            this.radioButtonSerial.TabIndex = 1;
            this.radioButtonSerial.TabStop = true;
            this.radioButtonSerial.Text = "DS9097U_DS948X Serial";
            this.radioButtonSerial.UseVisualStyleBackColor = true;
            // 
            // radioButtonUSB
            // 
            this.radioButtonUSB.AutoSize = true;
            this.radioButtonUSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonUSB.Location = new System.Drawing.Point(25, 19);
            this.radioButtonUSB.Name = "radioButtonUSB";
            this.radioButtonUSB.Size = new System.Drawing.Size(99, 17);
            this.radioButtonUSB.TabIndex = 0;
            this.radioButtonUSB.TabStop = true;
            this.radioButtonUSB.Text = "DS9490 USB";
            this.radioButtonUSB.UseVisualStyleBackColor = true;
            // 
            // buttonRegistryWrite
            // 
            this.buttonRegistryWrite.Location = new System.Drawing.Point(242, 248);
            this.buttonRegistryWrite.Name = "buttonRegistryWrite";
            this.buttonRegistryWrite.Size = new System.Drawing.Size(75, 40);
            this.buttonRegistryWrite.TabIndex = 3;
            this.buttonRegistryWrite.Text = "&Write Settings";
            this.buttonRegistryWrite.UseVisualStyleBackColor = true;
            this.buttonRegistryWrite.Click += new System.EventHandler(this.buttonRegistryWrite_Click);
            // 
            // buttonRegistryRead
            // 
            this.buttonRegistryRead.Location = new System.Drawing.Point(242, 145);
            this.buttonRegistryRead.Name = "buttonRegistryRead";
            this.buttonRegistryRead.Size = new System.Drawing.Size(75, 44);
            this.buttonRegistryRead.TabIndex = 4;
            this.buttonRegistryRead.Text = "&Read Settings";
            this.buttonRegistryRead.UseVisualStyleBackColor = true;
            this.buttonRegistryRead.Click += new System.EventHandler(this.buttonRegistryRead_Click);
            // 
            // groupBoxPortNum
            // 
            this.groupBoxPortNum.Controls.Add(this.numericUpDownPortNum);
            this.groupBoxPortNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPortNum.Location = new System.Drawing.Point(24, 248);
            this.groupBoxPortNum.Name = "groupBoxPortNum";
            this.groupBoxPortNum.Size = new System.Drawing.Size(198, 78);
            this.groupBoxPortNum.TabIndex = 5;
            this.groupBoxPortNum.TabStop = false;
            this.groupBoxPortNum.Text = "Port Number Selection (0 - 15)";
            // 
            // numericUpDownPortNum
            // 
            this.numericUpDownPortNum.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownPortNum.Location = new System.Drawing.Point(70, 34);
            this.numericUpDownPortNum.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownPortNum.Name = "numericUpDownPortNum";
            this.numericUpDownPortNum.ReadOnly = true;
            this.numericUpDownPortNum.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownPortNum.TabIndex = 0;
            this.numericUpDownPortNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // errorStatusStrip
            // 
            this.errorStatusStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.errorStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelPortType,
            this.toolStripStatusPortNum});
            this.errorStatusStrip.Location = new System.Drawing.Point(0, 375);
            this.errorStatusStrip.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.errorStatusStrip.Name = "errorStatusStrip";
            this.errorStatusStrip.Size = new System.Drawing.Size(334, 22);
            this.errorStatusStrip.SizingGrip = false;
            this.errorStatusStrip.Stretch = false;
            this.errorStatusStrip.TabIndex = 6;
            // 
            // toolStripStatusLabelPortType
            // 
            this.toolStripStatusLabelPortType.Name = "toolStripStatusLabelPortType";
            this.toolStripStatusLabelPortType.Size = new System.Drawing.Size(51, 17);
            this.toolStripStatusLabelPortType.Text = "Port Num";
            // 
            // toolStripStatusPortNum
            // 
            this.toolStripStatusPortNum.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusPortNum.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusPortNum.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusPortNum.Name = "toolStripStatusPortNum";
            this.toolStripStatusPortNum.Size = new System.Drawing.Size(58, 17);
            this.toolStripStatusPortNum.Text = "Port Type";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(334, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItemFile.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.exitToolStripMenuItem.Image = global::SetPrt.Properties.Resources.stop_32;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::SetPrt.Properties.Resources.favicon;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "A&bout";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // buttonAutoDetect
            // 
            this.buttonAutoDetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAutoDetect.Location = new System.Drawing.Point(6, 19);
            this.buttonAutoDetect.Name = "buttonAutoDetect";
            this.buttonAutoDetect.Size = new System.Drawing.Size(75, 23);
            this.buttonAutoDetect.TabIndex = 8;
            this.buttonAutoDetect.Text = "&Auto Detect";
            this.buttonAutoDetect.UseVisualStyleBackColor = true;
            this.buttonAutoDetect.Click += new System.EventHandler(this.buttonAutoDetect_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // progressBarAutoDetect
            // 
            this.progressBarAutoDetect.Location = new System.Drawing.Point(106, 19);
            this.progressBarAutoDetect.Name = "progressBarAutoDetect";
            this.progressBarAutoDetect.Size = new System.Drawing.Size(181, 23);
            this.progressBarAutoDetect.TabIndex = 10;
            // 
            // groupBoxAutoDetect
            // 
            this.groupBoxAutoDetect.Controls.Add(this.buttonAutoDetect);
            this.groupBoxAutoDetect.Controls.Add(this.progressBarAutoDetect);
            this.groupBoxAutoDetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAutoDetect.Location = new System.Drawing.Point(24, 41);
            this.groupBoxAutoDetect.Name = "groupBoxAutoDetect";
            this.groupBoxAutoDetect.Size = new System.Drawing.Size(293, 59);
            this.groupBoxAutoDetect.TabIndex = 11;
            this.groupBoxAutoDetect.TabStop = false;
            this.groupBoxAutoDetect.Text = "Auto Detect";
            // 
            // pictureBoxMaxim
            // 
            this.pictureBoxMaxim.Image = global::SetPrt.Properties.Resources.Maxim_Logo_Small;
            this.pictureBoxMaxim.Location = new System.Drawing.Point(78, 349);
            this.pictureBoxMaxim.Name = "pictureBoxMaxim";
            this.pictureBoxMaxim.Size = new System.Drawing.Size(181, 23);
            this.pictureBoxMaxim.TabIndex = 2;
            this.pictureBoxMaxim.TabStop = false;
            // 
            // FormSetPrt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(334, 397);
            this.Controls.Add(this.groupBoxAutoDetect);
            this.Controls.Add(this.errorStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBoxPortNum);
            this.Controls.Add(this.buttonRegistryRead);
            this.Controls.Add(this.buttonRegistryWrite);
            this.Controls.Add(this.pictureBoxMaxim);
            this.Controls.Add(this.groupBoxAdapterSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetPrt";
            this.Text = "Default 1-Wire Network Settings";
            this.Load += new System.EventHandler(this.FormSetPrt_Load);
            this.groupBoxAdapterSelect.ResumeLayout(false);
            this.groupBoxAdapterSelect.PerformLayout();
            this.groupBoxPortNum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortNum)).EndInit();
            this.errorStatusStrip.ResumeLayout(false);
            this.errorStatusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxAutoDetect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMaxim)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
