/*
 * Edits the data-logging settings and the spectral-line filters in one modal dialog. The
 * constructor copies the saved Settings values and the given SpecLines object's molecule flags,
 * minimum strength and maximum ionization into the controls. btnOK_Click writes them all back,
 * saves the settings and calls UpdateLines. Cancel has no handler, so closing that way leaves both
 * Settings and Lines untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SpectrumStudioMDI.Properties;

namespace SpectrumStudioMDI
{
    public partial class frmOptions : Form
    {
        /// <summary>
        /// Kept from the constructor so the OK handler can write the filters back into it.
        /// </summary>
        private SpecLines Lines;

        // Page 0 is data logging, page 1 the spectral lines.
        public frmOptions(SpecLines LinesIn, int Page)
        {
            InitializeComponent();
            Lines = LinesIn;
            tabOptions.SelectedIndex = Page;

            tbFolder.Text = Settings.Default.DataLogFolder;
            tbDescription.Text = Settings.Default.DataLogDescription;
            chkSeparate.Checked = Settings.Default.DataLogSeparate;
            chkPrefixDate.Checked = Settings.Default.DataLogPrefixDate;
            chkPrefixTime.Checked = Settings.Default.DataLogPrefixTime;
            chkPrefixSN.Checked = Settings.Default.DataLogPrefixSN;

            foreach (KeyValuePair<string, bool> Molecule in Lines.MoleculeDict)
                lstMolecules.Items.Add(Molecule.Key, Molecule.Value);
            // NumericUpDown.Value throws if the value is outside the designer range, which is 0 to
            // 1000000 here and 0 to 9 for ionization, so stored filters must stay within it.
            numMinStrength.Value = Lines.MinLineStrength;
            numMaxIonization.Value = Lines.MaxIonization;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Dialog = new FolderBrowserDialog();
            Dialog.SelectedPath = tbFolder.Text;
            if (Dialog.ShowDialog() == DialogResult.OK)
                tbFolder.Text = Dialog.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.DataLogFolder = tbFolder.Text;
            Settings.Default.DataLogDescription = tbDescription.Text;
            Settings.Default.DataLogSeparate = chkSeparate.Checked;
            Settings.Default.DataLogPrefixDate = chkPrefixDate.Checked;
            Settings.Default.DataLogPrefixTime = chkPrefixTime.Checked;
            Settings.Default.DataLogPrefixSN = chkPrefixSN.Checked;
            Settings.Default.Save();

            // Items were added under their dictionary keys, so each name and its check state go
            // back to the same molecule.
            for (int i = 0; i < lstMolecules.Items.Count; i++)
                Lines.SetUsed((string)lstMolecules.Items[i], lstMolecules.GetItemChecked(i));
            Lines.MinLineStrength = (int)numMinStrength.Value;
            Lines.MaxIonization = (int)numMaxIonization.Value;
            Lines.UpdateLines();
        }
    }
}
