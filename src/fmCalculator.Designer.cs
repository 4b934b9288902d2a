namespace MBRtuMaster
{
    partial class fmCalculator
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
            this.lblDec = new System.Windows.Forms.Label();
            this.lblHex = new System.Windows.Forms.Label();
            this.lblBin = new System.Windows.Forms.Label();
            this.txtDec = new System.Windows.Forms.TextBox();
            this.txtHex = new System.Windows.Forms.TextBox();
            this.txtBin = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblDec
            // 
            this.lblDec.Location = new System.Drawing.Point(12, 15);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(40, 16);
            this.lblDec.Text = "Dec";
            // 
            // lblHex
            // 
            this.lblHex.Location = new System.Drawing.Point(12, 45);
            this.lblHex.Name = "lblHex";
            this.lblHex.Size = new System.Drawing.Size(40, 16);
            this.lblHex.Text = "Hex";
            // 
            // lblBin
            // 
            this.lblBin.Location = new System.Drawing.Point(12, 75);
            this.lblBin.Name = "lblBin";
            this.lblBin.Size = new System.Drawing.Size(40, 16);
            this.lblBin.Text = "Bin";
            // 
            // txtDec
            // 
            this.txtDec.Location = new System.Drawing.Point(55, 12);
            this.txtDec.Name = "txtDec";
            this.txtDec.Size = new System.Drawing.Size(160, 22);
            this.txtDec.TabIndex = 0;
            this.txtDec.TextChanged += new System.EventHandler(this.txtDec_TextChanged);
            // 
            // txtHex
            // 
            this.txtHex.Location = new System.Drawing.Point(55, 42);
            this.txtHex.Name = "txtHex";
            this.txtHex.Size = new System.Drawing.Size(160, 22);
            this.txtHex.TabIndex = 1;
            this.txtHex.TextChanged += new System.EventHandler(this.txtHex_TextChanged);
            // 
            // txtBin
            // 
            this.txtBin.Location = new System.Drawing.Point(55, 72);
            this.txtBin.Name = "txtBin";
            this.txtBin.Size = new System.Drawing.Size(160, 22);
            this.txtBin.TabIndex = 2;
            this.txtBin.TextChanged += new System.EventHandler(this.txtBin_TextChanged);
            // 
            // fmCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 108);
            this.Controls.Add(this.txtBin);
            this.Controls.Add(this.txtHex);
            this.Controls.Add(this.txtDec);
            this.Controls.Add(this.lblBin);
            this.Controls.Add(this.lblHex);
            this.Controls.Add(this.lblDec);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "fmCalculator";
            this.Text = "計算工具";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDec;
        private System.Windows.Forms.Label lblHex;
        private System.Windows.Forms.Label lblBin;
        private System.Windows.Forms.TextBox txtDec;
        private System.Windows.Forms.TextBox txtHex;
        private System.Windows.Forms.TextBox txtBin;
    }
}
