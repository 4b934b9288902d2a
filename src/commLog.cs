/*
 * Shows a log window at a given place and height that appends each message as one colored line and
 * scrolls to it; once the form is closed, its title is blanked and showMessage ignores any further
 * messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MBRtuMaster
{
    //通訊訊息視窗
    public partial class commLog : Form
    {
        public commLog(int left, int top, int height)
        {
            InitializeComponent();
            Location = new Point(left, top);
            Height = height;
        }

        //顯示一行訊息
        public void showMessage(string msg, Color clr)
        {
            // A closed log has an empty title; the main window then opens a new one.
            if (Text == "")
            {
                return;
            }
            // Moving the empty selection to the end makes SelectionColor apply only to the text
            // appended next, so earlier lines keep their colors.
            rtbLog.SelectionStart = rtbLog.TextLength;
            rtbLog.SelectionLength = 0;
            rtbLog.SelectionColor = clr;
            rtbLog.AppendText(msg + Environment.NewLine);
            rtbLog.ScrollToCaret();
        }

        private void commLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            Text = "";
        }
    }
}
