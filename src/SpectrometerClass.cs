/*
 * Wraps one attached unit: its port, a hex string of its raw calibration reply, and the serial
 * number and cubic wavelength coefficients parsed from that reply. When the reply does not split
 * into exactly five parseable fields, the unit keeps serial number -1 and the coefficients {0, 1,
 * 0, 0}, which map each pixel to its own index. SpectrometerCollection is a plain list of these
 * units.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace SpectrumStudioMDI
{
    public class SpectrometerClass
    {
        private string _PortName;
        private int _SerialNumber = -1;
        private string _CResponseID;
        /// <summary>
        /// Identity polynomial: c1 = 1 maps pixel p to wavelength p.
        /// </summary>
        private double[] _Coefficients = new double[] { 0, 1, 0, 0 };

        // Sensitivities holds the bytes of the ?C reply: the unit's calibration record, ASCII
        // fields separated by CRLF: serial number, then c0, c1, c2 and c3.
        public SpectrometerClass(string PortNameIn, int[] Sensitivities, int PauseTime)
        {
            _PortName = PortNameIn;
            // Each value becomes two uppercase hex digits and the results are joined, so {0x31,
            // 0x0D} gives "310D".
            _CResponseID = string.Concat(Sensitivities.Select(b => b.ToString("X2")));
            // Each value is cast straight to a char before splitting on CRLF, so a trailing CRLF
            // adds a sixth, empty field and the record then does not parse.
            string[] Fields = new string(Sensitivities.Select(b => (char)b).ToArray()).Split(new string[] { "\r\n" }, StringSplitOptions.None);
            double[] C = new double[4];
            int SerialNumber;
            // All or nothing: the serial number and coefficients are stored only when every field
            // parses with the invariant culture, so '.' is the decimal point. All stops at the
            // first bad coefficient, which can leave C partly filled, but C is then discarded.
            if ((Fields.Length == 5) && int.TryParse(Fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out SerialNumber) &&
                Enumerable.Range(0, 4).All(i => double.TryParse(Fields[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out C[i])))
            {
                _SerialNumber = SerialNumber;
                _Coefficients = C;
            }
        }

        public string PortName
        {
            get { return _PortName; }
        }

        // -1 when the calibration record does not parse.
        public int SerialNumber
        {
            get { return _SerialNumber; }
        }

        public string CResponseID
        {
            get { return _CResponseID; }
        }

        public double[] Coefficients
        {
            get { return _Coefficients; }
        }

        public string XLabel
        {
            // Keys on whether the record parsed, not on the coefficient values themselves.
            get { return (_SerialNumber == -1) ? "Pixel Index" : "Wavelength (nm)"; }
        }
    }

    public class SpectrometerCollection : Collection<SpectrometerClass>
    {
    }
}
