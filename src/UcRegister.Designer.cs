namespace MBRtuMaster
{
    partial class UcRegister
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
            this.txtValue = new System.Windows.Forms.TextBox();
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
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(48, 1);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(60, 22);
            this.txtValue.TabIndex = 1;
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // UcRegister
            // 
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblAddress);
            this.Margin = new System.Windows.Forms.Padding(3, 1, 12, 1);
            this.Name = "UcRegister";
            this.Size = new System.Drawing.Size(110, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtValue;
    }
}
