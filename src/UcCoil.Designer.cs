namespace MBRtuMaster
{
    partial class UcCoil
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
            this.lblAddress = new System.Windows.Forms.Label();
            this.btnState = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(0, 4);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 16);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "0";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnState
            // 
            this.btnState.Location = new System.Drawing.Point(48, 0);
            this.btnState.Name = "btnState";
            this.btnState.Size = new System.Drawing.Size(50, 23);
            this.btnState.TabIndex = 1;
            this.btnState.Text = "OFF";
            this.btnState.UseVisualStyleBackColor = false;
            this.btnState.Click += new System.EventHandler(this.btnState_Click);
            // 
            // UcCoil
            // 
            this.Controls.Add(this.btnState);
            this.Controls.Add(this.lblAddress);
            this.Margin = new System.Windows.Forms.Padding(3, 1, 12, 1);
            this.Name = "UcCoil";
            this.Size = new System.Drawing.Size(100, 24);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Button btnState;
    }
}
