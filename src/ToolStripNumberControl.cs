/*
 * Puts a NumericUpDown on a tool strip. The host owns the spin box and passes its increment,
 * range, value and alignment straight through. It re-raises the box's value changes with the host
 * as sender, so handlers see the tool strip item rather than the inner control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MBRtuMaster
{
    //工具列上的數字輸入框
    public class ToolStripNumberControl : ToolStripControlHost
    {
        public ToolStripNumberControl()
            : base(new NumericUpDown())
        {
            // Subscribes once, at construction; the spin box fires ValueChanged whenever its value
            // changes, whether typed or set in code, and the handler below forwards it.
            NumericUpDown.ValueChanged += NumericUpDown_ValueChanged;
        }

        public event EventHandler ValueChanged;

        private NumericUpDown NumericUpDown
        {
            // Control is the NumericUpDown handed to the base constructor, so this cast always
            // holds.
            get { return (NumericUpDown)Control; }
        }

        public decimal Increment
        {
            get { return NumericUpDown.Increment; }
            set { NumericUpDown.Increment = value; }
        }

        public decimal Minimum
        {
            get { return NumericUpDown.Minimum; }
            set { NumericUpDown.Minimum = value; }
        }

        public decimal Maximum
        {
            get { return NumericUpDown.Maximum; }
            set { NumericUpDown.Maximum = value; }
        }

        public decimal Value
        {
            get { return NumericUpDown.Value; }
            // The spin box throws for a value outside Minimum..Maximum, so set the range before
            // the value.
            set { NumericUpDown.Value = value; }
        }

        public new HorizontalAlignment TextAlign
        {
            get { return NumericUpDown.TextAlign; }
            set { NumericUpDown.TextAlign = value; }
        }

        // Keeps the size the designer gives where AutoSize is off; Mono's layout would otherwise
        // shrink the box to its spin buttons.
        public override Size GetPreferredSize(Size constrainingSize)
        {
            return AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
        }

        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
    }
}
