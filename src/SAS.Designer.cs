namespace MPPT
{
    partial class SAS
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnEN50530 = new System.Windows.Forms.Button();
            this.btnNBT32004 = new System.Windows.Forms.Button();
            this.btnSANDIA = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEN50530
            // 
            this.btnEN50530.Location = new System.Drawing.Point(20, 20);
            this.btnEN50530.Name = "btnEN50530";
            this.btnEN50530.Size = new System.Drawing.Size(200, 40);
            this.btnEN50530.Text = "EN 50530";
            this.btnEN50530.Click += new System.EventHandler(this.btnEN50530_Click);
            // 
            // btnNBT32004
            // 
            this.btnNBT32004.Location = new System.Drawing.Point(20, 70);
            this.btnNBT32004.Name = "btnNBT32004";
            this.btnNBT32004.Size = new System.Drawing.Size(200, 40);
            this.btnNBT32004.Text = "NB/T 32004";
            this.btnNBT32004.Click += new System.EventHandler(this.btnNBT32004_Click);
            // 
            // btnSANDIA
            // 
            this.btnSANDIA.Location = new System.Drawing.Point(20, 120);
            this.btnSANDIA.Name = "btnSANDIA";
            this.btnSANDIA.Size = new System.Drawing.Size(200, 40);
            this.btnSANDIA.Text = "SANDIA";
            this.btnSANDIA.Click += new System.EventHandler(this.btnSANDIA_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(20, 170);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(200, 40);
            this.btnConfig.Text = "Curve Config";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // SAS
            // 
            this.ClientSize = new System.Drawing.Size(240, 230);
            this.Controls.Add(this.btnEN50530);
            this.Controls.Add(this.btnNBT32004);
            this.Controls.Add(this.btnSANDIA);
            this.Controls.Add(this.btnConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SAS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnEN50530;
        private System.Windows.Forms.Button btnNBT32004;
        private System.Windows.Forms.Button btnSANDIA;
        private System.Windows.Forms.Button btnConfig;
    }
}
