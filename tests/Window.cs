/*
 * Opens the main form, selects /dev/ttyUSB0 and clicks the toolbar items, then lets tests reach
 * controls by name. Tests read the results back from the register and coil panels, the status
 * strip and the last open commLog. Send and Wait pump the message loop on the calling thread, so
 * the form's timers and events run while a test waits.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MBRtuMaster.Tests
{
    // The main window as a user works it, against the device stand-in on /dev/ttyUSB0.
    public sealed class Window : IDisposable
    {
        public readonly ModbusRtuMaster Form = new ModbusRtuMaster();

        public Window()
        {
            Form.Show();
            Item<ToolStripComboBox>("tcbCommList").SelectedItem = "/dev/ttyUSB0";
            // The port is chosen before this click so that the click acts on /dev/ttyUSB0.
            Item<ToolStripButton>("撥號toolStripButton").PerformClick();
            Item<ToolStripButton>("tcbShowComm").PerformClick();
        }

        public void Dispose()
        {
            // ToList takes a snapshot first, because disposing a form changes
            // Application.OpenForms while the loop would still be enumerating it.
            foreach (Form log in Application.OpenForms.OfType<commLog>().ToList())
            {
                log.Dispose();
            }
            Form.Dispose();
        }

        public T Find<T>(string name) where T : Control
        {
            // The search covers nested children, and Single throws when a name matches no control
            // or more than one.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public T Item<T>(string name) where T : ToolStripItem
        {
            // ToolStrip items are not controls, so Controls.Find cannot reach them and the lookup
            // goes through the Items collection of toolStrip1.
            return (T)Find<ToolStrip>("toolStrip1").Items[name];
        }

        public void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        public SerialPort Port
        {
            // Reads the private serialPort1 field by reflection; if that field is renamed,
            // GetField returns null and the getter throws.
            get { return (SerialPort)typeof(ModbusRtuMaster).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
        }

        public string Status
        {
            get { return Find<StatusStrip>("statusStrip1").Items["tsslTip"].Text; }
        }

        public decimal Address
        {
            set { Item<ToolStripNumberControl>("NumRegAddress").Value = value; }
        }

        public List<UcRegister> Registers
        {
            // The list is rebuilt on every read, so it always shows the panel's current children;
            // Cast throws if the panel holds any other control type.
            get { return Find<FlowLayoutPanel>("flpRegister").Controls.Cast<UcRegister>().ToList(); }
        }

        public List<UcCoil> Coils
        {
            get { return Find<FlowLayoutPanel>("flpCoil").Controls.Cast<UcCoil>().ToList(); }
        }

        public static T Part<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

        public TextBox Box(int index)
        {
            return Part<TextBox>(Registers[index], "txtValue");
        }

        public string[] Shown
        {
            get { return Registers.Select(r => Part<TextBox>(r, "txtValue").Text).ToArray(); }
        }

        public string[] CoilStates
        {
            get { return Coils.Select(c => Part<Button>(c, "btnState").Text).ToArray(); }
        }

        public string[] Log
        {
            // Last throws when no commLog is open; Lines splits the log text into one entry per
            // line.
            get { return Part<RichTextBox>(Application.OpenForms.OfType<commLog>().Last(), "rtbLog").Lines; }
        }

        public int Count(string prefix)
        {
            return Log.Count(line => line.StartsWith(prefix));
        }

        // Clicks a button and waits for the slave's reply in the log.
        public void Send(string button)
        {
            // Replies are counted before the click, so only a new "Rx:" line counts as the answer.
            int replies = Count("Rx:");
            Click(button);
            Assert.True(Wait(() => Count("Rx:") > replies), "no reply to " + button);
        }

        // Lets the window's own timers run until done or the time runs out.
        public static bool Wait(Func<bool> done, int milliseconds = 8000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            // DoEvents runs the queued timer ticks and events on this thread, and the 5 ms sleep
            // keeps the loop from spinning flat out.
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // Checking done once more reports success even when it turned true just as the time
            // ran out.
            return done();
        }
    }
}
