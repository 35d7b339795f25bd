/*
 * Main MDI window that opens spectrum windows from CSV files or from spectrometers found on serial
 * ports, and mirrors the open windows in a tab strip. Every child passes through AddChild, which
 * tags a new tab with the child, hands it the tab control and page, parents it and hooks its
 * disposal to CheckScanState. Picking a tab activates the tagged child, Save acts on the active
 * child, and Find Spectrometers is turned off while any child reports PortBusy.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SpectrumStudioMDI
{
    public partial class frmParent : Form
    {
        /// <summary>
        /// Built once from the program folder and passed to every Options dialog, so filter changes
        /// made there carry over to later openings.
        /// </summary>
        public SpecLines Lines = new SpecLines(Application.StartupPath);

        public frmParent()
        {
            InitializeComponent();
        }

        // Every child window gets its tab before it is shown, since frmChild_Activated selects it.
        public void AddChild(frmChild Child)
        {
            TabPage Page = new TabPage(Child.Text);
            // The tab-change handler casts this Tag back to frmChild, so every page added here
            // must carry its window.
            Page.Tag = Child;
            tabCtrl.TabPages.Add(Page);
            Child.TabCtrl = tabCtrl;
            Child.TabPag = Page;
            Child.MdiParent = this;
            // A window closed while scanning no longer reaches its parent when its scan ends.
            Child.Disposed += (sender, e) => CheckScanState();
            Child.Show();
        }

        private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab is null while the tab control has no pages.
            if (tabCtrl.SelectedTab != null)
                ((frmChild)tabCtrl.SelectedTab.Tag).Activate();
        }

        private void itmOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Filter = "CSV Spectrum (*.csv)|*.csv|All files (*.*)|*.*";
            Dialog.Title = "Open Spectrum";
            Dialog.Multiselect = true;

            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string FileName in Dialog.FileNames)
                    AddChild(new frmChild(FileName));
            }
        }

        private void itmSave_Click(object sender, EventArgs e)
        {
            frmChild Child = ActiveMdiChild as frmChild;
            if (Child != null)
                Child.SaveSpectrum();
        }

        private void itmSaveAs_Click(object sender, EventArgs e)
        {
            frmChild Child = ActiveMdiChild as frmChild;
            if (Child != null)
                Child.SaveSpectrumAs();
        }

        private void itmExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void itmFindSpectrometers_Click(object sender, EventArgs e)
        {
            // InitializeSpectrometers runs on the UI thread, so the wait cursor shows that the
            // window is busy until it returns.
            Cursor = Cursors.WaitCursor;
            SpectrometersClass Spectrometers = new SpectrometersClass(200);
            Spectrometers.InitializeSpectrometers();
            Cursor = Cursors.Default;

            foreach (SpectrometerClass Spectrometer in Spectrometers.Spectrometers)
                AddChild(new frmChild(Spectrometer));
            if (Spectrometers.Count == 0)
                MessageBox.Show("No spectrometer was found on any serial port.", "Find Spectrometers");
        }

        private void itmOptions_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog(0);
        }

        // Probing talks to every port, so it waits until no window is scanning.
        public void CheckScanState()
        {
            itmFindSpectrometers.Enabled = !MdiChildren.OfType<frmChild>().Any(Child => Child.PortBusy);
        }

        public void ShowOptionsDialog(int Page)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it.
            using (frmOptions Options = new frmOptions(Lines, Page))
            {
                Options.ShowDialog(this);
            }
        }
    }
}
