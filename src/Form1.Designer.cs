namespace gmapresizetool
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.button1 = new System.Windows.Forms.Button();
            this.tilesSourceFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tilesDestFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.btSourceFolder = new System.Windows.Forms.Button();
            this.txtSourceFolder = new System.Windows.Forms.TextBox();
            this.txtDestFolder = new System.Windows.Forms.TextBox();
            this.btDestFolder = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.cbSkipExisting = new System.Windows.Forms.CheckBox();
            this.cbMapType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtErrorMapType = new System.Windows.Forms.Label();
            this.txtErrorSource = new System.Windows.Forms.Label();
            this.txtErrorDest = new System.Windows.Forms.Label();
            this.cbEthos = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 172);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(609, 39);
            this.button1.TabIndex = 4;
            this.button1.Text = "START CONVERSION";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tilesSourceFolder
            // 
            this.tilesSourceFolder.ShowNewFolderButton = false;
            // 
            // btSourceFolder
            // 
            this.btSourceFolder.Location = new System.Drawing.Point(12, 50);
            this.btSourceFolder.Name = "btSourceFolder";
            this.btSourceFolder.Size = new System.Drawing.Size(119, 23);
            this.btSourceFolder.TabIndex = 5;
            this.btSourceFolder.Text = "source folder";
            this.btSourceFolder.UseVisualStyleBackColor = true;
            this.btSourceFolder.Click += new System.EventHandler(this.btSourceFolder_Click);
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.Location = new System.Drawing.Point(137, 52);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.ReadOnly = true;
            this.txtSourceFolder.Size = new System.Drawing.Size(484, 20);
            this.txtSourceFolder.TabIndex = 6;
            this.txtSourceFolder.Text = "hint: this is the folder that contains the GoogleSatelliteMap folder";
            this.txtSourceFolder.TextChanged += new System.EventHandler(this.txtSourceFolder_TextChanged);
            // 
            // txtDestFolder
            // 
            this.txtDestFolder.Location = new System.Drawing.Point(137, 94);
            this.txtDestFolder.Name = "txtDestFolder";
            this.txtDestFolder.ReadOnly = true;
            this.txtDestFolder.Size = new System.Drawing.Size(484, 20);
            this.txtDestFolder.TabIndex = 8;
            this.txtDestFolder.Text = "SD card root path or temp folder";
            this.txtDestFolder.TextChanged += new System.EventHandler(this.txtDestFolder_TextChanged);
            // 
            // btDestFolder
            // 
            this.btDestFolder.Location = new System.Drawing.Point(12, 92);
            this.btDestFolder.Name = "btDestFolder";
            this.btDestFolder.Size = new System.Drawing.Size(119, 23);
            this.btDestFolder.TabIndex = 7;
            this.btDestFolder.Text = "destination folder";
            this.btDestFolder.UseVisualStyleBackColor = true;
            this.btDestFolder.Click += new System.EventHandler(this.btDestFolder_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 221);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(633, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtStatus
            // 
            this.txtStatus.AutoSize = false;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(610, 17);
            this.txtStatus.Text = "ready";
            this.txtStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSkipExisting
            // 
            this.cbSkipExisting.AutoSize = true;
            this.cbSkipExisting.Location = new System.Drawing.Point(12, 133);
            this.cbSkipExisting.Name = "cbSkipExisting";
            this.cbSkipExisting.Size = new System.Drawing.Size(161, 17);
            this.cbSkipExisting.TabIndex = 10;
            this.cbSkipExisting.Text = "do not overwrite existing files";
            this.cbSkipExisting.UseVisualStyleBackColor = true;
            // 
            // cbMapType
            // 
            this.cbMapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMapType.FormattingEnabled = true;
            this.cbMapType.Items.AddRange(new object[] {
            "GoogleSatelliteMap",
            "GoogleHybridMap",
            "GoogleMap",
            "GoogleTerrainMap"});
            this.cbMapType.Location = new System.Drawing.Point(137, 10);
            this.cbMapType.Name = "cbMapType";
            this.cbMapType.Size = new System.Drawing.Size(139, 21);
            this.cbMapType.TabIndex = 11;
            this.cbMapType.SelectedValueChanged += new System.EventHandler(this.cbMapType_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(81, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "map type";
            // 
            // txtErrorMapType
            // 
            this.txtErrorMapType.AutoSize = true;
            this.txtErrorMapType.Location = new System.Drawing.Point(134, 34);
            this.txtErrorMapType.Name = "txtErrorMapType";
            this.txtErrorMapType.Size = new System.Drawing.Size(35, 13);
            this.txtErrorMapType.TabIndex = 13;
            this.txtErrorMapType.Text = "label2";
            // 
            // txtErrorSource
            // 
            this.txtErrorSource.AutoSize = true;
            this.txtErrorSource.Location = new System.Drawing.Point(134, 75);
            this.txtErrorSource.Name = "txtErrorSource";
            this.txtErrorSource.Size = new System.Drawing.Size(35, 13);
            this.txtErrorSource.TabIndex = 14;
            this.txtErrorSource.Text = "label2";
            // 
            // txtErrorDest
            // 
            this.txtErrorDest.AutoSize = true;
            this.txtErrorDest.Location = new System.Drawing.Point(134, 117);
            this.txtErrorDest.Name = "txtErrorDest";
            this.txtErrorDest.Size = new System.Drawing.Size(35, 13);
            this.txtErrorDest.TabIndex = 15;
            this.txtErrorDest.Text = "label2";
            // 
            // cbEthos
            // 
            this.cbEthos.AutoSize = true;
            this.cbEthos.Location = new System.Drawing.Point(301, 13);
            this.cbEthos.Name = "cbEthos";
            this.cbEthos.Size = new System.Drawing.Size(71, 17);
            this.cbEthos.TabIndex = 16;
            this.cbEthos.Text = "Ethos OS";
            this.cbEthos.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 243);
            this.Controls.Add(this.cbEthos);
            this.Controls.Add(this.txtErrorDest);
            this.Controls.Add(this.txtErrorSource);
            this.Controls.Add(this.txtErrorMapType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbMapType);
            this.Controls.Add(this.cbSkipExisting);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtDestFolder);
            this.Controls.Add(this.btDestFolder);
            this.Controls.Add(this.txtSourceFolder);
            this.Controls.Add(this.btSourceFolder);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Text = "gmap tiles resize tool";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.FolderBrowserDialog tilesSourceFolder;
        private System.Windows.Forms.FolderBrowserDialog tilesDestFolder;
        private System.Windows.Forms.Button btSourceFolder;
        private System.Windows.Forms.TextBox txtSourceFolder;
        private System.Windows.Forms.TextBox txtDestFolder;
        private System.Windows.Forms.Button btDestFolder;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel txtStatus;
        private System.Windows.Forms.CheckBox cbSkipExisting;
        private System.Windows.Forms.ComboBox cbMapType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label txtErrorMapType;
        private System.Windows.Forms.Label txtErrorSource;
        private System.Windows.Forms.Label txtErrorDest;
        private System.Windows.Forms.CheckBox cbEthos;
    }
}
