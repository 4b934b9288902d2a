namespace MBRtuMaster
{
    partial class ModbusRtuMaster
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusRtuMaster));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.撥號toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.挂斷toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tcbCommList = new System.Windows.Forms.ToolStripComboBox();
            this.tcbRetest = new System.Windows.Forms.ToolStripButton();
            this.tscbaudRate = new System.Windows.Forms.ToolStripComboBox();
            this.tscParity = new System.Windows.Forms.ToolStripComboBox();
            this.tscStop = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslSlave = new System.Windows.Forms.ToolStripLabel();
            this.NumSlaveAddress = new ToolStripNumberControl();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.NumRegAddress = new ToolStripNumberControl();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsncQuantity = new ToolStripNumberControl();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.numInterval = new ToolStripNumberControl();
            this.tcbShowComm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTool = new System.Windows.Forms.ToolStripButton();
            this.btnReadReg = new System.Windows.Forms.Button();
            this.btnWriteReg = new System.Windows.Forms.Button();
            this.timerReg = new System.Windows.Forms.Timer(this.components);
            this.btnRunReg = new System.Windows.Forms.Button();
            this.rdbHdReg = new System.Windows.Forms.RadioButton();
            this.rdbInReg = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRegister = new System.Windows.Forms.TabPage();
            this.scRegisters = new System.Windows.Forms.SplitContainer();
            this.flpRegister = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRW = new System.Windows.Forms.Button();
            this.chkUnsigned = new System.Windows.Forms.CheckBox();
            this.tabCoil = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flpCoil = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbCoil = new System.Windows.Forms.RadioButton();
            this.btnWriteCoil = new System.Windows.Forms.Button();
            this.rdbInput = new System.Windows.Forms.RadioButton();
            this.btnReadCoil = new System.Windows.Forms.Button();
            this.btnRunCoil = new System.Windows.Forms.Button();
            this.timerCoil = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslTip = new System.Windows.Forms.ToolStripStatusLabel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.aboutPRIVOVOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutICDTWEBHMIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreFreeSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRegisters)).BeginInit();
            this.scRegisters.Panel1.SuspendLayout();
            this.scRegisters.Panel2.SuspendLayout();
            this.scRegisters.SuspendLayout();
            this.tabCoil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.撥號toolStripButton,
            this.挂斷toolStripButton,
            this.tcbCommList,
            this.tcbRetest,
            this.tscbaudRate,
            this.tscParity,
            this.tscStop,
            this.toolStripSeparator2,
            this.tslSlave,
            this.NumSlaveAddress,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.NumRegAddress,
            this.toolStripLabel2,
            this.tsncQuantity,
            this.toolStripLabel4,
            this.numInterval,
            this.tcbShowComm,
            this.toolStripSeparator4,
            this.tsbTool,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1094, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // 撥號toolStripButton
            // 
            this.撥號toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.撥號toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("撥號toolStripButton.Image")));
            this.撥號toolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.撥號toolStripButton.Name = "撥號toolStripButton";
            this.撥號toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.撥號toolStripButton.Text = "開啟通訊";
            this.撥號toolStripButton.Click += new System.EventHandler(this.撥號toolStripButton_Click);
            // 
            // 挂斷toolStripButton
            // 
            this.挂斷toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.挂斷toolStripButton.Enabled = false;
            this.挂斷toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("挂斷toolStripButton.Image")));
            this.挂斷toolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.挂斷toolStripButton.Name = "挂斷toolStripButton";
            this.挂斷toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.挂斷toolStripButton.Text = "關閉通訊";
            this.挂斷toolStripButton.Click += new System.EventHandler(this.挂斷toolStripButton_Click);
            // 
            // tcbCommList
            // 
            this.tcbCommList.AutoSize = false;
            this.tcbCommList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcbCommList.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tcbCommList.Name = "tcbCommList";
            this.tcbCommList.Size = new System.Drawing.Size(69, 23);
            this.tcbCommList.ToolTipText = "可用的通訊埠";
            this.tcbCommList.SelectedIndexChanged += new System.EventHandler(this.tcbCommList_SelectedIndexChanged);
            this.tcbCommList.Click += new System.EventHandler(this.tcbCommList_Click);
            // 
            // tcbRetest
            // 
            this.tcbRetest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcbRetest.Image = ((System.Drawing.Image)(resources.GetObject("tcbRetest.Image")));
            this.tcbRetest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcbRetest.Name = "tcbRetest";
            this.tcbRetest.Size = new System.Drawing.Size(23, 22);
            this.tcbRetest.Text = "toolStripButton2";
            this.tcbRetest.ToolTipText = "重新搜尋通訊埠";
            this.tcbRetest.Click += new System.EventHandler(this.tcbRetest_Click);
            // 
            // tscbaudRate
            // 
            this.tscbaudRate.AutoSize = false;
            this.tscbaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.tscbaudRate.Name = "tscbaudRate";
            this.tscbaudRate.Size = new System.Drawing.Size(80, 23);
            this.tscbaudRate.ToolTipText = "通訊速率";
            this.tscbaudRate.SelectedIndexChanged += new System.EventHandler(this.tscbaudRate_SelectedIndexChanged);
            this.tscbaudRate.Click += new System.EventHandler(this.tscbaudRate_SelectedIndexChanged);
            // 
            // tscParity
            // 
            this.tscParity.AutoSize = false;
            this.tscParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.tscParity.Name = "tscParity";
            this.tscParity.Size = new System.Drawing.Size(80, 23);
            this.tscParity.ToolTipText = "同位元";
            this.tscParity.SelectedIndexChanged += new System.EventHandler(this.tscParity_Click);
            this.tscParity.Click += new System.EventHandler(this.tscParity_Click);
            // 
            // tscStop
            // 
            this.tscStop.AutoSize = false;
            this.tscStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscStop.Items.AddRange(new object[] {
            "1 Stopbit",
            "2 Stopbits"});
            this.tscStop.Name = "tscStop";
            this.tscStop.Size = new System.Drawing.Size(80, 23);
            this.tscStop.ToolTipText = "停止位元";
            this.tscStop.SelectedIndexChanged += new System.EventHandler(this.tscStop_Click);
            this.tscStop.Click += new System.EventHandler(this.tscStop_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tslSlave
            // 
            this.tslSlave.Name = "tslSlave";
            this.tslSlave.Size = new System.Drawing.Size(37, 22);
            this.tslSlave.Text = "Slave";
            this.tslSlave.ToolTipText = "連接 Slave 設備地址";
            // 
            // NumSlaveAddress
            // 
            this.NumSlaveAddress.AutoSize = false;
            this.NumSlaveAddress.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumSlaveAddress.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.NumSlaveAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumSlaveAddress.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NumSlaveAddress.Name = "NumSlaveAddress";
            this.NumSlaveAddress.Size = new System.Drawing.Size(50, 23);
            this.NumSlaveAddress.Text = "1";
            this.NumSlaveAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumSlaveAddress.ToolTipText = "連接 Slave 設備地址";
            this.NumSlaveAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(78, 22);
            this.toolStripLabel1.Text = "Reg Address";
            this.toolStripLabel1.ToolTipText = "起始 Register / Coil 絕對位置";
            // 
            // NumRegAddress
            // 
            this.NumRegAddress.AutoSize = false;
            this.NumRegAddress.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumRegAddress.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.NumRegAddress.Maximum = new decimal(new int[] {
            65472,
            0,
            0,
            0});
            this.NumRegAddress.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NumRegAddress.Name = "NumRegAddress";
            this.NumRegAddress.Size = new System.Drawing.Size(60, 23);
            this.NumRegAddress.Text = "0";
            this.NumRegAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumRegAddress.ToolTipText = "起始 Register / Coil 絕對位置";
            this.NumRegAddress.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NumRegAddress.ValueChanged += new System.EventHandler(this.NumRegAddress_ValueChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(55, 22);
            this.toolStripLabel2.Text = "Quantity";
            this.toolStripLabel2.ToolTipText = " Register / Coil 數量";
            // 
            // tsncQuantity
            // 
            this.tsncQuantity.AutoSize = false;
            this.tsncQuantity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tsncQuantity.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsncQuantity.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.tsncQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tsncQuantity.Name = "tsncQuantity";
            this.tsncQuantity.Size = new System.Drawing.Size(60, 23);
            this.tsncQuantity.Text = "64";
            this.tsncQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tsncQuantity.ToolTipText = " Register / Coil 數量";
            this.tsncQuantity.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.tsncQuantity.ValueChanged += new System.EventHandler(this.tsncQuantity_ValueChanged);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(48, 22);
            this.toolStripLabel4.Text = "Interval";
            this.toolStripLabel4.ToolTipText = "讀取時間間隔(mSec)";
            // 
            // numInterval
            // 
            this.numInterval.AutoSize = false;
            this.numInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numInterval.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.numInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numInterval.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(60, 23);
            this.numInterval.Text = "500";
            this.numInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numInterval.ToolTipText = "讀取時間間隔(mSec)";
            this.numInterval.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numInterval.ValueChanged += new System.EventHandler(this.numInterval_ValueChanged);
            // 
            // tcbShowComm
            // 
            this.tcbShowComm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcbShowComm.Image = ((System.Drawing.Image)(resources.GetObject("tcbShowComm.Image")));
            this.tcbShowComm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcbShowComm.Name = "tcbShowComm";
            this.tcbShowComm.Size = new System.Drawing.Size(23, 22);
            this.tcbShowComm.Text = "Add";
            this.tcbShowComm.ToolTipText = "通訊狀態";
            this.tcbShowComm.Click += new System.EventHandler(this.tcbShowComm_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTool
            // 
            this.tsbTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTool.Image = ((System.Drawing.Image)(resources.GetObject("tsbTool.Image")));
            this.tsbTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTool.Name = "tsbTool";
            this.tsbTool.Size = new System.Drawing.Size(23, 22);
            this.tsbTool.Text = "Tools";
            this.tsbTool.ToolTipText = "計算工具";
            this.tsbTool.Click += new System.EventHandler(this.tsbTool_Click);
            // 
            // btnReadReg
            // 
            this.btnReadReg.Location = new System.Drawing.Point(16, 246);
            this.btnReadReg.Name = "btnReadReg";
            this.btnReadReg.Size = new System.Drawing.Size(74, 33);
            this.btnReadReg.TabIndex = 64;
            this.btnReadReg.Text = "Read";
            this.toolTip1.SetToolTip(this.btnReadReg, "讀取(Fun 03H/04H)");
            this.btnReadReg.UseVisualStyleBackColor = true;
            this.btnReadReg.Click += new System.EventHandler(this.btnReadReg_Click);
            // 
            // btnWriteReg
            // 
            this.btnWriteReg.Enabled = false;
            this.btnWriteReg.Location = new System.Drawing.Point(16, 312);
            this.btnWriteReg.Name = "btnWriteReg";
            this.btnWriteReg.Size = new System.Drawing.Size(74, 33);
            this.btnWriteReg.TabIndex = 65;
            this.btnWriteReg.Text = "Write";
            this.toolTip1.SetToolTip(this.btnWriteReg, "寫出數值(必須先改變數值 Fun 06H/10H)");
            this.btnWriteReg.UseVisualStyleBackColor = true;
            this.btnWriteReg.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // timerReg
            // 
            this.timerReg.Tick += new System.EventHandler(this.timerReg_Tick);
            // 
            // btnRunReg
            // 
            this.btnRunReg.Location = new System.Drawing.Point(16, 181);
            this.btnRunReg.Name = "btnRunReg";
            this.btnRunReg.Size = new System.Drawing.Size(69, 34);
            this.btnRunReg.TabIndex = 165;
            this.btnRunReg.Text = "Run";
            this.toolTip1.SetToolTip(this.btnRunReg, "連續讀取(Fun 03H/04H)");
            this.btnRunReg.UseVisualStyleBackColor = true;
            this.btnRunReg.Click += new System.EventHandler(this.btnRunReg_Click);
            // 
            // rdbHdReg
            // 
            this.rdbHdReg.AutoSize = true;
            this.rdbHdReg.Checked = true;
            this.rdbHdReg.Location = new System.Drawing.Point(16, 25);
            this.rdbHdReg.Name = "rdbHdReg";
            this.rdbHdReg.Size = new System.Drawing.Size(102, 16);
            this.rdbHdReg.TabIndex = 166;
            this.rdbHdReg.TabStop = true;
            this.rdbHdReg.Text = "Holding Register";
            this.toolTip1.SetToolTip(this.rdbHdReg, "以 Holding Register 方式讀取，相當起始位置 +40001");
            this.rdbHdReg.UseVisualStyleBackColor = true;
            this.rdbHdReg.CheckedChanged += new System.EventHandler(this.rdbInReg_CheckedChanged);
            // 
            // rdbInReg
            // 
            this.rdbInReg.AutoSize = true;
            this.rdbInReg.Location = new System.Drawing.Point(16, 73);
            this.rdbInReg.Name = "rdbInReg";
            this.rdbInReg.Size = new System.Drawing.Size(89, 16);
            this.rdbInReg.TabIndex = 167;
            this.rdbInReg.Text = "Input Register";
            this.toolTip1.SetToolTip(this.rdbInReg, "以 Input 方式讀取，相當起始位置 +10001，不可寫出");
            this.rdbInReg.UseVisualStyleBackColor = true;
            this.rdbInReg.CheckedChanged += new System.EventHandler(this.rdbInReg_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRegister);
            this.tabControl1.Controls.Add(this.tabCoil);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1094, 635);
            this.tabControl1.TabIndex = 168;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabRegister
            // 
            this.tabRegister.Controls.Add(this.scRegisters);
            this.tabRegister.Location = new System.Drawing.Point(4, 22);
            this.tabRegister.Name = "tabRegister";
            this.tabRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabRegister.Size = new System.Drawing.Size(1086, 609);
            this.tabRegister.TabIndex = 0;
            this.tabRegister.Text = "Register";
            this.tabRegister.UseVisualStyleBackColor = true;
            // 
            // scRegisters
            // 
            this.scRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRegisters.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scRegisters.Location = new System.Drawing.Point(3, 3);
            this.scRegisters.Name = "scRegisters";
            // 
            // scRegisters.Panel1
            // 
            this.scRegisters.Panel1.Controls.Add(this.flpRegister);
            // 
            // scRegisters.Panel2
            // 
            this.scRegisters.Panel2.Controls.Add(this.btnRW);
            this.scRegisters.Panel2.Controls.Add(this.chkUnsigned);
            this.scRegisters.Panel2.Controls.Add(this.btnWriteReg);
            this.scRegisters.Panel2.Controls.Add(this.rdbHdReg);
            this.scRegisters.Panel2.Controls.Add(this.rdbInReg);
            this.scRegisters.Panel2.Controls.Add(this.btnReadReg);
            this.scRegisters.Panel2.Controls.Add(this.btnRunReg);
            this.scRegisters.Size = new System.Drawing.Size(1080, 603);
            this.scRegisters.SplitterDistance = 940;
            this.scRegisters.TabIndex = 168;
            // 
            // flpRegister
            // 
            this.flpRegister.AutoScroll = true;
            this.flpRegister.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpRegister.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpRegister.Location = new System.Drawing.Point(0, 0);
            this.flpRegister.Margin = new System.Windows.Forms.Padding(0);
            this.flpRegister.Name = "flpRegister";
            this.flpRegister.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flpRegister.Size = new System.Drawing.Size(940, 603);
            this.flpRegister.TabIndex = 1;
            // 
            // btnRW
            // 
            this.btnRW.Enabled = false;
            this.btnRW.Location = new System.Drawing.Point(16, 375);
            this.btnRW.Name = "btnRW";
            this.btnRW.Size = new System.Drawing.Size(74, 33);
            this.btnRW.TabIndex = 170;
            this.btnRW.Text = "Read/Write";
            this.toolTip1.SetToolTip(this.btnRW, "讀寫數值(必須先改變數值 Fun 17H)");
            this.btnRW.UseVisualStyleBackColor = true;
            this.btnRW.Click += new System.EventHandler(this.btnRW_Click);
            // 
            // chkUnsigned
            // 
            this.chkUnsigned.AutoSize = true;
            this.chkUnsigned.Location = new System.Drawing.Point(16, 121);
            this.chkUnsigned.Name = "chkUnsigned";
            this.chkUnsigned.Size = new System.Drawing.Size(68, 16);
            this.chkUnsigned.TabIndex = 169;
            this.chkUnsigned.Text = "Unsigned";
            this.toolTip1.SetToolTip(this.chkUnsigned, "Register 數值格式，勾選時範圍 0~65535，否則 -32768~32767");
            this.chkUnsigned.UseVisualStyleBackColor = true;
            this.chkUnsigned.CheckedChanged += new System.EventHandler(this.chkUnsigned_CheckedChanged);
            // 
            // tabCoil
            // 
            this.tabCoil.Controls.Add(this.splitContainer1);
            this.tabCoil.Location = new System.Drawing.Point(4, 22);
            this.tabCoil.Name = "tabCoil";
            this.tabCoil.Padding = new System.Windows.Forms.Padding(3);
            this.tabCoil.Size = new System.Drawing.Size(1086, 609);
            this.tabCoil.TabIndex = 1;
            this.tabCoil.Text = "Coil";
            this.tabCoil.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flpCoil);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rdbCoil);
            this.splitContainer1.Panel2.Controls.Add(this.btnWriteCoil);
            this.splitContainer1.Panel2.Controls.Add(this.rdbInput);
            this.splitContainer1.Panel2.Controls.Add(this.btnReadCoil);
            this.splitContainer1.Panel2.Controls.Add(this.btnRunCoil);
            this.splitContainer1.Size = new System.Drawing.Size(1080, 603);
            this.splitContainer1.SplitterDistance = 940;
            this.splitContainer1.TabIndex = 169;
            // 
            // flpCoil
            // 
            this.flpCoil.AutoScroll = true;
            this.flpCoil.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpCoil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpCoil.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCoil.Location = new System.Drawing.Point(0, 0);
            this.flpCoil.Margin = new System.Windows.Forms.Padding(0);
            this.flpCoil.Name = "flpCoil";
            this.flpCoil.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flpCoil.Size = new System.Drawing.Size(940, 603);
            this.flpCoil.TabIndex = 1;
            // 
            // rdbCoil
            // 
            this.rdbCoil.AutoSize = true;
            this.rdbCoil.Checked = true;
            this.rdbCoil.Location = new System.Drawing.Point(16, 25);
            this.rdbCoil.Name = "rdbCoil";
            this.rdbCoil.Size = new System.Drawing.Size(43, 16);
            this.rdbCoil.TabIndex = 166;
            this.rdbCoil.TabStop = true;
            this.rdbCoil.Text = "Coil";
            this.toolTip1.SetToolTip(this.rdbCoil, "以 Coil 方式讀取，相當起始位置 +1");
            this.rdbCoil.UseVisualStyleBackColor = true;
            // 
            // btnWriteCoil
            // 
            this.btnWriteCoil.Enabled = false;
            this.btnWriteCoil.Location = new System.Drawing.Point(16, 312);
            this.btnWriteCoil.Name = "btnWriteCoil";
            this.btnWriteCoil.Size = new System.Drawing.Size(74, 33);
            this.btnWriteCoil.TabIndex = 65;
            this.btnWriteCoil.Text = "Write";
            this.toolTip1.SetToolTip(this.btnWriteCoil, "寫出數值(必須先點選以改變狀態 Fun 06H/0FH)");
            this.btnWriteCoil.UseVisualStyleBackColor = true;
            this.btnWriteCoil.Click += new System.EventHandler(this.btnWriteCoil_Click);
            // 
            // rdbInput
            // 
            this.rdbInput.AutoSize = true;
            this.rdbInput.Location = new System.Drawing.Point(16, 73);
            this.rdbInput.Name = "rdbInput";
            this.rdbInput.Size = new System.Drawing.Size(48, 16);
            this.rdbInput.TabIndex = 167;
            this.rdbInput.Text = "Input";
            this.toolTip1.SetToolTip(this.rdbInput, "以 Input 方式讀取，相當起始位置 +10001，不可寫出");
            this.rdbInput.UseVisualStyleBackColor = true;
            this.rdbInput.CheckedChanged += new System.EventHandler(this.rdbInput_CheckedChanged);
            // 
            // btnReadCoil
            // 
            this.btnReadCoil.Location = new System.Drawing.Point(16, 181);
            this.btnReadCoil.Name = "btnReadCoil";
            this.btnReadCoil.Size = new System.Drawing.Size(74, 33);
            this.btnReadCoil.TabIndex = 64;
            this.btnReadCoil.Text = "Read";
            this.toolTip1.SetToolTip(this.btnReadCoil, "讀取(Fun 01H/02H)");
            this.btnReadCoil.UseVisualStyleBackColor = true;
            this.btnReadCoil.Click += new System.EventHandler(this.btnReadCoil_Click);
            // 
            // btnRunCoil
            // 
            this.btnRunCoil.Location = new System.Drawing.Point(16, 246);
            this.btnRunCoil.Name = "btnRunCoil";
            this.btnRunCoil.Size = new System.Drawing.Size(69, 34);
            this.btnRunCoil.TabIndex = 165;
            this.btnRunCoil.Text = "Run";
            this.toolTip1.SetToolTip(this.btnRunCoil, "連續讀取(Fun 01H/02H)");
            this.btnRunCoil.UseVisualStyleBackColor = true;
            this.btnRunCoil.Click += new System.EventHandler(this.btnRunCoil_Click);
            // 
            // timerCoil
            // 
            this.timerCoil.Tick += new System.EventHandler(this.timerCoil_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTip});
            this.statusStrip1.Location = new System.Drawing.Point(0, 660);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1094, 22);
            this.statusStrip1.TabIndex = 169;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslTip
            // 
            this.tsslTip.Name = "tsslTip";
            this.tsslTip.Size = new System.Drawing.Size(17, 17);
            this.tsslTip.Text = "--";
            // 
            // serialPort1
            // 
            this.serialPort1.DtrEnable = true;
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.RtsEnable = true;
            this.serialPort1.WriteTimeout = 500;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutPRIVOVOToolStripMenuItem,
            this.aboutICDTWEBHMIToolStripMenuItem,
            this.moreFreeSoftwareToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "About";
            // 
            // aboutPRIVOVOToolStripMenuItem
            // 
            this.aboutPRIVOVOToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutPRIVOVOToolStripMenuItem.Image")));
            this.aboutPRIVOVOToolStripMenuItem.Name = "aboutPRIVOVOToolStripMenuItem";
            this.aboutPRIVOVOToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.aboutPRIVOVOToolStripMenuItem.Text = "關於 PRIVOVO";
            this.aboutPRIVOVOToolStripMenuItem.Click += new System.EventHandler(this.tsbPRIVOVO_Click);
            // 
            // aboutICDTWEBHMIToolStripMenuItem
            // 
            this.aboutICDTWEBHMIToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutICDTWEBHMIToolStripMenuItem.Image")));
            this.aboutICDTWEBHMIToolStripMenuItem.Name = "aboutICDTWEBHMIToolStripMenuItem";
            this.aboutICDTWEBHMIToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.aboutICDTWEBHMIToolStripMenuItem.Text = "關於 PRIVOVO WEB HMI";
            this.aboutICDTWEBHMIToolStripMenuItem.Click += new System.EventHandler(this.aboutICDTWEBHMIToolStripMenuItem_Click);
            // 
            // moreFreeSoftwareToolStripMenuItem
            // 
            this.moreFreeSoftwareToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moreFreeSoftwareToolStripMenuItem.Image")));
            this.moreFreeSoftwareToolStripMenuItem.Name = "moreFreeSoftwareToolStripMenuItem";
            this.moreFreeSoftwareToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.moreFreeSoftwareToolStripMenuItem.Text = "PRIVOVO 免費軟體";
            this.moreFreeSoftwareToolStripMenuItem.Click += new System.EventHandler(this.moreFreeSoftwareToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.helpToolStripMenuItem.Text = "關於程式";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.說明LToolStripButton_Click);
            // 
            // ModbusRtuMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 682);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModbusRtuMaster";
            this.Text = "PRIVOVO Modbus RTU Master";
            this.Load += new System.EventHandler(this.ModbusRtuMaster_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabRegister.ResumeLayout(false);
            this.scRegisters.Panel1.ResumeLayout(false);
            this.scRegisters.Panel2.ResumeLayout(false);
            this.scRegisters.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRegisters)).EndInit();
            this.scRegisters.ResumeLayout(false);
            this.tabCoil.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private ToolStripNumberControl NumSlaveAddress;
        private System.Windows.Forms.Button btnReadReg;
        private System.Windows.Forms.Button btnWriteReg;
        private System.Windows.Forms.ToolStripLabel tslSlave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Timer timerReg;
        private System.Windows.Forms.Button btnRunReg;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private ToolStripNumberControl NumRegAddress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.RadioButton rdbHdReg;
        private System.Windows.Forms.RadioButton rdbInReg;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabRegister;
        private System.Windows.Forms.TabPage tabCoil;
        private System.Windows.Forms.SplitContainer scRegisters;
        private System.Windows.Forms.FlowLayoutPanel flpRegister;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flpCoil;
        private System.Windows.Forms.RadioButton rdbCoil;
        private System.Windows.Forms.Button btnWriteCoil;
        private System.Windows.Forms.RadioButton rdbInput;
        private System.Windows.Forms.Button btnReadCoil;
        private System.Windows.Forms.Button btnRunCoil;
        private System.Windows.Forms.Timer timerCoil;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslTip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private ToolStripNumberControl tsncQuantity;
        private System.Windows.Forms.ToolStripButton tcbShowComm;
        private System.Windows.Forms.ToolStripButton 撥號toolStripButton;
        private System.Windows.Forms.ToolStripButton 挂斷toolStripButton;
        private System.Windows.Forms.ToolStripComboBox tcbCommList;
        private System.Windows.Forms.ToolStripButton tcbRetest;
        private System.Windows.Forms.ToolStripComboBox tscbaudRate;
        private System.Windows.Forms.ToolStripComboBox tscParity;
        private System.Windows.Forms.ToolStripComboBox tscStop;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chkUnsigned;
        private System.Windows.Forms.ToolStripButton tsbTool;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private ToolStripNumberControl numInterval;
        private System.Windows.Forms.Button btnRW;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem aboutPRIVOVOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutICDTWEBHMIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moreFreeSoftwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    }
}
