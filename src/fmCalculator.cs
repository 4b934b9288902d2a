/*
 * Converts one 16-bit value between decimal, hex and binary boxes. Each box's TextChanged parses
 * its own text, and convert rewrites the other two. A converting flag stops those rewrites from
 * setting off further conversions.
 */
using System;
using System.Windows.Forms;

namespace MBRtuMaster
{
    //Register 數值換算: 十進位、十六進位、二進位
    public partial class fmCalculator : Form
    {
        private bool converting;

        public fmCalculator()
        {
            InitializeComponent();
        }

        private void txtDec_TextChanged(object sender, EventArgs e)
        {
            int number;
            // Decimal takes both signed and unsigned forms, -32768 to 65535; the cast maps -2 to
            // 65534, shown as FFFE, and the cast value is ignored when invalid.
            bool valid = int.TryParse(txtDec.Text.Trim(), out number) && number >= short.MinValue && number <= ushort.MaxValue;
            convert(txtDec, valid, (ushort)number);
        }

        private void txtHex_TextChanged(object sender, EventArgs e)
        {
            ushort number;
            bool valid = tryConvert(txtHex.Text, 16, out number);
            convert(txtHex, valid, number);
        }

        private void txtBin_TextChanged(object sender, EventArgs e)
        {
            ushort number;
            bool valid = tryConvert(txtBin.Text, 2, out number);
            convert(txtBin, valid, number);
        }

        private bool tryConvert(string text, int radix, out ushort number)
        {
            number = 0;
            try
            {
                // Text that doesn't parse in the radix, or exceeds 16 bits (such as hex "10000"),
                // throws and counts as invalid.
                number = Convert.ToUInt16(text.Trim(), radix);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Shows the value in the two boxes the user did not type into; no number empties them.
        private void convert(TextBox source, bool valid, ushort number)
        {
            // Setting the other boxes' Text raises their TextChanged; returning here keeps them
            // from reparsing and overwriting the source, for example turning "-2" into "65534".
            if (converting)
            {
                return;
            }
            converting = true;
            if (source != txtDec)
            {
                txtDec.Text = valid ? number.ToString() : "";
            }
            if (source != txtHex)
            {
                txtHex.Text = valid ? number.ToString("X4") : "";
            }
            if (source != txtBin)
            {
                txtBin.Text = valid ? Convert.ToString(number, 2).PadLeft(16, '0') : "";
            }
            converting = false;
        }
    }
}
