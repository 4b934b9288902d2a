/*
 * Shows one coil or discrete input as an address label and an ON/OFF button. A click flips the
 * state, marks it changed, tints it and enables the shared write button. Values set by the program
 * leave it unmarked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MBRtuMaster
{
    //單一 Coil / Input 顯示及切換
    public partial class UcCoil : UserControl
    {
        /// <summary>
        /// Write button shared with the other coil controls; a click here only ever enables it, and
        /// nothing in this control disables it.
        /// </summary>
        private Button btnWrite;
        private bool value;

        public UcCoil(Button btnWrite)
        {
            InitializeComponent();
            this.btnWrite = btnWrite;
            // The designer turns off the visual-style back color, so this sets the plain control
            // color that the change highlight later returns to.
            clearChange();
        }

        public bool isChanged { get; private set; }

        public bool ReadOnly { get; set; }

        //顯示地址
        public void setLabel(string text)
        {
            lblAddress.Text = text;
        }

        //狀態 ON / OFF
        public bool Value
        {
            get { return value; }
            set
            {
                this.value = value;
                btnState.Text = value ? "ON" : "OFF";
            }
        }

        //清除修改狀態
        public void clearChange()
        {
            isChanged = false;
            btnState.BackColor = SystemColors.Control;
        }

        //點選切換狀態
        private void btnState_Click(object sender, EventArgs e)
        {
            if (!ReadOnly)
            {
                Value = !Value;
                isChanged = true;
                btnState.BackColor = Color.LightCyan;
                btnWrite.Enabled = true;
            }
        }
    }
}
