namespace SpectrumStudioMDI
{
    partial class frmOptions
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
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabLogging = new System.Windows.Forms.TabPage();
            this.lblFolder = new System.Windows.Forms.Label();
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.chkSeparate = new System.Windows.Forms.CheckBox();
            this.chkPrefixDate = new System.Windows.Forms.CheckBox();
            this.chkPrefixTime = new System.Windows.Forms.CheckBox();
            this.chkPrefixSN = new System.Windows.Forms.CheckBox();
            this.tabLines = new System.Windows.Forms.TabPage();
            this.lstMolecules = new System.Windows.Forms.CheckedListBox();
            this.lblMinStrength = new System.Windows.Forms.Label();
            this.numMinStrength = new System.Windows.Forms.NumericUpDown();
            this.lblMaxIonization = new System.Windows.Forms.Label();
            this.numMaxIonization = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabOptions.SuspendLayout();
            this.tabLogging.SuspendLayout();
            this.tabLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxIonization)).BeginInit();
            this.SuspendLayout();
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabLogging);
            this.tabOptions.Controls.Add(this.tabLines);
            this.tabOptions.Location = new System.Drawing.Point(12, 12);
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.Size = new System.Drawing.Size(420, 230);
            this.tabOptions.TabIndex = 0;
            // 
            // tabLogging
            // 
            this.tabLogging.Controls.Add(this.lblFolder);
            this.tabLogging.Controls.Add(this.tbFolder);
            this.tabLogging.Controls.Add(this.btnBrowse);
            this.tabLogging.Controls.Add(this.lblDescription);
            this.tabLogging.Controls.Add(this.tbDescription);
            this.tabLogging.Controls.Add(this.chkSeparate);
            this.tabLogging.Controls.Add(this.chkPrefixDate);
            this.tabLogging.Controls.Add(this.chkPrefixTime);
            this.tabLogging.Controls.Add(this.chkPrefixSN);
            this.tabLogging.Location = new System.Drawing.Point(4, 22);
            this.tabLogging.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogging.Name = "tabLogging";
            this.tabLogging.Size = new System.Drawing.Size(412, 204);
            this.tabLogging.TabIndex = 0;
            this.tabLogging.Text = "Data Logging";
            this.tabLogging.UseVisualStyleBackColor = true;
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(6, 15);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(39, 13);
            this.lblFolder.TabIndex = 0;
            this.lblFolder.Text = "Folder:";
            // 
            // tbFolder
            // 
            this.tbFolder.Location = new System.Drawing.Point(80, 12);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(240, 20);
            this.tbFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(326, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 45);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(80, 42);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(240, 20);
            this.tbDescription.TabIndex = 4;
            // 
            // chkSeparate
            // 
            this.chkSeparate.AutoSize = true;
            this.chkSeparate.Location = new System.Drawing.Point(9, 75);
            this.chkSeparate.Name = "chkSeparate";
            this.chkSeparate.Size = new System.Drawing.Size(220, 17);
            this.chkSeparate.TabIndex = 5;
            this.chkSeparate.Text = "Separate file for each spectrum";
            this.chkSeparate.UseVisualStyleBackColor = true;
            // 
            // chkPrefixDate
            // 
            this.chkPrefixDate.AutoSize = true;
            this.chkPrefixDate.Location = new System.Drawing.Point(9, 100);
            this.chkPrefixDate.Name = "chkPrefixDate";
            this.chkPrefixDate.Size = new System.Drawing.Size(180, 17);
            this.chkPrefixDate.TabIndex = 6;
            this.chkPrefixDate.Text = "Prefix file names with the date";
            this.chkPrefixDate.UseVisualStyleBackColor = true;
            // 
            // chkPrefixTime
            // 
            this.chkPrefixTime.AutoSize = true;
            this.chkPrefixTime.Location = new System.Drawing.Point(9, 125);
            this.chkPrefixTime.Name = "chkPrefixTime";
            this.chkPrefixTime.Size = new System.Drawing.Size(180, 17);
            this.chkPrefixTime.TabIndex = 7;
            this.chkPrefixTime.Text = "Prefix file names with the time";
            this.chkPrefixTime.UseVisualStyleBackColor = true;
            // 
            // chkPrefixSN
            // 
            this.chkPrefixSN.AutoSize = true;
            this.chkPrefixSN.Location = new System.Drawing.Point(9, 150);
            this.chkPrefixSN.Name = "chkPrefixSN";
            this.chkPrefixSN.Size = new System.Drawing.Size(240, 17);
            this.chkPrefixSN.TabIndex = 8;
            this.chkPrefixSN.Text = "Prefix file names with the serial number";
            this.chkPrefixSN.UseVisualStyleBackColor = true;
            // 
            // tabLines
            // 
            this.tabLines.Controls.Add(this.lstMolecules);
            this.tabLines.Controls.Add(this.lblMinStrength);
            this.tabLines.Controls.Add(this.numMinStrength);
            this.tabLines.Controls.Add(this.lblMaxIonization);
            this.tabLines.Controls.Add(this.numMaxIonization);
            this.tabLines.Location = new System.Drawing.Point(4, 22);
            this.tabLines.Padding = new System.Windows.Forms.Padding(3);
            this.tabLines.Name = "tabLines";
            this.tabLines.Size = new System.Drawing.Size(412, 204);
            this.tabLines.TabIndex = 1;
            this.tabLines.Text = "Spectral Lines";
            this.tabLines.UseVisualStyleBackColor = true;
            // 
            // lstMolecules
            // 
            this.lstMolecules.CheckOnClick = true;
            this.lstMolecules.Location = new System.Drawing.Point(6, 6);
            this.lstMolecules.Name = "lstMolecules";
            this.lstMolecules.Size = new System.Drawing.Size(180, 184);
            this.lstMolecules.TabIndex = 0;
            // 
            // lblMinStrength
            // 
            this.lblMinStrength.AutoSize = true;
            this.lblMinStrength.Location = new System.Drawing.Point(200, 10);
            this.lblMinStrength.Name = "lblMinStrength";
            this.lblMinStrength.Size = new System.Drawing.Size(95, 13);
            this.lblMinStrength.TabIndex = 1;
            this.lblMinStrength.Text = "Minimum strength:";
            // 
            // numMinStrength
            // 
            this.numMinStrength.Location = new System.Drawing.Point(320, 8);
            this.numMinStrength.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numMinStrength.Name = "numMinStrength";
            this.numMinStrength.Size = new System.Drawing.Size(80, 20);
            this.numMinStrength.TabIndex = 2;
            // 
            // lblMaxIonization
            // 
            this.lblMaxIonization.AutoSize = true;
            this.lblMaxIonization.Location = new System.Drawing.Point(200, 40);
            this.lblMaxIonization.Name = "lblMaxIonization";
            this.lblMaxIonization.Size = new System.Drawing.Size(105, 13);
            this.lblMaxIonization.TabIndex = 3;
            this.lblMaxIonization.Text = "Maximum ionization:";
            // 
            // numMaxIonization
            // 
            this.numMaxIonization.Location = new System.Drawing.Point(320, 38);
            this.numMaxIonization.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numMaxIonization.Name = "numMaxIonization";
            this.numMaxIonization.Size = new System.Drawing.Size(80, 20);
            this.numMaxIonization.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(276, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(357, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 285);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tabOptions.ResumeLayout(false);
            this.tabLogging.ResumeLayout(false);
            this.tabLogging.PerformLayout();
            this.tabLines.ResumeLayout(false);
            this.tabLines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxIonization)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabLogging;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox tbFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.CheckBox chkSeparate;
        private System.Windows.Forms.CheckBox chkPrefixDate;
        private System.Windows.Forms.CheckBox chkPrefixTime;
        private System.Windows.Forms.CheckBox chkPrefixSN;
        private System.Windows.Forms.TabPage tabLines;
        private System.Windows.Forms.CheckedListBox lstMolecules;
        private System.Windows.Forms.Label lblMinStrength;
        private System.Windows.Forms.NumericUpDown numMinStrength;
        private System.Windows.Forms.Label lblMaxIonization;
        private System.Windows.Forms.NumericUpDown numMaxIonization;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
