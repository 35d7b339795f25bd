namespace SpectrumStudioMDI
{
    partial class frmCalibrate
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
            this.lblC0 = new System.Windows.Forms.Label();
            this.tbC0 = new System.Windows.Forms.TextBox();
            this.lblC1 = new System.Windows.Forms.Label();
            this.tbC1 = new System.Windows.Forms.TextBox();
            this.lblC2 = new System.Windows.Forms.Label();
            this.tbC2 = new System.Windows.Forms.TextBox();
            this.lblC3 = new System.Windows.Forms.Label();
            this.tbC3 = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnFactory = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblC0
            // 
            this.lblC0.AutoSize = true;
            this.lblC0.Location = new System.Drawing.Point(12, 15);
            this.lblC0.Name = "lblC0";
            this.lblC0.Size = new System.Drawing.Size(90, 13);
            this.lblC0.TabIndex = 0;
            this.lblC0.Text = "c0 (nm):";
            // 
            // tbC0
            // 
            this.tbC0.Location = new System.Drawing.Point(110, 12);
            this.tbC0.Name = "tbC0";
            this.tbC0.Size = new System.Drawing.Size(150, 20);
            this.tbC0.TabIndex = 1;
            // 
            // lblC1
            // 
            this.lblC1.AutoSize = true;
            this.lblC1.Location = new System.Drawing.Point(12, 43);
            this.lblC1.Name = "lblC1";
            this.lblC1.Size = new System.Drawing.Size(90, 13);
            this.lblC1.TabIndex = 2;
            this.lblC1.Text = "c1 (nm/pixel):";
            // 
            // tbC1
            // 
            this.tbC1.Location = new System.Drawing.Point(110, 40);
            this.tbC1.Name = "tbC1";
            this.tbC1.Size = new System.Drawing.Size(150, 20);
            this.tbC1.TabIndex = 3;
            // 
            // lblC2
            // 
            this.lblC2.AutoSize = true;
            this.lblC2.Location = new System.Drawing.Point(12, 71);
            this.lblC2.Name = "lblC2";
            this.lblC2.Size = new System.Drawing.Size(90, 13);
            this.lblC2.TabIndex = 4;
            this.lblC2.Text = "c2 (nm/pixel^2):";
            // 
            // tbC2
            // 
            this.tbC2.Location = new System.Drawing.Point(110, 68);
            this.tbC2.Name = "tbC2";
            this.tbC2.Size = new System.Drawing.Size(150, 20);
            this.tbC2.TabIndex = 5;
            // 
            // lblC3
            // 
            this.lblC3.AutoSize = true;
            this.lblC3.Location = new System.Drawing.Point(12, 99);
            this.lblC3.Name = "lblC3";
            this.lblC3.Size = new System.Drawing.Size(90, 13);
            this.lblC3.TabIndex = 6;
            this.lblC3.Text = "c3 (nm/pixel^3):";
            // 
            // tbC3
            // 
            this.tbC3.Location = new System.Drawing.Point(110, 96);
            this.tbC3.Name = "tbC3";
            this.tbC3.Size = new System.Drawing.Size(150, 20);
            this.tbC3.TabIndex = 7;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(12, 128);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 8;
            // 
            // btnFactory
            // 
            this.btnFactory.Location = new System.Drawing.Point(12, 150);
            this.btnFactory.Name = "btnFactory";
            this.btnFactory.Size = new System.Drawing.Size(100, 23);
            this.btnFactory.TabIndex = 9;
            this.btnFactory.Text = "Factory Values";
            this.btnFactory.UseVisualStyleBackColor = true;
            this.btnFactory.Click += new System.EventHandler(this.btnFactory_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(194, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmCalibrate
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 185);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnFactory);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.tbC3);
            this.Controls.Add(this.lblC3);
            this.Controls.Add(this.tbC2);
            this.Controls.Add(this.lblC2);
            this.Controls.Add(this.tbC1);
            this.Controls.Add(this.lblC1);
            this.Controls.Add(this.tbC0);
            this.Controls.Add(this.lblC0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalibrate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wavelength Calibration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblC0;
        private System.Windows.Forms.TextBox tbC0;
        private System.Windows.Forms.Label lblC1;
        private System.Windows.Forms.TextBox tbC1;
        private System.Windows.Forms.Label lblC2;
        private System.Windows.Forms.TextBox tbC2;
        private System.Windows.Forms.Label lblC3;
        private System.Windows.Forms.TextBox tbC3;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnFactory;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
