/*
 * Dialog for editing the four wavelength polynomial coefficients. The caller calls Initialize to
 * fill the boxes, which enables the factory button only when factory values exist, and then shows
 * the dialog. On OK every box must parse before Coefficients is replaced and the dialog closes
 * with DialogResult.OK; Cancel leaves Coefficients as it was.
 */
using System;
using System.Windows.Forms;

namespace SpectrumStudioMDI
{
    public partial class frmCalibrate : Form
    {
        public double[] Coefficients = new double[4];
        private double[] FactoryCoefficients = null;
        private TextBox[] Fields;

        public frmCalibrate()
        {
            InitializeComponent();
            Fields = new TextBox[] { tbC0, tbC1, tbC2, tbC3 };
        }

        // FactoryCoefficients is null for an unidentified unit, which has no factory values.
        public void Initialize(double[] CoefficientsIn, double[] FactoryCoefficientsIn)
        {
            FactoryCoefficients = FactoryCoefficientsIn;
            btnFactory.Enabled = (FactoryCoefficients != null);
            ShowCoefficients(CoefficientsIn);
        }

        private void ShowCoefficients(double[] C)
        {
            // The R format writes each value so it parses back to the same double, so an unedited
            // box round-trips exactly.
            for (int i = 0; i < 4; i++)
                Fields[i].Text = C[i].ToString("R");
        }

        private void btnFactory_Click(object sender, EventArgs e)
        {
            ShowCoefficients(FactoryCoefficients);
        }

        // A field that is not a number keeps the dialog open.
        private void btnOK_Click(object sender, EventArgs e)
        {
            double[] C = new double[4];
            for (int i = 0; i < 4; i++)
            {
                // Parsed with the current culture, unlike the invariant parsing of the device
                // record; the first box that fails stops the loop.
                if (!double.TryParse(Fields[i].Text, out C[i]))
                {
                    lblError.Text = "c" + i + " is not a number.";
                    Fields[i].Focus();
                    return;
                }
            }
            Coefficients = C;
            DialogResult = DialogResult.OK;
        }
    }
}
