/*
 * Shows one 16-bit register as an address label and a text box whose text is read back as a
 * ushort, in signed or unsigned form. Program writes go through the showing flag so they don't
 * count as edits. User typing marks the register changed and enables the shared write and
 * read/write buttons. The unsigned switch reparses under the old mode and reshows the same bits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MBRtuMaster
{
    //單一 Register 顯示及輸入
    public partial class UcRegister : UserControl
    {
        private Button btnWrite;
        private Button btnRW;
        private bool unsignedMode;
        /// <summary>
        /// True only while the Value setter writes the box, so the TextChanged handler can tell
        /// program output from typing.
        /// </summary>
        private bool showing;

        public UcRegister(Button btnWrite, Button btnRW)
        {
            InitializeComponent();
            this.btnWrite = btnWrite;
            this.btnRW = btnRW;
            Value = 0;
        }

        public bool isChanged { get; private set; }

        public bool ReadOnly
        {
            set { txtValue.ReadOnly = value; }
        }

        //顯示地址
        public void setLabel(string text)
        {
            lblAddress.Text = text;
        }

        //數值: 有號 -32768~32767, 無號 0~65535
        public ushort Value
        {
            get
            {
                ushort value;
                // Text outside the current mode's range throws; for example, "40000" fails in
                // signed mode but parses as 40000 when unsigned.
                if (!tryParse(out value))
                {
                    throw new FormatException("Register " + lblAddress.Text + ": \"" + txtValue.Text + "\" is not a number from "
                        + (unsignedMode ? "0 to 65535" : "-32768 to 32767"));
                }
                return value;
            }
            set
            {
                // A value shown by the program is no change of the user's.
                showing = true;
                // Signed display reinterprets the same 16 bits: 65535 shows as "-1", and 32768 as
                // "-32768".
                txtValue.Text = unsignedMode ? value.ToString() : ((short)value).ToString();
                showing = false;
            }
        }

        //無號數顯示
        public bool UnsignedMode
        {
            set
            {
                ushort current;
                // Parses under the old mode before switching, so "-1" keeps its bits (65535) and
                // reappears as "65535"; unparsable text is left untouched.
                bool valid = tryParse(out current);
                unsignedMode = value;
                if (valid)
                {
                    Value = current;
                }
            }
        }

        //清除修改狀態
        public void clearChange()
        {
            isChanged = false;
            txtValue.BackColor = SystemColors.Window;
        }

        private bool tryParse(out ushort value)
        {
            int number;
            value = 0;
            if (!int.TryParse(txtValue.Text.Trim(), out number)
                || number < (unsignedMode ? 0 : (int)short.MinValue)
                || number > (unsignedMode ? (int)ushort.MaxValue : short.MaxValue))
            {
                return false;
            }
            // The cast keeps the low 16 bits, so -2 becomes 65534 (0xFFFE), the word that goes
            // into the request.
            value = (ushort)number;
            return true;
        }

        //輸入數值後變換顏色
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (!showing)
            {
                isChanged = true;
                txtValue.BackColor = Color.LightCyan;
                btnWrite.Enabled = true;
                btnRW.Enabled = true;
            }
        }
    }
}
