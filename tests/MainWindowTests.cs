/*
 * Drives the main window through each job and checks the Modbus RTU frames it logs and the values
 * it shows. The jobs are port listing and settings, holding and input register reads and writes,
 * the 0x17 read/write, coils and discrete inputs, continuous reading, errors, unsigned display,
 * the traffic log and the side forms. Each test works in its own address range, so tables left by
 * one test don't disturb another. Several open a second window to prove that written values come
 * back from the slave, not from the controls.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MBRtuMaster.Tests
{
    // Each job through the main window against the device stand-in; each test has its own
    // range of the slave's tables.
    public class MainWindowTests
    {
        /// <summary>
        /// Reads the address text that a register or coil control shows, which is the start address
        /// plus the control's index.
        /// </summary>
        private static string Label(Control control)
        {
            return Window.Part<Label>(control, "lblAddress").Text;
        }

        /// <summary>
        /// Clicks the coil's own state button, the same path as a user click, so ReadOnly and
        /// change marking both apply.
        /// </summary>
        private static void Toggle(UcCoil coil)
        {
            Window.Part<Button>(coil, "btnState").PerformClick();
        }

        [Fact]
        public void StartListsThePortAndBuildsTheControls()
        {
            // Defaults expected at start are 9600 baud, no parity and one stop bit, with 64
            // register and 64 coil controls numbered from the start address.
            using (Window w = new Window())
            {
                Assert.Contains("/dev/ttyUSB0", w.Item<ToolStripComboBox>("tcbCommList").Items.Cast<string>());
                Assert.Equal("9600", w.Item<ToolStripComboBox>("tscbaudRate").Text);
                Assert.Equal("None", w.Item<ToolStripComboBox>("tscParity").Text);
                Assert.Equal("1 Stopbit", w.Item<ToolStripComboBox>("tscStop").Text);
                Assert.Equal(64, w.Registers.Count);
                Assert.Equal(64, w.Coils.Count);
                Assert.Equal("63", Label(w.Registers[63]));
                // Labels follow the start address: index 63 at address 100 shows 163.
                w.Address = 100;
                Assert.Equal("163", Label(w.Registers[63]));
                Assert.Equal("100", Label(w.Coils[0]));
                // Quantity rebuilds both lists; with 10 controls from 100, the last coil shows
                // 109.
                w.Item<ToolStripNumberControl>("tsncQuantity").Value = 10;
                Assert.Equal(10, w.Registers.Count);
                Assert.Equal(10, w.Coils.Count);
                Assert.Equal("109", Label(w.Coils[9]));
            }
        }

        [Fact]
        public void SerialSettingsReachThePort()
        {
            using (Window w = new Window())
            {
                // Each combo box change is expected to reach the port's properties directly.
                w.Item<ToolStripComboBox>("tscbaudRate").SelectedItem = "19200";
                w.Item<ToolStripComboBox>("tscParity").SelectedItem = "Even";
                w.Item<ToolStripComboBox>("tscStop").SelectedItem = "2 Stopbits";
                Assert.Equal(19200, w.Port.BaudRate);
                Assert.Equal(Parity.Even, w.Port.Parity);
                Assert.Equal(StopBits.Two, w.Port.StopBits);
                // Hanging up closes the port, reports "Com Close" and disables reading; dialing
                // opens it again.
                w.Item<ToolStripButton>("挂斷toolStripButton").PerformClick();
                Assert.False(w.Port.IsOpen);
                Assert.Equal("Com Close", w.Status);
                Assert.False(w.Find<Button>("btnReadReg").Enabled);
                w.Item<ToolStripButton>("撥號toolStripButton").PerformClick();
                Assert.True(w.Port.IsOpen);
                Assert.Equal("Com Open", w.Status);
            }
        }

        [Fact]
        public void WrittenHoldingRegistersReadBack()
        {
            using (Window w = new Window())
            {
                w.Address = 100;
                // Registers 100 and 101 are edited as a run of two, so one 0x10 write goes out:
                // address 0x0064, count 2, byte count 4, then 0x04D2 (1234) and 0xFFFE (-2).
                w.Box(0).Text = "1234";
                w.Box(1).Text = "-2";
                Assert.True(w.Find<Button>("btnRW").Enabled);
                w.Send("btnWriteReg");
                // A lone edited register at 105 goes out as 0x06 with address 0x0069 and value
                // 0x004D (77). Each write is expected exactly once, so a register already sent
                // must no longer count as changed.
                w.Box(5).Text = "77";
                w.Send("btnWriteReg");
                Assert.Equal(1, w.Count("Tx:01 10 00 64 00 02 04 04 D2 FF FE"));
                Assert.Equal(1, w.Count("Tx:01 06 00 69 00 4D"));
                Assert.Equal("OK", w.Status);
                // A successful write disables the write button until the next edit.
                Assert.False(w.Find<Button>("btnWriteReg").Enabled);
            }
            // A fresh window holds no edits, so its values can only come from the slave: reading
            // 64 (0x40) registers from 100 returns the written ones, with zeros between.
            using (Window w = new Window())
            {
                w.Address = 100;
                w.Send("btnReadReg");
                Assert.Equal(1, w.Count("Tx:01 03 00 64 00 40"));
                Assert.Equal(new[] { "1234", "-2", "0", "0", "0", "77", "0" }, w.Shown.Take(7));
            }
        }

        [Fact]
        public void InputRegistersAreReadOnlyAndReadWith04()
        {
            using (Window w = new Window())
            {
                // Writes holding register 300, then reads input registers from 299; the expected
                // 4321 at index 1 means input register 300 must show what was written there.
                w.Address = 300;
                w.Box(0).Text = "4321";
                w.Send("btnWriteReg");
                w.Address = 299;
                // Switching to input registers makes the boxes read-only and disables writing;
                // function 0x04 then reads 64 registers from 0x012B (299).
                w.Find<RadioButton>("rdbInReg").Checked = true;
                Assert.True(w.Box(1).ReadOnly);
                Assert.False(w.Find<Button>("btnWriteReg").Enabled);
                Assert.Equal("0", w.Shown[1]);
                w.Send("btnReadReg");
                Assert.Equal(1, w.Count("Tx:01 04 01 2B 00 40"));
                Assert.Equal("4321", w.Shown[1]);
            }
        }

        [Fact]
        public void ReadWriteSendsTheEditedRunAndReadsTheBlock()
        {
            using (Window w = new Window())
            {
                // The edited run 203..204 is written and the whole block 200..263 read in one 0x17
                // request: read start 0x00C8, count 0x40, write start 0x00CB, count 2, 4 bytes,
                // then 0x37 (55) and 0x42 (66).
                w.Address = 200;
                w.Box(3).Text = "55";
                w.Box(4).Text = "66";
                w.Send("btnRW");
                Assert.Equal(1, w.Count("Tx:01 17 00 C8 00 40 00 CB 00 02 04 00 37 00 42"));
                // The reply's byte count 0x80 is 128, two bytes for each of the 64 registers read,
                // and it already holds the values just written.
                Assert.Equal(1, w.Count("Rx:01 17 80 00 00 00 00 00 00 00 37 00 42 00 00"));
                Assert.Equal(new[] { "0", "0", "0", "55", "66", "0" }, w.Shown.Take(6));
                Assert.False(w.Find<Button>("btnRW").Enabled);
            }
        }

        [Fact]
        public void CoilsAreWrittenAndReadBack()
        {
            using (Window w = new Window())
            {
                w.Find<TabControl>("tabControl1").SelectedIndex = 1;
                w.Address = 400;
                // Coils 400..402 form one run, sent as 0x0F at 0x0190 with count 3 and one data
                // byte 0x07 (bits 0 to 2 set). Lone coil 410 goes out as 0x05 at 0x019A, with FF00
                // for ON.
                Toggle(w.Coils[0]);
                Toggle(w.Coils[1]);
                Toggle(w.Coils[2]);
                w.Send("btnWriteCoil");
                Toggle(w.Coils[10]);
                w.Send("btnWriteCoil");
                Assert.Equal(1, w.Count("Tx:01 0F 01 90 00 03 01 07"));
                Assert.Equal(1, w.Count("Tx:01 05 01 9A FF 00"));
            }
            using (Window w = new Window())
            {
                w.Find<TabControl>("tabControl1").SelectedIndex = 1;
                w.Address = 400;
                // Reading 64 coils from 400 in a new window shows the three written coils and coil
                // 410 as ON.
                w.Send("btnReadCoil");
                Assert.Equal(1, w.Count("Tx:01 01 01 90 00 40"));
                string[] on = { "ON", "ON", "ON", "OFF", "OFF", "OFF", "OFF", "OFF", "OFF", "OFF", "ON", "OFF" };
                Assert.Equal(on, w.CoilStates.Take(12));
                // Discrete inputs ignore clicks, so coil 3 stays OFF and writing stays disabled.
                w.Find<RadioButton>("rdbInput").Checked = true;
                Toggle(w.Coils[3]);
                Assert.Equal("OFF", w.CoilStates[3]);
                Assert.False(w.Find<Button>("btnWriteCoil").Enabled);
                // Reading inputs from 399 shifts every state by one, so the first 11 written
                // states appear from index 1; the inputs are expected to mirror the coils.
                w.Address = 399;
                w.Send("btnReadCoil");
                Assert.Equal(1, w.Count("Tx:01 02 01 8F 00 40"));
                Assert.Equal(on.Take(11), w.CoilStates.Skip(1).Take(11));
            }
        }

        [Fact]
        public void ContinuousReadRepeatsUntilStopped()
        {
            using (Window w = new Window())
            {
                // Run turns into STOP and repeats reads until it is clicked again; at least three
                // 0x03 replies must arrive.
                Button run = w.Find<Button>("btnRunReg");
                w.Click("btnRunReg");
                Assert.Equal("STOP", run.Text);
                Assert.True(Window.Wait(() => w.Count("Rx:01 03") >= 3));
                w.Click("btnRunReg");
                Assert.Equal("Run", run.Text);
                // After stopping, 300 ms lets any exchange in flight finish; then a full second
                // must pass with no new request.
                Window.Wait(() => false, 300);
                int sent = w.Count("Tx:");
                Window.Wait(() => false, 1000);
                Assert.Equal(sent, w.Count("Tx:"));

                // Switching tab or register type while running stops the loop and puts the button
                // back to Run.
                w.Click("btnRunReg");
                w.Find<TabControl>("tabControl1").SelectedIndex = 1;
                Assert.Equal("Run", run.Text);
                w.Find<TabControl>("tabControl1").SelectedIndex = 0;
                w.Click("btnRunReg");
                w.Find<RadioButton>("rdbInReg").Checked = true;
                Assert.Equal("Run", run.Text);
            }
        }

        [Fact]
        public void ErrorsAreShownAndReadingGoesOn()
        {
            using (Window w = new Window())
            {
                // The slave is expected to refuse address 9990 with exception code 2, which the
                // status shows by name.
                w.Address = 9990;
                w.Send("btnReadReg");
                Assert.Equal("ILLEGAL DATA ADDRESS", w.Status);

                w.Address = 0;
                // No answer is expected from slave 7, so the read ends in "Timeout!!", with up to
                // 10 s allowed; slave 1 is then read again to show that reading still works.
                w.Item<ToolStripNumberControl>("NumSlaveAddress").Value = 7;
                w.Click("btnReadReg");
                Assert.True(Window.Wait(() => w.Status == "Timeout!!", 10000));
                w.Item<ToolStripNumberControl>("NumSlaveAddress").Value = 1;
                w.Send("btnReadReg");

                int sent = w.Count("Tx:");
                // Bad text fails the register's parse before any frame is built: the status
                // carries its "not a number" message, and the Tx count stays the same.
                w.Box(0).Text = "abc";
                w.Click("btnWriteReg");
                Assert.Contains("not a number", w.Status);
                Assert.Equal(sent, w.Count("Tx:"));
            }
        }

        [Fact]
        public void UnsignedShowsTheWholeRange()
        {
            using (Window w = new Window())
            {
                w.Address = 500;
                // "-1" is written as 0xFFFF; the box is then set to 0, so only the read can bring
                // the value back.
                w.Box(0).Text = "-1";
                w.Send("btnWriteReg");
                w.Box(0).Text = "0";
                w.Send("btnReadReg");
                Assert.Equal("-1", w.Shown[0]);
                // Turning unsigned on reshows the same bits as 65535 without a read, and later
                // reads keep that form.
                w.Find<CheckBox>("chkUnsigned").Checked = true;
                Assert.Equal("65535", w.Shown[0]);
                w.Send("btnReadReg");
                Assert.Equal("65535", w.Shown[0]);
            }
        }

        [Fact]
        public void TrafficLogShowsTxAndRxAndOpensAgain()
        {
            using (Window w = new Window())
            {
                // One read logs the request with its two CRC bytes and one reply that starts with
                // byte count 0x80.
                w.Send("btnReadReg");
                Assert.Equal(new[] { "Tx:01 03 00 00 00 40 44 3A " }, w.Log.Where(l => l.StartsWith("Tx:")));
                Assert.Equal(1, w.Count("Rx:01 03 80 "));
                // Reading goes on with the log form closed; the log button opens a new log that
                // starts empty and records only later traffic.
                Application.OpenForms.OfType<commLog>().Single().Close();
                w.Click("btnReadReg");
                Assert.True(Window.Wait(() => w.Find<Button>("btnReadReg").Enabled));
                w.Item<ToolStripButton>("tcbShowComm").PerformClick();
                Assert.Empty(w.Log);
                w.Send("btnReadReg");
                Assert.Equal(1, w.Count("Rx:01 03 80 "));
            }
        }

        [Fact]
        public void ToolsConvertAndAboutShowsTheTitle()
        {
            using (Window w = new Window())
            {
                // In the calculator, decimal -2 gives FFFE and sixteen binary digits, binary 11111
                // gives 31 and 001F, and invalid hex empties the other boxes.
                w.Item<ToolStripButton>("tsbTool").PerformClick();
                using (fmCalculator calc = Application.OpenForms.OfType<fmCalculator>().Single())
                {
                    Window.Part<TextBox>(calc, "txtDec").Text = "-2";
                    Assert.Equal("FFFE", Window.Part<TextBox>(calc, "txtHex").Text);
                    Assert.Equal("1111111111111110", Window.Part<TextBox>(calc, "txtBin").Text);
                    Window.Part<TextBox>(calc, "txtBin").Text = "11111";
                    Assert.Equal("31", Window.Part<TextBox>(calc, "txtDec").Text);
                    Assert.Equal("001F", Window.Part<TextBox>(calc, "txtHex").Text);
                    Window.Part<TextBox>(calc, "txtHex").Text = "xyz";
                    Assert.Equal("", Window.Part<TextBox>(calc, "txtDec").Text);
                }

                string title = null;
                string version = null;
                // The menu click doesn't return while the about box is open, so a timer ticking on
                // the same message loop reads its labels and presses OK.
                using (Timer closer = new Timer { Interval = 100 })
                {
                    closer.Tick += (sender, e) =>
                    {
                        AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().FirstOrDefault();
                        if (about != null)
                        {
                            closer.Stop();
                            title = Window.Part<Label>(about, "lblTitle").Text;
                            version = Window.Part<Label>(about, "lblVersion").Text;
                            Window.Part<Button>(about, "btnOK").PerformClick();
                        }
                    };
                    closer.Start();
                    w.Item<ToolStripDropDownButton>("toolStripDropDownButton1").DropDownItems["helpToolStripMenuItem"].PerformClick();
                }
                // The about box takes the main window's caption as its title, and its version
                // comes from the assembly.
                Assert.Equal(w.Form.Text, title);
                Assert.Matches(@"^Version \d+\.\d+", version);
            }
        }
    }
}
