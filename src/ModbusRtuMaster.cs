/*
 * Modbus RTU master form that sends read and write requests over one serial port and shows the
 * replies in one control per register or coil address. Each request handler builds a request
 * through modbusRTU, and SendData adds the slave address and CRC, writes the frame and starts a
 * reply timeout. The port's DataReceived handler only queues raw chunks in MsgArray. timer1_Tick,
 * on the UI thread, joins those chunks into revData and hands them to ModbusResp, which accepts a
 * frame once its CRC checks and its address and function match the last frame sent. A read button
 * disables itself until a matching reply or the timeout enables it again, and the Run timers only
 * fire while that button is enabled, so polling never stacks reads. Changing the quantity rebuilds
 * RegArray and CoilArray, where index i stands for address NumRegAddress + i.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using ModbusTools;

namespace MBRtuMaster
{
    public partial class ModbusRtuMaster : Form
    {
        /// <summary>
        /// Raw byte chunks taken from the serial port on the port's thread and drained by
        /// timer1_Tick. Every access to the list's contents locks on the list itself.
        /// </summary>
        List<byte[]> MsgArray = new List<byte[]>();
        /// <summary>
        /// Communication log window. It stays null until the user opens it, and while it is null
        /// showMessage(string, Color) writes nothing.
        /// </summary>
        private commLog cLog;
        private fmCalculator fmCal;
        /// <summary>
        /// Builds request bodies without slave address or CRC, because AddCrc adds both, and
        /// decodes reply frames.
        /// </summary>
        ModbusRTU modbusRTU = new ModbusRTU();
        /// <summary>
        /// Reply bytes collected so far across timer ticks. Null means no reply is in progress.
        /// </summary>
        byte[] revData;
        /// <summary>
        /// Last complete frame sent, including address and CRC. ModbusResp uses its first two bytes
        /// to match a reply to this request.
        /// </summary>
        byte[] sendData;
        /// <summary>
        /// Number of timer1 ticks that passed with no new bytes while revData held an unaccepted
        /// frame.
        /// </summary>
        int revTimer;
        /// <summary>
        /// Reply timeout counted down in timer1 ticks. Zero means no request is waiting.
        /// </summary>
        int sendTimer;
        /// <summary>
        /// Ticks left before the status bar text is cleared.
        /// </summary>
        int tipTimer;

        /// <summary>
        /// Index i of either list shows address NumRegAddress + i. Both lists always hold
        /// tsncQuantity entries.
        /// </summary>
        List<UcCoil> CoilArray = new List<UcCoil>();
        List<UcRegister> RegArray = new List<UcRegister>();

        public ModbusRtuMaster()
        {
            InitializeComponent();

        }

        //顯示透過 Serial Port 收到的訊息
        private void showRx(byte[] data)
        {
            showMessage(data, Color.DarkBlue, "Rx:");
        }

        //顯示透過 Serial Port 發送的訊息
        private void showTx(byte[] data)
        {
            showMessage(data, Color.DarkGreen, "Tx:");
        }

        //顯示 Byte Data 訊息
        private void showMessage(byte[] data, Color clr, string Msg)
        {
            // Bytes are written as two-digit hex, each followed by a space; e.g. {0x01, 0x03} with
            // prefix "Tx:" becomes "Tx:01 03 ". Null data logs nothing.
            string stmp = "";
            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    stmp = stmp + data[i].ToString("X2") + " ";
                }
                if (Msg != "")
                {
                    stmp = Msg + stmp;
                }
                showMessage(stmp, clr);
            }
        }

        //顯示 Byte Data 訊息
        private void showMessage(byte[] data, Color clr)
        {
            showMessage(data, clr, "");
        }

        //顯示字串訊息
        private void showMessage(string msg, Color clr)
        {
            if (cLog != null)
            {
                cLog.showMessage(msg, clr);

            }
        }

        //在狀態 bar 顯示訊息
        private void showMessage(string msg)
        {
            // Unlike showBeepMessage, this does not set tipTimer, so the text stays until
            // something replaces it.
            tsslTip.ForeColor = Color.Blue;
            tsslTip.Text = msg;
        }

        //啟動程式時搜尋 port
        private void ModbusRtuMaster_Load(object sender, EventArgs e)
        {
            // Ports are searched before the combo selections below. Each selection fires its
            // change handler, which copies the value into serialPort1.
            SearchPort();   //searching port
            // Index 3 of the baud list is 9600; index 0 gives no parity and one stop bit.
            tscbaudRate.SelectedIndex = 3;
            tscParity.SelectedIndex = 0;
            tscStop.SelectedIndex = 0;
            // Builds the first set of register and coil controls for the initial quantity of 64.
            tsncQuantity_ValueChanged(null, null);
            // Applies the designer's interval to the poll timers, since it is set before the handler.
            numInterval_ValueChanged(null, null);

        }

        //關閉通訊埠
        private void closePort()
        {
            // Close failures go to the status bar and are not thrown, so SearchPort can keep
            // probing after a bad port.
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }

            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //搜尋哪些通訊埠可用
        private void SearchPort()
        {

            // Any open session is closed first, because the probe loop reassigns PortName, and
            // SerialPort does not allow that while the port is open.
            closePort();
            tcbCommList.Items.Clear();
            // The current port name is kept so the probe loop can restore it afterwards.
            string tpComm = serialPort1.PortName;
            string[] str = SerialPort.GetPortNames();
            for (int i = 0; i < str.Length; i++)
            {
                try
                {
                    // A port is listed only if it can actually be opened. Ports that throw, for
                    // example because another program holds them, are left out without a message.
                    serialPort1.PortName = str[i];
                    serialPort1.Open();
                    tcbCommList.Items.Add(str[i]);
                }
                catch
                {
                }
                // Runs after a failed open as well, so each probe leaves the port closed.
                closePort();
            }
            serialPort1.PortName = tpComm;
            try
            {
                // Selecting the item fires tcbCommList_SelectedIndexChanged, which runs the close
                // handler and assigns the name again.
                tcbCommList.SelectedItem = tpComm;
            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //重新搜尋可用的通訊埠
        private void tcbRetest_Click(object sender, EventArgs e)
        {
            SearchPort();
        }

        //開啟通訊埠
        private void 撥號toolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens with the current name, baud rate, parity and stop bits. If this throws, no
                // button state changes.
                serialPort1.Open();
                挂斷toolStripButton.Enabled = true;
                撥號toolStripButton.Enabled = false;
                // Only read and run are enabled here. The write buttons stay disabled until an
                // edit is pending.
                btnReadCoil.Enabled = true;
                btnReadReg.Enabled = true;
                btnRunCoil.Enabled = true;
                btnRunReg.Enabled = true;
                // timer1 must run for replies to be parsed and timeouts to count down.
                timer1.Enabled = true;
                showMessage("Com Open");
            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //關閉通訊埠
        private void 挂斷toolStripButton_Click(object sender, EventArgs e)
        {
            // Closes the port and disables every request button and both poll timers, so no tick
            // can try to send on a closed port.
            closeComPort();
            timer1.Enabled = false;
            btnReadCoil.Enabled = false;
            btnReadReg.Enabled = false;
            btnRunCoil.Enabled = false;
            btnRunReg.Enabled = false;
            btnWriteCoil.Enabled = false;
            btnWriteReg.Enabled = false;
            timerReg.Enabled = false;
            timerCoil.Enabled = false;
            showMessage("Com Close");
        }

        //關閉通訊埠
        private void closeComPort()
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                挂斷toolStripButton.Enabled = false;
                撥號toolStripButton.Enabled = true;
                // Queued chunks from the closed session are dropped so they are not parsed as a
                // reply to a later request.
                lock (MsgArray)
                {
                    MsgArray.Clear();
                }
            }
            catch (Exception ee)
            {
                // This path reports errors with a modal box instead of the status bar.
                MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        //取得 Slave Node ID  
        private byte getUnitId()
        {
            return (byte)NumSlaveAddress.Value;
        }

        //振動及顯示訊息 
        private void showBeepMessage(string message, bool isError)
        {
            // tipTimer counts timer1 ticks. With the default 100 ms interval, an error stays
            // 20000/100 = 200 ticks (about 20 s) and a notice 50 ticks (about 5 s).
            BeepUtility.Beep(isError);
            tsslTip.Text = message;
            if (isError)
            {
                tipTimer = 20000 / timer1.Interval;
                tsslTip.ForeColor = Color.DarkRed;
            }
            else
            {
                tsslTip.ForeColor = Color.DarkBlue;
                tipTimer = 5000 / timer1.Interval;
            }
        }

        //加入 Node ID 及 CRC
        private byte[] AddCrc(byte[] data)
        {
            // The frame is one byte longer than the request at the front and two at the end. E.g.
            // a 5-byte request gives 8 bytes: [slave][5 request bytes][CRC][CRC], and the CRC
            // covers the first 6.
            byte[] tpData = new byte[data.Length + 3];
            data.CopyTo(tpData, 1);
            tpData[0] = (byte)NumSlaveAddress.Value;
            ushort crc = ModCrc(tpData, 0, data.Length + 1, 0xffff);
            // ModCrc returns the CRC with its bytes swapped, so crc >> 8 is the CRC's low byte. It
            // goes out first, as Modbus RTU requires.
            tpData[data.Length + 1] = (byte)(crc >> 8);
            tpData[data.Length + 2] = (byte)(crc & 0xff);
            return tpData;
        }

        //送出
        private void SendData(byte[] data)
        {
            // Null requests are ignored, and no timeout is armed for them.
            if (data != null)
            {

                // The full frame is kept because ModbusResp compares reply address and function
                // against it.
                sendData = AddCrc(data);
                // The timeout starts before the write. With a 100 ms tick that is 50 ticks, about
                // 5 s, counted down in timer1_Tick.
                sendTimer = 5000 / timer1.Interval;
                modbusRTU.TxData = sendData;
                showTx(sendData);
                try
                {
                    // A closed port is opened through the toolbar handler, which also sets the
                    // button states. If opening fails, Write throws and the error reaches the
                    // status bar.
                    if (!serialPort1.IsOpen)
                    {
                        撥號toolStripButton_Click(null, null);
                    }
                    serialPort1.Write(sendData, 0, sendData.Length);
                }
                catch (Exception ee)
                {
                    showBeepMessage(ee.Message, true);
                }
            }
        }

        //傳之指令
        private void btnReadReg_Click(object sender, EventArgs e)
        {
            // The button stays disabled until ModbusResp gets a matching reply or the timeout
            // enables it again. timerReg_Tick checks this flag.
            tsslTip.Text = "";
            btnReadReg.Enabled = false;
            try
            {
                // Forces a repaint so the cleared status text and the disabled button show before
                // the send.
                this.Refresh();
                byte[] temp;
                if (rdbHdReg.Checked)
                {
                    // Reads as many registers as there are controls, from the start address:
                    // function 03 for holding registers and 04 for input registers.
                    temp = modbusRTU.Read_Holding_Registers((ushort)NumRegAddress.Value, (ushort)RegArray.Count);
                }
                else
                {
                    temp = modbusRTU.Read_Input_Registers((ushort)NumRegAddress.Value, (ushort)RegArray.Count);
                }

                SendData(temp);
            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //寫出指令
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Sends only the first contiguous run of edited registers. Later runs stay marked and
            // go out on later clicks.
            try
            {
                ushort[] temp = new ushort[RegArray.Count];
                short changedCount = 0;
                int start = -1;
                // Example: flags set at indices 2, 3 and 5 give start = 2 and changedCount = 2,
                // with temp = [value2, value3]; the loop stops at index 4.
                for (int i = 0; i < RegArray.Count; i++)
                {
                    if (RegArray[i].isChanged)
                    {
                        temp[changedCount] = RegArray[i].Value;
                        changedCount++;
                        if (start < 0)
                        {
                            start = i;
                        }

                    }
                    else if (start >= 0)
                    {
                        break;
                    }
                }
                if ((start >= 0) && (changedCount > 0))
                {
                    // A run of several registers uses Preset_Multiple_Regs; a single register uses
                    // Preset_Single_Register. The address is the start address plus the run
                    // offset.
                    if (changedCount > 1)
                    {
                        SendData(modbusRTU.Preset_Multiple_Regs((UInt16)(NumRegAddress.Value + start), changedCount, temp));
                    }
                    else
                    {
                        SendData(modbusRTU.Preset_Single_Register((UInt16)(NumRegAddress.Value + start), temp[0]));
                    }
                    // Flags are cleared as soon as the request is sent, without waiting for the
                    // reply.
                    for (int i = 0; i < changedCount; i++)
                    {
                        RegArray[i + start].clearChange();
                    }
                    // The buttons stay enabled if a later edit is pending. If the run ends at the
                    // last register, this loop does not run, the buttons stay enabled, and the
                    // next click finds nothing and takes the else branch.
                    for (int i = start + changedCount; i < RegArray.Count; i++)
                    {
                        if (RegArray[i].isChanged)
                        {
                            break;
                        }
                        else if (i == RegArray.Count - 1)
                        {
                            btnWriteReg.Enabled = false;
                            btnRW.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Nothing edited, so there is nothing to write.
                    btnWriteReg.Enabled = false;
                    btnRW.Enabled = false;
                }
            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //輸入數值後變換顏色
        private void txtR31_TextChanged(object sender, EventArgs e)
        {
            TextBox txr = (TextBox)sender;
            txr.BackColor = Color.LightCyan;
            btnWriteReg.Enabled = !rdbInReg.Checked;
        }

        //關於
        private void 說明LToolStripButton_Click(object sender, EventArgs e)
        {
            // The dialog gets the form caption and is disposed when it closes.
            using (AboutBox1 about = new AboutBox1(Text))
            {
                about.ShowDialog();
            }
        }

        //執行連續讀取/停止連續讀取
        private void btnRunReg_Click(object sender, EventArgs e)
        {
            // The caption shows the action the next click takes. Other handlers read the "STOP"
            // caption to tell whether polling is running.
            if (timerReg.Enabled)
            {
                btnRunReg.Text = "Run";
            }
            else
            {
                btnRunReg.Text = "STOP";
            }
            // Each tick uses the interval set by numInterval_ValueChanged.
            timerReg.Enabled = !timerReg.Enabled;
        }

        //連續讀取
        private void timerReg_Tick(object sender, EventArgs e)
        {

            // Skips the tick while a read is still waiting, so slow replies do not queue extra
            // requests.
            if (btnReadReg.Enabled)
            {
                btnReadReg_Click(null, null);
            }

        }

        //連續讀取
        private void timerCoil_Tick(object sender, EventArgs e)
        {

            // Same gate for coils, using the coil read button.
            if (btnReadCoil.Enabled)
            {
                btnReadCoil_Click(null, null);
            }

        }

        //修改起始讀取地址
        private void NumRegAddress_ValueChanged(object sender, EventArgs e)
        {
            // Labels show absolute addresses. E.g. start 100 with 3 controls gives 100, 101, 102.
            // The highest start, 65472, plus offset 63 gives 65535, which still fits the ushort
            // casts used when sending.
            for (int i = 0; i < RegArray.Count; i++)
            {
                RegArray[i].setLabel(((int)NumRegAddress.Value + i).ToString());
            }
            for (int i = 0; i < CoilArray.Count; i++)
            {
                CoilArray[i].setLabel(((int)NumRegAddress.Value + i).ToString());
            }
        }

        //Holding Register 或 Input Register
        private void rdbInReg_CheckedChanged(object sender, EventArgs e)
        {
            // Both register radio buttons use this handler. Input registers are shown read-only.
            for (int i = 0; i < RegArray.Count; i++)
            {
                RegArray[i].ReadOnly = rdbInReg.Checked;
            }
            // Input registers cannot be written, so a pending write is dropped.
            if (rdbInReg.Checked) { btnWriteReg.Enabled = false; }
            // Running polling is stopped so the next Run uses the newly chosen function.
            if (btnRunReg.Text == "STOP")
            {
                btnRunReg_Click(null, null);
            }

        }

        //切換 Register /Coil
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stops polling on the tab being left, so only the visible tab's timer sends requests.
            if (tabControl1.SelectedTab != tabRegister)
            {
                if (btnRunReg.Text == "STOP")
                {
                    btnRunReg_Click(null, null);
                }
            }
            else
            {
                if (btnRunCoil.Text == "STOP")
                {
                    btnRunCoil_Click(null, null);
                }
            }
        }

        //傳之指令
        private void btnReadCoil_Click(object sender, EventArgs e)
        {
            // Works like the register read: disabled until a reply or timeout, and reads as many
            // coils as there are controls.
            tsslTip.Text = "";
            btnReadCoil.Enabled = false;
            try
            {
                this.Refresh();
                byte[] temp;
                if (rdbCoil.Checked)
                {
                    // Function 01 for coils, or 02 for discrete inputs when the Input option is
                    // selected.
                    temp = modbusRTU.Read_Coil_Status((ushort)NumRegAddress.Value, (ushort)CoilArray.Count);
                }
                else
                {
                    temp = modbusRTU.Read_Input_Status((ushort)NumRegAddress.Value, (ushort)CoilArray.Count);
                }
                SendData(temp);
            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //執行連續讀取/停止連續讀取
        private void btnRunCoil_Click(object sender, EventArgs e)
        {
            if (timerCoil.Enabled)
            {
                btnRunCoil.Text = "Run";
            }
            else
            {
                btnRunCoil.Text = "STOP";
            }
            timerCoil.Enabled = !timerCoil.Enabled;
        }

        //寫出指令
        private void btnWriteCoil_Click(object sender, EventArgs e)
        {
            try
            {
                // Same first-run selection as the register write, but with coil states.
                Boolean[] temp = new Boolean[CoilArray.Count];
                short changedCount = 0;
                int start = -1;
                for (int i = 0; i < CoilArray.Count; i++)
                {
                    if (CoilArray[i].isChanged)
                    {
                        temp[changedCount] = CoilArray[i].Value;
                        changedCount++;
                        if (start < 0)
                        {
                            start = i;
                        }

                    }
                    else if (start >= 0)
                    {
                        break;
                    }
                }
                if ((start >= 0) && (changedCount > 0))
                {
                    if (changedCount > 1)
                    {
                        // A run of several coils uses Force_Multiple_Coils; a single coil uses
                        // Force_Single_Coil.
                        SendData(modbusRTU.Force_Multiple_Coils((UInt16)(NumRegAddress.Value + start), changedCount, temp));
                    }
                    else
                    {
                        SendData(modbusRTU.Force_Single_Coil((UInt16)(NumRegAddress.Value + start), temp[0]));
                    }
                    // Flags are cleared at send time. The loop below keeps the button enabled only
                    // if a later edit is pending.
                    for (int i = 0; i < changedCount; i++)
                    {
                        CoilArray[i + start].clearChange();
                    }
                    for (int i = start + changedCount; i < CoilArray.Count; i++)
                    {
                        if (CoilArray[i].isChanged)
                        {
                            break;
                        }
                        else if (i == CoilArray.Count - 1)
                        {
                            btnWriteCoil.Enabled = false;
                        }
                    }
                }
                else
                {
                    btnWriteCoil.Enabled = false;
                }

            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //重設 數量
        private void tsncQuantity_ValueChanged(object sender, EventArgs e)
        {
            // The register and coil controls are rebuilt for the new quantity, then labels,
            // read-only state and polling are reapplied through the handlers below.
            // The old controls are disposed so their window handles are released.
            RegArray.ForEach(r => r.Dispose());
            RegArray.Clear();
            flpRegister.Controls.Clear();
            CoilArray.ForEach(c => c.Dispose());
            CoilArray.Clear();
            flpCoil.Controls.Clear();
            // The quantity control limits this to 1 to 64 controls of each kind.
            int quantity = (int)tsncQuantity.Value;
            for (int i = 0; i < quantity; i++)
            {
                UcRegister ucr = new UcRegister(this.btnWriteReg, this.btnRW);
                flpRegister.Controls.Add(ucr);
                RegArray.Add(ucr);
            }
            for (int i = 0; i < quantity; i++)
            {
                UcCoil uc = new UcCoil(this.btnWriteCoil);
                flpCoil.Controls.Add(uc);
                CoilArray.Add(uc);
            }
            NumRegAddress_ValueChanged(null, null);
            rdbInReg_CheckedChanged(null, null);
            rdbInput_CheckedChanged(null, null);
        }

        //顯示通訊訊息
        private void tcbShowComm_Click(object sender, EventArgs e)
        {
            // An open log window is brought to the front. Whether it is reused or a new one is
            // made depends on its caption. A new window is placed against the form's right edge,
            // with the same top and height.
            if (cLog == null)
            {
                cLog = new commLog(Left + Width, Top, Height);
                cLog.Show();
            }
            else
            {
                if (cLog.Text != "")
                {
                    cLog.Focus();
                }
                else
                {
                    cLog = new commLog(Left + Width, Top, Height);
                    cLog.Show();
                }
            }
        }

        //change coil
        private void rdbInput_CheckedChanged(object sender, EventArgs e)
        {
            // Discrete inputs are shown read-only, their pending writes are dropped, and running
            // coil polling is stopped.
            for (int i = 0; i < CoilArray.Count; i++)
            {
                CoilArray[i].ReadOnly = rdbInput.Checked;
            }
            if (rdbInput.Checked) { btnWriteCoil.Enabled = false; }
            if (btnRunCoil.Text == "STOP")
            {
                btnRunCoil_Click(null, null);
            }
        }

        //更改 通訊埠
        private void tcbCommList_Click(object sender, EventArgs e)
        {
            // Only a status notice here; the actual change is applied on SelectedIndexChanged.
            showMessage("Com port change");
        }

        //改變 COM PORT
        private void tcbCommList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null after the list is cleared. The port is closed through the close
            // handler first, because PortName cannot be changed on an open port.
            if (tcbCommList.SelectedItem != null)
            {
                挂斷toolStripButton_Click(null, null);
                serialPort1.PortName = (string)tcbCommList.SelectedItem;
            }
        }

        //改變通訊速率
        private void tscbaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tscbaudRate.SelectedItem != null)
            {
                // The combo items are numeric strings such as "9600", converted straight to the
                // baud rate.
                serialPort1.BaudRate = Convert.ToInt32(tscbaudRate.SelectedItem);
                showMessage("Baudrate Change");
            }
        }

        //改變同位元
        private void tscParity_Click(object sender, EventArgs e)
        {
            // Indices 0 to 2 follow the combo order None, Odd, Even. Any other index leaves the
            // parity unchanged.
            switch (tscParity.SelectedIndex)
            {
                case 0: serialPort1.Parity = Parity.None; break;
                case 1: serialPort1.Parity = Parity.Odd; break;
                case 2: serialPort1.Parity = Parity.Even; break;
            }
            showMessage("Parity Change");
        }

        //改變停止位元
        private void tscStop_Click(object sender, EventArgs e)
        {
            // Index 1 selects two stop bits. Every other index, including -1, falls back to one.
            switch (tscStop.SelectedIndex)
            {
                case 0: serialPort1.StopBits = StopBits.One; break;
                case 1: serialPort1.StopBits = StopBits.Two; break;
                default: serialPort1.StopBits = StopBits.One; break;
            }
        }

        //Read Error Timer
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Mono's SerialPort never raises DataReceived, so waiting bytes are handed on here.
            if (Type.GetType("Mono.Runtime") != null && serialPort1.IsOpen && serialPort1.BytesToRead > 0)
            {
                serialPort1_DataReceived(null, null);
            }
            // All queued chunks are appended to revData under the lock, then the joined bytes are
            // offered to ModbusResp. A reply split across several reads is checked again on every
            // tick until its CRC passes.
            if (MsgArray.Count != 0)
            {
                lock (MsgArray)
                {
                    while (MsgArray.Count != 0)
                    {
                        revData = combineBytes(revData, MsgArray[0]);
                        MsgArray.Remove(MsgArray[0]);
                    }
                }
                // On success the buffer, idle count and reply timeout are all reset.
                if (ModbusResp(revData))
                {
                    revData = null;
                    revTimer = 0;
                    sendTimer = 0;
                }
            }
            else if (revData != null)
            {
                // Post-increment makes the fourth tick with no new bytes true (counts 0, 1, 2
                // fail, 3 passes). The unaccepted bytes are then logged as an error and dropped.
                if (revTimer++ > 2)
                {
                    lock (MsgArray)
                    {
                        MsgArray.Clear();
                    }
                    showMessage(revData, Color.Red, "Err:");
                    revData = null;
                    revTimer = 0;
                }
            }
            // Reaching zero means no matching reply arrived in time. Both Run captions are reset,
            // reads are enabled again and polling stops.
            if (sendTimer > 0)
            {
                sendTimer--;
                if (sendTimer == 0)
                {
                    showBeepMessage("Timeout!!", true);
                    if (btnRunReg.Text == "STOP")
                    {
                        btnRunReg.Text = "Run";
                    }
                    if (btnRunCoil.Text == "STOP")
                    {
                        btnRunCoil.Text = "Run";
                    }
                    btnReadReg.Enabled = true;
                    btnReadCoil.Enabled = true;
                    timerCoil.Enabled = false;
                    timerReg.Enabled = false;
                }
            }
            // Clears the status bar text once the time set by showBeepMessage runs out.
            if (tipTimer > 0)
            {
                tipTimer--;
                if (tipTimer == 0)
                {
                    tsslTip.Text = "";
                }
            }
        }

        //組合 Byte
        private byte[] combineBytes(byte[] data1, byte[] data2)
        {
            // When one side is null, the other array itself is returned, not a copy.
            if (data1 == null)
            {
                return data2;
            }
            if (data2 == null)
            {
                return data1;
            }
            byte[] result = new byte[data1.Length + data2.Length];
            data1.CopyTo(result, 0);
            data2.CopyTo(result, data1.Length);
            return result;
        }

        //檢查 crc
        private ushort ModCrc(byte[] buf, int start, int dataCrcLen, ushort crcValue)
        {
            // Modbus CRC-16: each byte is XORed into the low end, then eight shifts, each applying
            // the reflected polynomial 0xA001 when the bit shifted out was 1. The starting value
            // comes from the caller, 0xFFFF at every call here.
            int i, j;
            for (i = start; i < dataCrcLen + start; i++)
            {
                crcValue ^= buf[i];
                for (j = 0; j < 8; j++) // repeat 8 times
                {
                    ushort tp = (ushort)(crcValue & 0x0001);    // keep LSB state
                    crcValue >>= 1;             // shift right and put a zero in MSB

                    if (tp > 0)                   // restore right shifted LSB to MSB
                    {
                        crcValue ^= 0xA001;    // reverse polynomial
                    }
                }
            }
            // The two bytes are swapped before returning. E.g. a raw CRC of 0x1234 is returned as
            // 0x3412, so AddCrc sends 0x34 then 0x12.
            ushort CRC_MSB = (ushort)(crcValue >> 8);
            crcValue = (ushort)((crcValue << 8) | (CRC_MSB));
            return crcValue;

        }

        //檢查 Response
        private bool ModbusResp(byte[] data)
        {
            // Returns true when the bytes form a complete reply to the last request, which tells
            // timer1_Tick to drop its buffer and cancel the timeout.
            if (data != null)
            {
                // Five bytes is the shortest frame handled: address, function, one data byte and
                // two CRC bytes, as in an exception reply.
                if (data.Length >= 5)
                {
                    // Running the CRC over a frame together with its own CRC bytes gives 0 when
                    // the frame is intact. An incomplete frame fails here and waits for more
                    // bytes.
                    ushort crc = ModCrc(data, 0, data.Length, 0xffff);
                    // ACKNOWLEDGE is treated as success by the decoders below.
                    Exception_Codes dCode = Exception_Codes.ACKNOWLEDGE;
                    if (crc == 0)
                    {
                        showRx(data);
                        // The reply must come from the addressed slave and repeat the request's
                        // function, ignoring the 0x80 exception bit.
                        if ((sendData != null) && (sendData[0] == data[0]) && ((data[1] & 0x7F) == sendData[1]))
                        {
                            // Normal replies are at least six bytes long; five-byte replies are
                            // only handled as exceptions.
                            if (data.Length >= 6)
                            {
                                switch (data[1])
                                {
                                    case 0x01:
                                    case 0x02:
                                        {
                                            // Coil and input states are applied only when the
                                            // decoded count equals the number of controls, so a
                                            // short reply changes nothing.
                                            Boolean[] tmp = modbusRTU.decodeRead_Input_Coil_Status(data, out dCode);
                                            btnReadCoil.Enabled = true;
                                            if (dCode != Exception_Codes.ACKNOWLEDGE)
                                            {
                                                showBeepMessage(dCode.ToString(), true);
                                            }
                                            else if (tmp.Length == CoilArray.Count)
                                            {
                                                for (int i = 0; i < CoilArray.Count; i++)
                                                {
                                                    CoilArray[i].Value = tmp[i];
                                                    CoilArray[i].clearChange();
                                                }
                                            }
                                        }; break;
                                    case 0x03:
                                    case 0x04:
                                    case 0x17:
                                        {
                                            // Function 0x17 replies carry read data in the same
                                            // layout as 03 and 04, so they share this decoder.
                                            ushort[] tmp = modbusRTU.decodeRead_Input_Holding_Registers(data, out dCode);
                                            btnReadReg.Enabled = true;
                                            if (dCode != Exception_Codes.ACKNOWLEDGE)
                                            {
                                                showBeepMessage(dCode.ToString(), true);
                                            }
                                            else if (tmp.Length == RegArray.Count)
                                            {
                                                for (int i = 0; i < RegArray.Count; i++)
                                                {
                                                    // After a read/write, registers that still hold
                                                    // pending edits keep them, and only the rest take
                                                    // the read values.
                                                    if (data[1] != 0x17 || !RegArray[i].isChanged)
                                                    {
                                                        RegArray[i].Value = tmp[i];
                                                        RegArray[i].clearChange();
                                                    }
                                                }
                                            }
                                        }; break;
                                    case 0x05:
                                    case 0x06:
                                    case 0x0F:
                                    case 0x10:
                                        {
                                            // Write replies only confirm the write; success is
                                            // shown as "OK" in the status bar.
                                            modbusRTU.decodeWriteCommand(data, out dCode);
                                            if (dCode != Exception_Codes.ACKNOWLEDGE)
                                            {
                                                showBeepMessage(dCode.ToString(), true);
                                            }
                                            else
                                            {
                                                showBeepMessage("OK", false);
                                            }
                                        }; break;
                                }
                            }
                            else if ((data[1] & 0x80) > 0)
                            {
                                // The byte after the function is the exception code, which is
                                // turned into a readable status message.
                                switch ((Exception_Codes)data[2])
                                {
                                    case Exception_Codes.ILLEGAL_FUNCTION:
                                        {
                                            showBeepMessage("ILLEGAL FUNCTION", true);
                                        }; break;
                                    case Exception_Codes.ILLEGAL_DATA_ADDRESS:
                                        {
                                            showBeepMessage("ILLEGAL DATA ADDRESS", true);
                                        }; break;
                                    case Exception_Codes.ILLEGAL_DATA_VALUE:
                                        {
                                            showBeepMessage("ILLEGAL DATA VALUE", true);
                                        }; break;
                                    case Exception_Codes.SLAVE_DEVICE_FAILURE:
                                        {
                                            showBeepMessage("SLAVE DEVICE FAILURE", true);
                                        }; break;
                                    case Exception_Codes.ACKNOWLEDGE:
                                        {
                                            showBeepMessage("ACKNOWLEDGE", true);
                                        }; break;
                                    case Exception_Codes.SLAVE_DEVICE_BUSY:
                                        {
                                            showBeepMessage("SLAVE DEVICE BUSY", true);
                                        }; break;
                                    default:
                                        {
                                            showBeepMessage("Exception Code : " + data[2].ToString(), true);
                                        }; break;
                                }
                                // A failed read (functions 1 to 4) enables the read buttons again,
                                // since no normal reply will come for that request.
                                if ((data[1] & 0x7f) <= 4 && (data[1] & 0x7f) >= 1)
                                {
                                    btnReadReg.Enabled = true;
                                    btnReadCoil.Enabled = true;
                                }

                            }
                            // Any matched frame is consumed here, even one no branch above
                            // handles.
                            return true;
                        }
                    }
                }
            }
            // The frame was incomplete, corrupt or unmatched. timer1_Tick keeps it for more bytes,
            // then drops it after idle ticks.
            return false;
        }

        //show 通訊訊息
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (cLog == null)
            {
                cLog = new commLog(this.Left + this.Width, this.Top, this.Height);
                cLog.Show();
            }
            else
            {
                if (cLog.Text != "")
                {
                    cLog.Focus();
                }
                else
                {
                    cLog = new commLog(this.Left + this.Width, this.Top, this.Height);
                    cLog.Show();
                }
            }
        }

        //COM 接受訊息中斷
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Reads only what is buffered now. Parsing is left to timer1_Tick on the UI thread, so
            // this handler touches no controls except through BeginInvoke.
            int num = serialPort1.BytesToRead;             //獲取緩衝區內的位元組數
            if (num > 0)
            {
                byte[] ReDatBuffer = new byte[num];
                try
                {
                    serialPort1.Read(ReDatBuffer, 0, num);
                    lock (MsgArray)
                    {
                        // The new buffer is handed over under the same lock that timer1_Tick and
                        // closeComPort use.
                        MsgArray.Add(ReDatBuffer);
                    }
                }
                catch (Exception ee)
                {
                    // This runs on the port's worker thread, so the status bar is updated on the UI thread.
                    BeginInvoke(new Action(() => showBeepMessage(ee.Message, true)));
                }
            }
        }

        //無符號數
        private void chkUnsigned_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only how the current register controls show and accept values.
            for (int i = 0; i < RegArray.Count; i++)
            {
                RegArray[i].UnsignedMode = chkUnsigned.Checked;
            }
        }

        //開啟 tool
        private void tsbTool_Click(object sender, EventArgs e)
        {
            // Any earlier calculator window is disposed, so this form keeps at most one open.
            if (fmCal != null)
            {
                fmCal.Dispose();
                fmCal = null;
            }
            fmCal = new fmCalculator();
            fmCal.Show();
        }

        //改變連續讀取間隔
        private void numInterval_ValueChanged(object sender, EventArgs e)
        {
            // Both poll timers share one interval, from 50 to 10000 ms in steps of 100.
            timerReg.Interval = (int)numInterval.Value;
            timerCoil.Interval = (int)numInterval.Value;
        }

        //讀寫
        private void btnRW_Click(object sender, EventArgs e)
        {
            // One function 0x17 request reads every displayed register and writes the first run of
            // edited ones.
            try
            {
                ushort[] temp = new ushort[RegArray.Count];
                short changedCount = 0;
                int start = -1;
                for (int i = 0; i < RegArray.Count; i++)
                {
                    if (RegArray[i].isChanged)
                    {
                        temp[changedCount] = RegArray[i].Value;
                        changedCount++;
                        if (start < 0)
                        {
                            start = i;
                        }

                    }
                    else if (start >= 0)
                    {
                        break;
                    }
                }
                if ((start >= 0) && (changedCount > 0))
                {
                    // The read covers the whole window (start address, RegArray.Count). The write
                    // covers only the run at start address + start with changedCount values. Flags
                    // are then cleared just as in btnWrite_Click.
                    SendData(modbusRTU.Read_Write_Multiple_Regs((ushort)NumRegAddress.Value, (short)RegArray.Count, (ushort)(NumRegAddress.Value + start), changedCount, temp));
                    for (int i = 0; i < changedCount; i++)
                    {
                        RegArray[i + start].clearChange();
                    }
                    for (int i = start + changedCount; i < RegArray.Count; i++)
                    {
                        if (RegArray[i].isChanged)
                        {
                            break;
                        }
                        else if (i == RegArray.Count - 1)
                        {
                            btnWriteReg.Enabled = false;
                            btnRW.Enabled = false;
                        }
                    }
                }
                else
                {
                    btnWriteReg.Enabled = false;
                    btnRW.Enabled = false;
                }
            }
            catch (Exception ee)
            {
                showBeepMessage(ee.Message, true);
            }
        }

        //開啟 PRIVOVO WEB HMI
        private void aboutICDTWEBHMIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runWeb("http://www.vendor.example/webhmi");
        }

        //開啟 PRIVOVO
        private void tsbPRIVOVO_Click(object sender, EventArgs e)
        {
            runWeb("http://www.vendor.example");
            
        }

        //開啟 modbus tool
        private void moreFreeSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runWeb("http://www.vendor.example/modbus-free-software");
        }

        //runweb
        private void runWeb(string url)
        {
            // The link is passed to the system shell to open. Any failure is silently ignored.
            try
            {
                System.Diagnostics.Process pro = new System.Diagnostics.Process();
                pro.StartInfo.FileName = url;
                pro.Start();
            }
            catch { }
        }
       
    }

}
