namespace MPPT
{
    partial class Connect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Connect));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudMaxAddress = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.cbComport = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtIDN = new System.Windows.Forms.TextBox();
            this.btnEnter = new System.Windows.Forms.Button();
            this.cbculture = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudMaxAddress);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnConnect);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.cbComport);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 85);
            this.groupBox1.TabIndex = 75;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Communication";
            // 
            // nudMaxAddress
            // 
            this.nudMaxAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMaxAddress.Location = new System.Drawing.Point(329, 35);
            this.nudMaxAddress.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudMaxAddress.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxAddress.Name = "nudMaxAddress";
            this.nudMaxAddress.Size = new System.Drawing.Size(61, 22);
            this.nudMaxAddress.TabIndex = 56;
            this.nudMaxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMaxAddress.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(194, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 16);
            this.label1.TabIndex = 55;
            this.label1.Text = "Scan Max Address:";
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.Location = new System.Drawing.Point(416, 33);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 26);
            this.btnConnect.TabIndex = 54;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(10, 37);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(72, 16);
            this.label30.TabIndex = 50;
            this.label30.Text = "COM Port:";
            // 
            // cbComport
            // 
            this.cbComport.BackColor = System.Drawing.Color.White;
            this.cbComport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbComport.FormattingEnabled = true;
            this.cbComport.Location = new System.Drawing.Point(93, 34);
            this.cbComport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbComport.Name = "cbComport";
            this.cbComport.Size = new System.Drawing.Size(84, 24);
            this.cbComport.TabIndex = 51;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MPPT.Properties.Resources.Front;
            this.pictureBox1.Location = new System.Drawing.Point(12, 306);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(670, 187);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 76;
            this.pictureBox1.TabStop = false;
            // 
            // txtIDN
            // 
            this.txtIDN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIDN.Location = new System.Drawing.Point(12, 103);
            this.txtIDN.Multiline = true;
            this.txtIDN.Name = "txtIDN";
            this.txtIDN.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIDN.Size = new System.Drawing.Size(672, 193);
            this.txtIDN.TabIndex = 80;
            // 
            // btnEnter
            // 
            this.btnEnter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnter.Location = new System.Drawing.Point(530, 22);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(152, 28);
            this.btnEnter.TabIndex = 81;
            this.btnEnter.Text = "Enter";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // cbculture
            // 
            this.cbculture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbculture.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbculture.FormattingEnabled = true;
            this.cbculture.Items.AddRange(new object[] {
            "Period(.)",
            "Comma(,)"});
            this.cbculture.Location = new System.Drawing.Point(530, 72);
            this.cbculture.Name = "cbculture";
            this.cbculture.Size = new System.Drawing.Size(152, 23);
            this.cbculture.TabIndex = 82;
            this.cbculture.SelectedIndexChanged += new System.EventHandler(this.cbculture_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(530, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 83;
            this.label2.Text = "Decimal System";
            // 
            // Connect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 508);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbculture);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.txtIDN);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Connect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EVRILIX Precision SAS Software";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cbComport;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtIDN;
        private System.Windows.Forms.NumericUpDown nudMaxAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.ComboBox cbculture;
        private System.Windows.Forms.Label label2;
    }
}
