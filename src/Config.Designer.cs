namespace MPPT
{
    partial class Config
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.btnSaveCurve = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFormula = new System.Windows.Forms.ComboBox();
            this.txtPmp = new System.Windows.Forms.NumericUpDown();
            this.txtVmp = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.indexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formulaSDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vmpDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pmpDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.materialSDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formulaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.materialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pVCurveBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbCurve = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pVCurveBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveCurve
            // 
            this.btnSaveCurve.Location = new System.Drawing.Point(296, 22);
            this.btnSaveCurve.Name = "btnSaveCurve";
            this.btnSaveCurve.Size = new System.Drawing.Size(79, 34);
            this.btnSaveCurve.TabIndex = 0;
            this.btnSaveCurve.Text = "Save";
            this.btnSaveCurve.UseVisualStyleBackColor = true;
            this.btnSaveCurve.Click += new System.EventHandler(this.btnSaveCurve_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbMaterial);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbFormula);
            this.groupBox1.Controls.Add(this.txtPmp);
            this.groupBox1.Controls.Add(this.txtVmp);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnSaveCurve);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(389, 106);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Edit Curve";
            // 
            // cbMaterial
            // 
            this.cbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaterial.DropDownWidth = 93;
            this.cbMaterial.FormattingEnabled = true;
            this.cbMaterial.Location = new System.Drawing.Point(83, 66);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(93, 24);
            this.cbMaterial.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "Material";
            // 
            // cbFormula
            // 
            this.cbFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormula.FormattingEnabled = true;
            this.cbFormula.Items.AddRange(new object[] {
            "EN50530",
            "SANDIA",
            "NB/T32004"});
            this.cbFormula.Location = new System.Drawing.Point(83, 27);
            this.cbFormula.Name = "cbFormula";
            this.cbFormula.Size = new System.Drawing.Size(93, 24);
            this.cbFormula.TabIndex = 15;
            this.cbFormula.SelectedIndexChanged += new System.EventHandler(this.cbFormula_SelectedIndexChanged);
            // 
            // txtPmp
            // 
            this.txtPmp.DecimalPlaces = 1;
            this.txtPmp.Location = new System.Drawing.Point(221, 69);
            this.txtPmp.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.txtPmp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtPmp.Name = "txtPmp";
            this.txtPmp.Size = new System.Drawing.Size(65, 22);
            this.txtPmp.TabIndex = 14;
            this.txtPmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPmp.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtPmp.Leave += new System.EventHandler(this.ndI_Leave);
            // 
            // txtVmp
            // 
            this.txtVmp.DecimalPlaces = 1;
            this.txtVmp.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtVmp.Location = new System.Drawing.Point(221, 29);
            this.txtVmp.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtVmp.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtVmp.Name = "txtVmp";
            this.txtVmp.Size = new System.Drawing.Size(65, 22);
            this.txtVmp.TabIndex = 13;
            this.txtVmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVmp.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtVmp.Leave += new System.EventHandler(this.ndV_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(182, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Pmp";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(182, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Vmp";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Regulation";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.indexDataGridViewTextBoxColumn,
            this.formulaSDataGridViewTextBoxColumn,
            this.vmpDataGridViewTextBoxColumn,
            this.pmpDataGridViewTextBoxColumn,
            this.materialSDataGridViewTextBoxColumn,
            this.formulaDataGridViewTextBoxColumn,
            this.materialDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.pVCurveBindingSource;
            this.dataGridView1.Enabled = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 152);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(389, 281);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // indexDataGridViewTextBoxColumn
            // 
            this.indexDataGridViewTextBoxColumn.DataPropertyName = "Index";
            this.indexDataGridViewTextBoxColumn.HeaderText = "Curve #";
            this.indexDataGridViewTextBoxColumn.Name = "indexDataGridViewTextBoxColumn";
            this.indexDataGridViewTextBoxColumn.ReadOnly = true;
            this.indexDataGridViewTextBoxColumn.Width = 75;
            // 
            // formulaSDataGridViewTextBoxColumn
            // 
            this.formulaSDataGridViewTextBoxColumn.DataPropertyName = "Regulation_S";
            this.formulaSDataGridViewTextBoxColumn.HeaderText = "Regulation";
            this.formulaSDataGridViewTextBoxColumn.Name = "formulaSDataGridViewTextBoxColumn";
            this.formulaSDataGridViewTextBoxColumn.ReadOnly = true;
            this.formulaSDataGridViewTextBoxColumn.Width = 80;
            // 
            // vmpDataGridViewTextBoxColumn
            // 
            this.vmpDataGridViewTextBoxColumn.DataPropertyName = "Vmp";
            this.vmpDataGridViewTextBoxColumn.HeaderText = "Vmp";
            this.vmpDataGridViewTextBoxColumn.Name = "vmpDataGridViewTextBoxColumn";
            this.vmpDataGridViewTextBoxColumn.ReadOnly = true;
            this.vmpDataGridViewTextBoxColumn.Width = 70;
            // 
            // pmpDataGridViewTextBoxColumn
            // 
            this.pmpDataGridViewTextBoxColumn.DataPropertyName = "Pmp";
            this.pmpDataGridViewTextBoxColumn.HeaderText = "Pmp";
            this.pmpDataGridViewTextBoxColumn.Name = "pmpDataGridViewTextBoxColumn";
            this.pmpDataGridViewTextBoxColumn.ReadOnly = true;
            this.pmpDataGridViewTextBoxColumn.Width = 70;
            // 
            // materialSDataGridViewTextBoxColumn
            // 
            this.materialSDataGridViewTextBoxColumn.DataPropertyName = "Material_S";
            this.materialSDataGridViewTextBoxColumn.HeaderText = "Material";
            this.materialSDataGridViewTextBoxColumn.Name = "materialSDataGridViewTextBoxColumn";
            this.materialSDataGridViewTextBoxColumn.ReadOnly = true;
            this.materialSDataGridViewTextBoxColumn.Width = 75;
            // 
            // formulaDataGridViewTextBoxColumn
            // 
            this.formulaDataGridViewTextBoxColumn.DataPropertyName = "Regulation";
            this.formulaDataGridViewTextBoxColumn.HeaderText = "Regulation";
            this.formulaDataGridViewTextBoxColumn.Name = "formulaDataGridViewTextBoxColumn";
            this.formulaDataGridViewTextBoxColumn.ReadOnly = true;
            this.formulaDataGridViewTextBoxColumn.Visible = false;
            // 
            // materialDataGridViewTextBoxColumn
            // 
            this.materialDataGridViewTextBoxColumn.DataPropertyName = "Material";
            this.materialDataGridViewTextBoxColumn.HeaderText = "Material";
            this.materialDataGridViewTextBoxColumn.Name = "materialDataGridViewTextBoxColumn";
            this.materialDataGridViewTextBoxColumn.ReadOnly = true;
            this.materialDataGridViewTextBoxColumn.Visible = false;
            // 
            // pVCurveBindingSource
            // 
            this.pVCurveBindingSource.DataSource = typeof(MPPT.PV_Curve);
            // 
            // cbCurve
            // 
            this.cbCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurve.FormattingEnabled = true;
            this.cbCurve.IntegralHeight = false;
            this.cbCurve.Items.AddRange(new object[] {
            "Curve 01 ~ Curve 10",
            "Curve 11 ~ Curve 20",
            "Curve 21 ~ Curve 30",
            "Curve 31 ~ Curve 40",
            "Curve 41 ~ Curve 50",
            "Curve 51 ~ Curve 60",
            "Curve 61 ~ Curve 70",
            "Curve 71 ~ Curve 80",
            "Curve 81 ~ Curve 90",
            "Curve 91 ~ Curve 101",
            "All Curve"});
            this.cbCurve.Location = new System.Drawing.Point(103, 122);
            this.cbCurve.MaxDropDownItems = 11;
            this.cbCurve.Name = "cbCurve";
            this.cbCurve.Size = new System.Drawing.Size(298, 24);
            this.cbCurve.TabIndex = 3;
            this.cbCurve.SelectedIndexChanged += new System.EventHandler(this.cbCurve_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Curve Range:";
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 445);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbCurve);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Curve Config";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pVCurveBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Connect con;

        private System.Windows.Forms.Button btnSaveCurve;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown txtVmp;
        private System.Windows.Forms.NumericUpDown txtPmp;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.ComponentModel.BindingList<PV_Curve> pvList = new System.ComponentModel.BindingList<PV_Curve>();
        private System.Windows.Forms.ComboBox cbFormula;
        private System.Windows.Forms.BindingSource pVCurveBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn formulaSDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vmpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pmpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn materialSDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn formulaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn materialDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMaterial;
        private System.Windows.Forms.ComboBox cbCurve;
        private System.Windows.Forms.Label label5;

        string vp = string.Empty;
        string ip = string.Empty;
        System.Globalization.CultureInfo US_culture = new System.Globalization.CultureInfo("en-US");
        System.Globalization.CultureInfo DE_culture = new System.Globalization.CultureInfo("de-DE");

        int CurveStartIndex = 1;
        int CurveEndIndex = 10;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
    }
}
