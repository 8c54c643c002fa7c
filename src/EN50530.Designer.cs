namespace MPPT
{
    partial class EN50530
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EN50530));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.cmsChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.nudSHour = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudSMin = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudSSec = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.btnStaticIrrCurve = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.sP1 = new System.Windows.Forms.NumericUpDown();
            this.sP2 = new System.Windows.Forms.NumericUpDown();
            this.sP3 = new System.Windows.Forms.NumericUpDown();
            this.sP4 = new System.Windows.Forms.NumericUpDown();
            this.sP5 = new System.Windows.Forms.NumericUpDown();
            this.sP6 = new System.Windows.Forms.NumericUpDown();
            this.sP7 = new System.Windows.Forms.NumericUpDown();
            this.sP8 = new System.Windows.Forms.NumericUpDown();
            this.lbVmaxName = new System.Windows.Forms.Label();
            this.nudVmax = new System.Windows.Forms.NumericUpDown();
            this.lbVnomName = new System.Windows.Forms.Label();
            this.nudVnom = new System.Windows.Forms.NumericUpDown();
            this.lbVminName = new System.Windows.Forms.Label();
            this.nudVmin = new System.Windows.Forms.NumericUpDown();
            this.btnVmaxP1 = new System.Windows.Forms.Button();
            this.btnVmaxP2 = new System.Windows.Forms.Button();
            this.btnVmaxP3 = new System.Windows.Forms.Button();
            this.btnVmaxP4 = new System.Windows.Forms.Button();
            this.btnVmaxP5 = new System.Windows.Forms.Button();
            this.btnVmaxP6 = new System.Windows.Forms.Button();
            this.btnVmaxP7 = new System.Windows.Forms.Button();
            this.btnVmaxP8 = new System.Windows.Forms.Button();
            this.btnVnomP1 = new System.Windows.Forms.Button();
            this.btnVnomP2 = new System.Windows.Forms.Button();
            this.btnVnomP3 = new System.Windows.Forms.Button();
            this.btnVnomP4 = new System.Windows.Forms.Button();
            this.btnVnomP5 = new System.Windows.Forms.Button();
            this.btnVnomP6 = new System.Windows.Forms.Button();
            this.btnVnomP7 = new System.Windows.Forms.Button();
            this.btnVnomP8 = new System.Windows.Forms.Button();
            this.btnVminP1 = new System.Windows.Forms.Button();
            this.btnVminP2 = new System.Windows.Forms.Button();
            this.btnVminP3 = new System.Windows.Forms.Button();
            this.btnVminP4 = new System.Windows.Forms.Button();
            this.btnVminP5 = new System.Windows.Forms.Button();
            this.btnVminP6 = new System.Windows.Forms.Button();
            this.btnVminP7 = new System.Windows.Forms.Button();
            this.btnVminP8 = new System.Windows.Forms.Button();
            this.pStaticPwr = new System.Windows.Forms.Panel();
            this.pStaticVolt = new System.Windows.Forms.Panel();
            this.pStaticBtn = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.nudDVmp = new System.Windows.Forms.NumericUpDown();
            this.rb1050_1 = new System.Windows.Forms.RadioButton();
            this.rb1050_2 = new System.Windows.Forms.RadioButton();
            this.rb1050_3 = new System.Windows.Forms.RadioButton();
            this.rb1050_4 = new System.Windows.Forms.RadioButton();
            this.rb1050_5 = new System.Windows.Forms.RadioButton();
            this.rb1050_6 = new System.Windows.Forms.RadioButton();
            this.rb1050_7 = new System.Windows.Forms.RadioButton();
            this.rb1050_8 = new System.Windows.Forms.RadioButton();
            this.rb1050_9 = new System.Windows.Forms.RadioButton();
            this.rb1050_10 = new System.Windows.Forms.RadioButton();
            this.rb1050_11 = new System.Windows.Forms.RadioButton();
            this.rb30100_1 = new System.Windows.Forms.RadioButton();
            this.rb30100_2 = new System.Windows.Forms.RadioButton();
            this.rb30100_3 = new System.Windows.Forms.RadioButton();
            this.rb30100_4 = new System.Windows.Forms.RadioButton();
            this.rb30100_5 = new System.Windows.Forms.RadioButton();
            this.rb30100_6 = new System.Windows.Forms.RadioButton();
            this.cbxSS = new System.Windows.Forms.CheckBox();
            this.tab1050 = new System.Windows.Forms.TabPage();
            this.tab30100 = new System.Windows.Forms.TabPage();
            this.tabSS = new System.Windows.Forms.TabPage();
            this.tab2 = new System.Windows.Forms.TabControl();
            this.ckbSi1 = new System.Windows.Forms.CheckBox();
            this.ckbSi2 = new System.Windows.Forms.CheckBox();
            this.ckbSi3 = new System.Windows.Forms.CheckBox();
            this.ckbSi4 = new System.Windows.Forms.CheckBox();
            this.ckbTF1 = new System.Windows.Forms.CheckBox();
            this.ckbTF2 = new System.Windows.Forms.CheckBox();
            this.ckbTF3 = new System.Windows.Forms.CheckBox();
            this.ckbTF4 = new System.Windows.Forms.CheckBox();
            this.gbxSi = new System.Windows.Forms.GroupBox();
            this.gbxTF = new System.Windows.Forms.GroupBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.tabStatic = new System.Windows.Forms.TabPage();
            this.tabDynamic = new System.Windows.Forms.TabPage();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.tab1 = new System.Windows.Forms.TabControl();
            this.label8 = new System.Windows.Forms.Label();
            this.nudPmax = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nudWaitingTime = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.cbxMaterial = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbOutput = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbVolt = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbVmp = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbCurr = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbImp = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbPower = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbMW = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbMP = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbAMP = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbTestType = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbExecuteTime = new System.Windows.Forms.Label();
            this.gbxMeasure = new System.Windows.Forms.GroupBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.ckbGenReport = new System.Windows.Forms.CheckBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart5 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoAllZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pollingTimer = new System.Windows.Forms.Timer(this.components);
            this.unitTestTimer = new System.Windows.Forms.Timer(this.components);
            this.genReportTimer = new System.Windows.Forms.Timer(this.components);
            this.cmsChart.SuspendLayout();
            this.pStaticPwr.SuspendLayout();
            this.pStaticVolt.SuspendLayout();
            this.pStaticBtn.SuspendLayout();
            this.tab1050.SuspendLayout();
            this.tab30100.SuspendLayout();
            this.tabSS.SuspendLayout();
            this.tab2.SuspendLayout();
            this.gbxSi.SuspendLayout();
            this.gbxTF.SuspendLayout();
            this.tabStatic.SuspendLayout();
            this.tabDynamic.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tab1.SuspendLayout();
            this.gbxMeasure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVnom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDVmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Static Time";
            // 
            // nudSHour
            // 
            this.nudSHour.Location = new System.Drawing.Point(96, 10);
            this.nudSHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudSHour.Name = "nudSHour";
            this.nudSHour.Size = new System.Drawing.Size(50, 23);
            this.nudSHour.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(148, 14);
            this.label2.Name = "label2";
            this.label2.Text = "h";
            // 
            // nudSMin
            // 
            this.nudSMin.Location = new System.Drawing.Point(166, 10);
            this.nudSMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudSMin.Name = "nudSMin";
            this.nudSMin.Size = new System.Drawing.Size(50, 23);
            this.nudSMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudSMin.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(218, 14);
            this.label3.Name = "label3";
            this.label3.Text = "m";
            // 
            // nudSSec
            // 
            this.nudSSec.Location = new System.Drawing.Point(238, 10);
            this.nudSSec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudSSec.Name = "nudSSec";
            this.nudSSec.Size = new System.Drawing.Size(50, 23);
            this.nudSSec.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 14);
            this.label4.Name = "label4";
            this.label4.Text = "s";
            // 
            // btnStaticIrrCurve
            // 
            this.btnStaticIrrCurve.Location = new System.Drawing.Point(318, 6);
            this.btnStaticIrrCurve.Name = "btnStaticIrrCurve";
            this.btnStaticIrrCurve.Size = new System.Drawing.Size(140, 30);
            this.btnStaticIrrCurve.Text = "Irradiance Curve";
            this.btnStaticIrrCurve.Click += new System.EventHandler(this.btnStaticIrrCurve_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 56);
            this.label5.Name = "label5";
            this.label5.Text = "Pmax (%)";
            // 
            // sP1
            // 
            this.sP1.Location = new System.Drawing.Point(0, 2);
            this.sP1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP1.Name = "sP1";
            this.sP1.Size = new System.Drawing.Size(44, 23);
            this.sP1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.sP1.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP2
            // 
            this.sP2.Location = new System.Drawing.Point(46, 2);
            this.sP2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP2.Name = "sP2";
            this.sP2.Size = new System.Drawing.Size(44, 23);
            this.sP2.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.sP2.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP3
            // 
            this.sP3.Location = new System.Drawing.Point(92, 2);
            this.sP3.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP3.Name = "sP3";
            this.sP3.Size = new System.Drawing.Size(44, 23);
            this.sP3.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.sP3.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP4
            // 
            this.sP4.Location = new System.Drawing.Point(138, 2);
            this.sP4.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP4.Name = "sP4";
            this.sP4.Size = new System.Drawing.Size(44, 23);
            this.sP4.Value = new decimal(new int[] { 25, 0, 0, 0 });
            this.sP4.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP5
            // 
            this.sP5.Location = new System.Drawing.Point(184, 2);
            this.sP5.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP5.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP5.Name = "sP5";
            this.sP5.Size = new System.Drawing.Size(44, 23);
            this.sP5.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.sP5.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP6
            // 
            this.sP6.Location = new System.Drawing.Point(230, 2);
            this.sP6.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP6.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP6.Name = "sP6";
            this.sP6.Size = new System.Drawing.Size(44, 23);
            this.sP6.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.sP6.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP7
            // 
            this.sP7.Location = new System.Drawing.Point(276, 2);
            this.sP7.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP7.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP7.Name = "sP7";
            this.sP7.Size = new System.Drawing.Size(44, 23);
            this.sP7.Value = new decimal(new int[] { 75, 0, 0, 0 });
            this.sP7.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP8
            // 
            this.sP8.Location = new System.Drawing.Point(322, 2);
            this.sP8.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP8.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP8.Name = "sP8";
            this.sP8.Size = new System.Drawing.Size(44, 23);
            this.sP8.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP8.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbVmaxName
            // 
            this.lbVmaxName.AutoSize = true;
            this.lbVmaxName.Location = new System.Drawing.Point(0, 5);
            this.lbVmaxName.Name = "lbVmaxName";
            this.lbVmaxName.Text = "Vmax";
            // 
            // nudVmax
            // 
            this.nudVmax.DecimalPlaces = 1;
            this.nudVmax.Location = new System.Drawing.Point(38, 2);
            this.nudVmax.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudVmax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVmax.Name = "nudVmax";
            this.nudVmax.Size = new System.Drawing.Size(56, 23);
            this.nudVmax.Value = new decimal(new int[] { 400, 0, 0, 0 });
            this.nudVmax.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbVnomName
            // 
            this.lbVnomName.AutoSize = true;
            this.lbVnomName.Location = new System.Drawing.Point(0, 41);
            this.lbVnomName.Name = "lbVnomName";
            this.lbVnomName.Text = "Vnom";
            // 
            // nudVnom
            // 
            this.nudVnom.DecimalPlaces = 1;
            this.nudVnom.Location = new System.Drawing.Point(38, 38);
            this.nudVnom.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudVnom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVnom.Name = "nudVnom";
            this.nudVnom.Size = new System.Drawing.Size(56, 23);
            this.nudVnom.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudVnom.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbVminName
            // 
            this.lbVminName.AutoSize = true;
            this.lbVminName.Location = new System.Drawing.Point(0, 77);
            this.lbVminName.Name = "lbVminName";
            this.lbVminName.Text = "Vmin";
            // 
            // nudVmin
            // 
            this.nudVmin.DecimalPlaces = 1;
            this.nudVmin.Location = new System.Drawing.Point(38, 74);
            this.nudVmin.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudVmin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVmin.Name = "nudVmin";
            this.nudVmin.Size = new System.Drawing.Size(56, 23);
            this.nudVmin.Value = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudVmin.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // btnVmaxP1
            // 
            this.btnVmaxP1.Location = new System.Drawing.Point(0, 0);
            this.btnVmaxP1.Name = "btnVmaxP1";
            this.btnVmaxP1.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP1.Text = "Set";
            this.btnVmaxP1.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP2
            // 
            this.btnVmaxP2.Location = new System.Drawing.Point(46, 0);
            this.btnVmaxP2.Name = "btnVmaxP2";
            this.btnVmaxP2.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP2.Text = "Set";
            this.btnVmaxP2.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP3
            // 
            this.btnVmaxP3.Location = new System.Drawing.Point(92, 0);
            this.btnVmaxP3.Name = "btnVmaxP3";
            this.btnVmaxP3.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP3.Text = "Set";
            this.btnVmaxP3.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP4
            // 
            this.btnVmaxP4.Location = new System.Drawing.Point(138, 0);
            this.btnVmaxP4.Name = "btnVmaxP4";
            this.btnVmaxP4.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP4.Text = "Set";
            this.btnVmaxP4.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP5
            // 
            this.btnVmaxP5.Location = new System.Drawing.Point(184, 0);
            this.btnVmaxP5.Name = "btnVmaxP5";
            this.btnVmaxP5.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP5.Text = "Set";
            this.btnVmaxP5.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP6
            // 
            this.btnVmaxP6.Location = new System.Drawing.Point(230, 0);
            this.btnVmaxP6.Name = "btnVmaxP6";
            this.btnVmaxP6.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP6.Text = "Set";
            this.btnVmaxP6.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP7
            // 
            this.btnVmaxP7.Location = new System.Drawing.Point(276, 0);
            this.btnVmaxP7.Name = "btnVmaxP7";
            this.btnVmaxP7.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP7.Text = "Set";
            this.btnVmaxP7.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP8
            // 
            this.btnVmaxP8.Location = new System.Drawing.Point(322, 0);
            this.btnVmaxP8.Name = "btnVmaxP8";
            this.btnVmaxP8.Size = new System.Drawing.Size(44, 30);
            this.btnVmaxP8.Text = "Set";
            this.btnVmaxP8.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP1
            // 
            this.btnVnomP1.Location = new System.Drawing.Point(0, 36);
            this.btnVnomP1.Name = "btnVnomP1";
            this.btnVnomP1.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP1.Text = "Set";
            this.btnVnomP1.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP2
            // 
            this.btnVnomP2.Location = new System.Drawing.Point(46, 36);
            this.btnVnomP2.Name = "btnVnomP2";
            this.btnVnomP2.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP2.Text = "Set";
            this.btnVnomP2.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP3
            // 
            this.btnVnomP3.Location = new System.Drawing.Point(92, 36);
            this.btnVnomP3.Name = "btnVnomP3";
            this.btnVnomP3.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP3.Text = "Set";
            this.btnVnomP3.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP4
            // 
            this.btnVnomP4.Location = new System.Drawing.Point(138, 36);
            this.btnVnomP4.Name = "btnVnomP4";
            this.btnVnomP4.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP4.Text = "Set";
            this.btnVnomP4.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP5
            // 
            this.btnVnomP5.Location = new System.Drawing.Point(184, 36);
            this.btnVnomP5.Name = "btnVnomP5";
            this.btnVnomP5.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP5.Text = "Set";
            this.btnVnomP5.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP6
            // 
            this.btnVnomP6.Location = new System.Drawing.Point(230, 36);
            this.btnVnomP6.Name = "btnVnomP6";
            this.btnVnomP6.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP6.Text = "Set";
            this.btnVnomP6.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP7
            // 
            this.btnVnomP7.Location = new System.Drawing.Point(276, 36);
            this.btnVnomP7.Name = "btnVnomP7";
            this.btnVnomP7.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP7.Text = "Set";
            this.btnVnomP7.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP8
            // 
            this.btnVnomP8.Location = new System.Drawing.Point(322, 36);
            this.btnVnomP8.Name = "btnVnomP8";
            this.btnVnomP8.Size = new System.Drawing.Size(44, 30);
            this.btnVnomP8.Text = "Set";
            this.btnVnomP8.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP1
            // 
            this.btnVminP1.Location = new System.Drawing.Point(0, 72);
            this.btnVminP1.Name = "btnVminP1";
            this.btnVminP1.Size = new System.Drawing.Size(44, 30);
            this.btnVminP1.Text = "Set";
            this.btnVminP1.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP2
            // 
            this.btnVminP2.Location = new System.Drawing.Point(46, 72);
            this.btnVminP2.Name = "btnVminP2";
            this.btnVminP2.Size = new System.Drawing.Size(44, 30);
            this.btnVminP2.Text = "Set";
            this.btnVminP2.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP3
            // 
            this.btnVminP3.Location = new System.Drawing.Point(92, 72);
            this.btnVminP3.Name = "btnVminP3";
            this.btnVminP3.Size = new System.Drawing.Size(44, 30);
            this.btnVminP3.Text = "Set";
            this.btnVminP3.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP4
            // 
            this.btnVminP4.Location = new System.Drawing.Point(138, 72);
            this.btnVminP4.Name = "btnVminP4";
            this.btnVminP4.Size = new System.Drawing.Size(44, 30);
            this.btnVminP4.Text = "Set";
            this.btnVminP4.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP5
            // 
            this.btnVminP5.Location = new System.Drawing.Point(184, 72);
            this.btnVminP5.Name = "btnVminP5";
            this.btnVminP5.Size = new System.Drawing.Size(44, 30);
            this.btnVminP5.Text = "Set";
            this.btnVminP5.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP6
            // 
            this.btnVminP6.Location = new System.Drawing.Point(230, 72);
            this.btnVminP6.Name = "btnVminP6";
            this.btnVminP6.Size = new System.Drawing.Size(44, 30);
            this.btnVminP6.Text = "Set";
            this.btnVminP6.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP7
            // 
            this.btnVminP7.Location = new System.Drawing.Point(276, 72);
            this.btnVminP7.Name = "btnVminP7";
            this.btnVminP7.Size = new System.Drawing.Size(44, 30);
            this.btnVminP7.Text = "Set";
            this.btnVminP7.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP8
            // 
            this.btnVminP8.Location = new System.Drawing.Point(322, 72);
            this.btnVminP8.Name = "btnVminP8";
            this.btnVminP8.Size = new System.Drawing.Size(44, 30);
            this.btnVminP8.Text = "Set";
            this.btnVminP8.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // pStaticPwr
            // 
            this.pStaticPwr.Controls.Add(this.sP1);
            this.pStaticPwr.Controls.Add(this.sP2);
            this.pStaticPwr.Controls.Add(this.sP3);
            this.pStaticPwr.Controls.Add(this.sP4);
            this.pStaticPwr.Controls.Add(this.sP5);
            this.pStaticPwr.Controls.Add(this.sP6);
            this.pStaticPwr.Controls.Add(this.sP7);
            this.pStaticPwr.Controls.Add(this.sP8);
            this.pStaticPwr.Location = new System.Drawing.Point(100, 50);
            this.pStaticPwr.Name = "pStaticPwr";
            this.pStaticPwr.Size = new System.Drawing.Size(368, 28);
            // 
            // pStaticVolt
            // 
            this.pStaticVolt.Controls.Add(this.lbVmaxName);
            this.pStaticVolt.Controls.Add(this.nudVmax);
            this.pStaticVolt.Controls.Add(this.lbVnomName);
            this.pStaticVolt.Controls.Add(this.nudVnom);
            this.pStaticVolt.Controls.Add(this.lbVminName);
            this.pStaticVolt.Controls.Add(this.nudVmin);
            this.pStaticVolt.Location = new System.Drawing.Point(6, 84);
            this.pStaticVolt.Name = "pStaticVolt";
            this.pStaticVolt.Size = new System.Drawing.Size(94, 104);
            // 
            // pStaticBtn
            // 
            this.pStaticBtn.Controls.Add(this.btnVmaxP1);
            this.pStaticBtn.Controls.Add(this.btnVmaxP2);
            this.pStaticBtn.Controls.Add(this.btnVmaxP3);
            this.pStaticBtn.Controls.Add(this.btnVmaxP4);
            this.pStaticBtn.Controls.Add(this.btnVmaxP5);
            this.pStaticBtn.Controls.Add(this.btnVmaxP6);
            this.pStaticBtn.Controls.Add(this.btnVmaxP7);
            this.pStaticBtn.Controls.Add(this.btnVmaxP8);
            this.pStaticBtn.Controls.Add(this.btnVnomP1);
            this.pStaticBtn.Controls.Add(this.btnVnomP2);
            this.pStaticBtn.Controls.Add(this.btnVnomP3);
            this.pStaticBtn.Controls.Add(this.btnVnomP4);
            this.pStaticBtn.Controls.Add(this.btnVnomP5);
            this.pStaticBtn.Controls.Add(this.btnVnomP6);
            this.pStaticBtn.Controls.Add(this.btnVnomP7);
            this.pStaticBtn.Controls.Add(this.btnVnomP8);
            this.pStaticBtn.Controls.Add(this.btnVminP1);
            this.pStaticBtn.Controls.Add(this.btnVminP2);
            this.pStaticBtn.Controls.Add(this.btnVminP3);
            this.pStaticBtn.Controls.Add(this.btnVminP4);
            this.pStaticBtn.Controls.Add(this.btnVminP5);
            this.pStaticBtn.Controls.Add(this.btnVminP6);
            this.pStaticBtn.Controls.Add(this.btnVminP7);
            this.pStaticBtn.Controls.Add(this.btnVminP8);
            this.pStaticBtn.Location = new System.Drawing.Point(100, 84);
            this.pStaticBtn.Name = "pStaticBtn";
            this.pStaticBtn.Size = new System.Drawing.Size(368, 104);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 14);
            this.label7.Name = "label7";
            this.label7.Text = "Vmp (V)";
            // 
            // nudDVmp
            // 
            this.nudDVmp.DecimalPlaces = 1;
            this.nudDVmp.Location = new System.Drawing.Point(96, 10);
            this.nudDVmp.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudDVmp.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDVmp.Name = "nudDVmp";
            this.nudDVmp.Size = new System.Drawing.Size(80, 23);
            this.nudDVmp.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudDVmp.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // rb1050_1
            // 
            this.rb1050_1.Location = new System.Drawing.Point(8, 8);
            this.rb1050_1.Name = "rb1050_1";
            this.rb1050_1.Size = new System.Drawing.Size(200, 24);
            this.rb1050_1.Text = "0.5 W/m²/s, 2 runs";
            this.rb1050_1.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_2
            // 
            this.rb1050_2.Location = new System.Drawing.Point(8, 40);
            this.rb1050_2.Name = "rb1050_2";
            this.rb1050_2.Size = new System.Drawing.Size(200, 24);
            this.rb1050_2.Text = "1 W/m²/s, 2 runs";
            this.rb1050_2.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_3
            // 
            this.rb1050_3.Location = new System.Drawing.Point(8, 72);
            this.rb1050_3.Name = "rb1050_3";
            this.rb1050_3.Size = new System.Drawing.Size(200, 24);
            this.rb1050_3.Text = "2 W/m²/s, 3 runs";
            this.rb1050_3.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_4
            // 
            this.rb1050_4.Location = new System.Drawing.Point(8, 104);
            this.rb1050_4.Name = "rb1050_4";
            this.rb1050_4.Size = new System.Drawing.Size(200, 24);
            this.rb1050_4.Text = "3 W/m²/s, 4 runs";
            this.rb1050_4.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_5
            // 
            this.rb1050_5.Location = new System.Drawing.Point(8, 136);
            this.rb1050_5.Name = "rb1050_5";
            this.rb1050_5.Size = new System.Drawing.Size(200, 24);
            this.rb1050_5.Text = "5 W/m²/s, 6 runs";
            this.rb1050_5.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_6
            // 
            this.rb1050_6.Location = new System.Drawing.Point(8, 168);
            this.rb1050_6.Name = "rb1050_6";
            this.rb1050_6.Size = new System.Drawing.Size(200, 24);
            this.rb1050_6.Text = "7 W/m²/s, 8 runs";
            this.rb1050_6.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_7
            // 
            this.rb1050_7.Location = new System.Drawing.Point(224, 8);
            this.rb1050_7.Name = "rb1050_7";
            this.rb1050_7.Size = new System.Drawing.Size(200, 24);
            this.rb1050_7.Text = "10 W/m²/s, 10 runs";
            this.rb1050_7.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_8
            // 
            this.rb1050_8.Location = new System.Drawing.Point(224, 40);
            this.rb1050_8.Name = "rb1050_8";
            this.rb1050_8.Size = new System.Drawing.Size(200, 24);
            this.rb1050_8.Text = "14 W/m²/s, 10 runs";
            this.rb1050_8.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_9
            // 
            this.rb1050_9.Location = new System.Drawing.Point(224, 72);
            this.rb1050_9.Name = "rb1050_9";
            this.rb1050_9.Size = new System.Drawing.Size(200, 24);
            this.rb1050_9.Text = "20 W/m²/s, 10 runs";
            this.rb1050_9.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_10
            // 
            this.rb1050_10.Location = new System.Drawing.Point(224, 104);
            this.rb1050_10.Name = "rb1050_10";
            this.rb1050_10.Size = new System.Drawing.Size(200, 24);
            this.rb1050_10.Text = "30 W/m²/s, 10 runs";
            this.rb1050_10.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb1050_11
            // 
            this.rb1050_11.Location = new System.Drawing.Point(224, 136);
            this.rb1050_11.Name = "rb1050_11";
            this.rb1050_11.Size = new System.Drawing.Size(200, 24);
            this.rb1050_11.Text = "50 W/m²/s, 10 runs";
            this.rb1050_11.Click += new System.EventHandler(this.rb1050_Click);
            // 
            // rb30100_1
            // 
            this.rb30100_1.Location = new System.Drawing.Point(8, 8);
            this.rb30100_1.Name = "rb30100_1";
            this.rb30100_1.Size = new System.Drawing.Size(200, 24);
            this.rb30100_1.Text = "10 W/m²/s, 10 runs";
            this.rb30100_1.Click += new System.EventHandler(this.rb30100_Click);
            // 
            // rb30100_2
            // 
            this.rb30100_2.Location = new System.Drawing.Point(8, 40);
            this.rb30100_2.Name = "rb30100_2";
            this.rb30100_2.Size = new System.Drawing.Size(200, 24);
            this.rb30100_2.Text = "14 W/m²/s, 10 runs";
            this.rb30100_2.Click += new System.EventHandler(this.rb30100_Click);
            // 
            // rb30100_3
            // 
            this.rb30100_3.Location = new System.Drawing.Point(8, 72);
            this.rb30100_3.Name = "rb30100_3";
            this.rb30100_3.Size = new System.Drawing.Size(200, 24);
            this.rb30100_3.Text = "20 W/m²/s, 10 runs";
            this.rb30100_3.Click += new System.EventHandler(this.rb30100_Click);
            // 
            // rb30100_4
            // 
            this.rb30100_4.Location = new System.Drawing.Point(8, 104);
            this.rb30100_4.Name = "rb30100_4";
            this.rb30100_4.Size = new System.Drawing.Size(200, 24);
            this.rb30100_4.Text = "30 W/m²/s, 10 runs";
            this.rb30100_4.Click += new System.EventHandler(this.rb30100_Click);
            // 
            // rb30100_5
            // 
            this.rb30100_5.Location = new System.Drawing.Point(8, 136);
            this.rb30100_5.Name = "rb30100_5";
            this.rb30100_5.Size = new System.Drawing.Size(200, 24);
            this.rb30100_5.Text = "50 W/m²/s, 10 runs";
            this.rb30100_5.Click += new System.EventHandler(this.rb30100_Click);
            // 
            // rb30100_6
            // 
            this.rb30100_6.Location = new System.Drawing.Point(8, 168);
            this.rb30100_6.Name = "rb30100_6";
            this.rb30100_6.Size = new System.Drawing.Size(200, 24);
            this.rb30100_6.Text = "100 W/m²/s, 10 runs";
            this.rb30100_6.Click += new System.EventHandler(this.rb30100_Click);
            // 
            // cbxSS
            // 
            this.cbxSS.Location = new System.Drawing.Point(8, 8);
            this.cbxSS.Name = "cbxSS";
            this.cbxSS.Size = new System.Drawing.Size(400, 24);
            this.cbxSS.Text = "Start-up && Shut-down (10 - 100 W/m²)";
            this.cbxSS.Click += new System.EventHandler(this.cbxSS_Click);
            // 
            // tab1050
            // 
            this.tab1050.Controls.Add(this.rb1050_1);
            this.tab1050.Controls.Add(this.rb1050_2);
            this.tab1050.Controls.Add(this.rb1050_3);
            this.tab1050.Controls.Add(this.rb1050_4);
            this.tab1050.Controls.Add(this.rb1050_5);
            this.tab1050.Controls.Add(this.rb1050_6);
            this.tab1050.Controls.Add(this.rb1050_7);
            this.tab1050.Controls.Add(this.rb1050_8);
            this.tab1050.Controls.Add(this.rb1050_9);
            this.tab1050.Controls.Add(this.rb1050_10);
            this.tab1050.Controls.Add(this.rb1050_11);
            this.tab1050.Location = new System.Drawing.Point(4, 25);
            this.tab1050.Size = new System.Drawing.Size(448, 307);
            this.tab1050.Name = "tab1050";
            this.tab1050.Text = "10% - 50%";
            this.tab1050.UseVisualStyleBackColor = true;
            // 
            // tab30100
            // 
            this.tab30100.Controls.Add(this.rb30100_1);
            this.tab30100.Controls.Add(this.rb30100_2);
            this.tab30100.Controls.Add(this.rb30100_3);
            this.tab30100.Controls.Add(this.rb30100_4);
            this.tab30100.Controls.Add(this.rb30100_5);
            this.tab30100.Controls.Add(this.rb30100_6);
            this.tab30100.Location = new System.Drawing.Point(4, 25);
            this.tab30100.Size = new System.Drawing.Size(448, 307);
            this.tab30100.Name = "tab30100";
            this.tab30100.Text = "30% - 100%";
            this.tab30100.UseVisualStyleBackColor = true;
            // 
            // tabSS
            // 
            this.tabSS.Controls.Add(this.cbxSS);
            this.tabSS.Location = new System.Drawing.Point(4, 25);
            this.tabSS.Size = new System.Drawing.Size(448, 307);
            this.tabSS.Name = "tabSS";
            this.tabSS.Text = "Start-up && Shut-down";
            this.tabSS.UseVisualStyleBackColor = true;
            // 
            // tab2
            // 
            this.tab2.Controls.Add(this.tab1050);
            this.tab2.Controls.Add(this.tab30100);
            this.tab2.Controls.Add(this.tabSS);
            this.tab2.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tab_Selecting);
            this.tab2.Location = new System.Drawing.Point(8, 44);
            this.tab2.Name = "tab2";
            this.tab2.Size = new System.Drawing.Size(456, 336);
            // 
            // ckbSi1
            // 
            this.ckbSi1.Location = new System.Drawing.Point(12, 22);
            this.ckbSi1.Name = "ckbSi1";
            this.ckbSi1.Size = new System.Drawing.Size(400, 24);
            this.ckbSi1.Text = "cSi Static MPPT";
            // 
            // ckbSi2
            // 
            this.ckbSi2.Location = new System.Drawing.Point(12, 50);
            this.ckbSi2.Name = "ckbSi2";
            this.ckbSi2.Size = new System.Drawing.Size(400, 24);
            this.ckbSi2.Text = "cSi Dynamic MPPT 10% - 50%";
            // 
            // ckbSi3
            // 
            this.ckbSi3.Location = new System.Drawing.Point(12, 78);
            this.ckbSi3.Name = "ckbSi3";
            this.ckbSi3.Size = new System.Drawing.Size(400, 24);
            this.ckbSi3.Text = "cSi Dynamic MPPT 30% - 100%";
            // 
            // ckbSi4
            // 
            this.ckbSi4.Location = new System.Drawing.Point(12, 106);
            this.ckbSi4.Name = "ckbSi4";
            this.ckbSi4.Size = new System.Drawing.Size(400, 24);
            this.ckbSi4.Text = "cSi Start-up && Shut-down MPPT";
            // 
            // ckbTF1
            // 
            this.ckbTF1.Location = new System.Drawing.Point(12, 22);
            this.ckbTF1.Name = "ckbTF1";
            this.ckbTF1.Size = new System.Drawing.Size(400, 24);
            this.ckbTF1.Text = "TF Static MPPT";
            // 
            // ckbTF2
            // 
            this.ckbTF2.Location = new System.Drawing.Point(12, 50);
            this.ckbTF2.Name = "ckbTF2";
            this.ckbTF2.Size = new System.Drawing.Size(400, 24);
            this.ckbTF2.Text = "TF Dynamic MPPT 10% - 50%";
            // 
            // ckbTF3
            // 
            this.ckbTF3.Location = new System.Drawing.Point(12, 78);
            this.ckbTF3.Name = "ckbTF3";
            this.ckbTF3.Size = new System.Drawing.Size(400, 24);
            this.ckbTF3.Text = "TF Dynamic MPPT 30% - 100%";
            // 
            // ckbTF4
            // 
            this.ckbTF4.Location = new System.Drawing.Point(12, 106);
            this.ckbTF4.Name = "ckbTF4";
            this.ckbTF4.Size = new System.Drawing.Size(400, 24);
            this.ckbTF4.Text = "TF Start-up && Shut-down MPPT";
            // 
            // gbxSi
            // 
            this.gbxSi.Controls.Add(this.ckbSi1);
            this.gbxSi.Controls.Add(this.ckbSi2);
            this.gbxSi.Controls.Add(this.ckbSi3);
            this.gbxSi.Controls.Add(this.ckbSi4);
            this.gbxSi.Location = new System.Drawing.Point(8, 8);
            this.gbxSi.Name = "gbxSi";
            this.gbxSi.Size = new System.Drawing.Size(456, 140);
            this.gbxSi.Text = "c-Si";
            // 
            // gbxTF
            // 
            this.gbxTF.Controls.Add(this.ckbTF1);
            this.gbxTF.Controls.Add(this.ckbTF2);
            this.gbxTF.Controls.Add(this.ckbTF3);
            this.gbxTF.Controls.Add(this.ckbTF4);
            this.gbxTF.Location = new System.Drawing.Point(8, 156);
            this.gbxTF.Name = "gbxTF";
            this.gbxTF.Size = new System.Drawing.Size(456, 140);
            this.gbxTF.Text = "TF";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 310);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(120, 34);
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(136, 310);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(120, 34);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // tabStatic
            // 
            this.tabStatic.Controls.Add(this.label1);
            this.tabStatic.Controls.Add(this.nudSHour);
            this.tabStatic.Controls.Add(this.label2);
            this.tabStatic.Controls.Add(this.nudSMin);
            this.tabStatic.Controls.Add(this.label3);
            this.tabStatic.Controls.Add(this.nudSSec);
            this.tabStatic.Controls.Add(this.label4);
            this.tabStatic.Controls.Add(this.btnStaticIrrCurve);
            this.tabStatic.Controls.Add(this.label5);
            this.tabStatic.Controls.Add(this.pStaticPwr);
            this.tabStatic.Controls.Add(this.pStaticVolt);
            this.tabStatic.Controls.Add(this.pStaticBtn);
            this.tabStatic.Location = new System.Drawing.Point(4, 25);
            this.tabStatic.Size = new System.Drawing.Size(472, 391);
            this.tabStatic.Name = "tabStatic";
            this.tabStatic.Text = "Static";
            this.tabStatic.UseVisualStyleBackColor = true;
            // 
            // tabDynamic
            // 
            this.tabDynamic.Controls.Add(this.label7);
            this.tabDynamic.Controls.Add(this.nudDVmp);
            this.tabDynamic.Controls.Add(this.tab2);
            this.tabDynamic.Location = new System.Drawing.Point(4, 25);
            this.tabDynamic.Size = new System.Drawing.Size(472, 391);
            this.tabDynamic.Name = "tabDynamic";
            this.tabDynamic.Text = "Dynamic";
            this.tabDynamic.UseVisualStyleBackColor = true;
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.gbxSi);
            this.tabReport.Controls.Add(this.gbxTF);
            this.tabReport.Controls.Add(this.btnGenerate);
            this.tabReport.Controls.Add(this.btnStop);
            this.tabReport.Location = new System.Drawing.Point(4, 25);
            this.tabReport.Size = new System.Drawing.Size(472, 391);
            this.tabReport.Name = "tabReport";
            this.tabReport.Text = "Report";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.tabStatic);
            this.tab1.Controls.Add(this.tabDynamic);
            this.tab1.Controls.Add(this.tabReport);
            this.tab1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tab_Selecting);
            this.tab1.Location = new System.Drawing.Point(8, 76);
            this.tab1.Name = "tab1";
            this.tab1.Size = new System.Drawing.Size(480, 420);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 14);
            this.label8.Name = "label8";
            this.label8.Text = "Pmax (W)";
            // 
            // nudPmax
            // 
            this.nudPmax.Location = new System.Drawing.Point(108, 10);
            this.nudPmax.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudPmax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPmax.Name = "nudPmax";
            this.nudPmax.Size = new System.Drawing.Size(100, 23);
            this.nudPmax.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            this.nudPmax.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(228, 14);
            this.label9.Name = "label9";
            this.label9.Text = "Waiting Time (s)";
            // 
            // nudWaitingTime
            // 
            this.nudWaitingTime.Location = new System.Drawing.Point(360, 10);
            this.nudWaitingTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nudWaitingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWaitingTime.Name = "nudWaitingTime";
            this.nudWaitingTime.Size = new System.Drawing.Size(80, 23);
            this.nudWaitingTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudWaitingTime.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 46);
            this.label10.Name = "label10";
            this.label10.Text = "Material";
            // 
            // cbxMaterial
            // 
            this.cbxMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMaterial.FormattingEnabled = true;
            this.cbxMaterial.Location = new System.Drawing.Point(108, 42);
            this.cbxMaterial.Name = "cbxMaterial";
            this.cbxMaterial.Size = new System.Drawing.Size(100, 24);
            this.cbxMaterial.SelectedIndexChanged += new System.EventHandler(this.cbxMaterial_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(228, 46);
            this.label11.Name = "label11";
            this.label11.Text = "Output";
            // 
            // lbOutput
            // 
            this.lbOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOutput.Location = new System.Drawing.Point(360, 42);
            this.lbOutput.Name = "lbOutput";
            this.lbOutput.Size = new System.Drawing.Size(80, 24);
            this.lbOutput.Text = "OFF";
            this.lbOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 27);
            this.label12.Name = "label12";
            this.label12.Text = "Voltage (V)";
            // 
            // lbVolt
            // 
            this.lbVolt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbVolt.Location = new System.Drawing.Point(120, 24);
            this.lbVolt.Name = "lbVolt";
            this.lbVolt.Size = new System.Drawing.Size(90, 22);
            this.lbVolt.Text = "0.0";
            this.lbVolt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(244, 27);
            this.label13.Name = "label13";
            this.label13.Text = "Vmp (V)";
            // 
            // lbVmp
            // 
            this.lbVmp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbVmp.Location = new System.Drawing.Point(364, 24);
            this.lbVmp.Name = "lbVmp";
            this.lbVmp.Size = new System.Drawing.Size(90, 22);
            this.lbVmp.Text = "0.0";
            this.lbVmp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 57);
            this.label14.Name = "label14";
            this.label14.Text = "Current (A)";
            // 
            // lbCurr
            // 
            this.lbCurr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbCurr.Location = new System.Drawing.Point(120, 54);
            this.lbCurr.Name = "lbCurr";
            this.lbCurr.Size = new System.Drawing.Size(90, 22);
            this.lbCurr.Text = "0.0000";
            this.lbCurr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(244, 57);
            this.label15.Name = "label15";
            this.label15.Text = "Imp (A)";
            // 
            // lbImp
            // 
            this.lbImp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbImp.Location = new System.Drawing.Point(364, 54);
            this.lbImp.Name = "lbImp";
            this.lbImp.Size = new System.Drawing.Size(90, 22);
            this.lbImp.Text = "0.0000";
            this.lbImp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 87);
            this.label16.Name = "label16";
            this.label16.Text = "Power (W)";
            // 
            // lbPower
            // 
            this.lbPower.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPower.Location = new System.Drawing.Point(120, 84);
            this.lbPower.Name = "lbPower";
            this.lbPower.Size = new System.Drawing.Size(90, 22);
            this.lbPower.Text = "0.00";
            this.lbPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(244, 87);
            this.label17.Name = "label17";
            this.label17.Text = "Pmax (W)";
            // 
            // lbMW
            // 
            this.lbMW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMW.Location = new System.Drawing.Point(364, 84);
            this.lbMW.Name = "lbMW";
            this.lbMW.Size = new System.Drawing.Size(90, 22);
            this.lbMW.Text = "0.00";
            this.lbMW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 117);
            this.label18.Name = "label18";
            this.label18.Text = "MPPT (%)";
            // 
            // lbMP
            // 
            this.lbMP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMP.Location = new System.Drawing.Point(120, 114);
            this.lbMP.Name = "lbMP";
            this.lbMP.Size = new System.Drawing.Size(90, 22);
            this.lbMP.Text = "0.0";
            this.lbMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(244, 117);
            this.label19.Name = "label19";
            this.label19.Text = "Avg. MPPT (%)";
            // 
            // lbAMP
            // 
            this.lbAMP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbAMP.Location = new System.Drawing.Point(364, 114);
            this.lbAMP.Name = "lbAMP";
            this.lbAMP.Size = new System.Drawing.Size(90, 22);
            this.lbAMP.Text = "0.0";
            this.lbAMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 147);
            this.label20.Name = "label20";
            this.label20.Text = "Test Type";
            // 
            // lbTestType
            // 
            this.lbTestType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTestType.Location = new System.Drawing.Point(120, 144);
            this.lbTestType.Name = "lbTestType";
            this.lbTestType.Size = new System.Drawing.Size(90, 22);
            this.lbTestType.Text = "None";
            this.lbTestType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(244, 147);
            this.label21.Name = "label21";
            this.label21.Text = "Execute Time";
            // 
            // lbExecuteTime
            // 
            this.lbExecuteTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbExecuteTime.Location = new System.Drawing.Point(364, 144);
            this.lbExecuteTime.Name = "lbExecuteTime";
            this.lbExecuteTime.Size = new System.Drawing.Size(90, 22);
            this.lbExecuteTime.Text = "00:00:00";
            this.lbExecuteTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbxMeasure
            // 
            this.gbxMeasure.Controls.Add(this.label12);
            this.gbxMeasure.Controls.Add(this.lbVolt);
            this.gbxMeasure.Controls.Add(this.label13);
            this.gbxMeasure.Controls.Add(this.lbVmp);
            this.gbxMeasure.Controls.Add(this.label14);
            this.gbxMeasure.Controls.Add(this.lbCurr);
            this.gbxMeasure.Controls.Add(this.label15);
            this.gbxMeasure.Controls.Add(this.lbImp);
            this.gbxMeasure.Controls.Add(this.label16);
            this.gbxMeasure.Controls.Add(this.lbPower);
            this.gbxMeasure.Controls.Add(this.label17);
            this.gbxMeasure.Controls.Add(this.lbMW);
            this.gbxMeasure.Controls.Add(this.label18);
            this.gbxMeasure.Controls.Add(this.lbMP);
            this.gbxMeasure.Controls.Add(this.label19);
            this.gbxMeasure.Controls.Add(this.lbAMP);
            this.gbxMeasure.Controls.Add(this.label20);
            this.gbxMeasure.Controls.Add(this.lbTestType);
            this.gbxMeasure.Controls.Add(this.label21);
            this.gbxMeasure.Controls.Add(this.lbExecuteTime);
            this.gbxMeasure.Location = new System.Drawing.Point(8, 500);
            this.gbxMeasure.Name = "gbxMeasure";
            this.gbxMeasure.Size = new System.Drawing.Size(480, 182);
            this.gbxMeasure.Text = "Measurement";
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(8, 694);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(110, 40);
            this.btnExecute.Text = "Execute";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(126, 694);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 40);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(224, 694);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(90, 40);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // ckbGenReport
            // 
            this.ckbGenReport.Location = new System.Drawing.Point(330, 702);
            this.ckbGenReport.Name = "ckbGenReport";
            this.ckbGenReport.Size = new System.Drawing.Size(120, 24);
            this.ckbGenReport.Text = "Report Log";
            this.ckbGenReport.CheckedChanged += new System.EventHandler(this.ckbGenReport_CheckedChanged);
            // 
            // chart1
            // 
            chartArea1.AxisX.Title = "Voltage (V)";
            chartArea1.AxisY.Title = "Current (A)";
            chartArea1.AxisY2.Title = "Power (W)";
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.cmsChart;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(496, 8);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.BorderWidth = 2;
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Blue;
            series1.Legend = "Legend1";
            series1.Name = "Current";
            this.chart1.Series.Add(series1);
            series2.ChartArea = "ChartArea1";
            series2.BorderWidth = 2;
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.DarkOrange;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.Legend = "Legend1";
            series2.Name = "Power";
            this.chart1.Series.Add(series2);
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series3.Color = System.Drawing.Color.Red;
            series3.IsVisibleInLegend = false;
            series3.MarkerSize = 10;
            series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series3.Legend = "Legend1";
            series3.Name = "MPPT Current";
            this.chart1.Series.Add(series3);
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.Color = System.Drawing.Color.Green;
            series4.IsVisibleInLegend = false;
            series4.MarkerSize = 10;
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series4.Legend = "Legend1";
            series4.Name = "MPPT Power";
            this.chart1.Series.Add(series4);
            this.chart1.Size = new System.Drawing.Size(776, 300);
            title1.Name = "Title1";
            title1.Text = "Photovoltaic";
            this.chart1.Titles.Add(title1);
            this.chart1.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_SelectionRangeChanged);
            // 
            // chart2
            // 
            chartArea2.AxisX.Title = "Time (s)";
            chartArea2.AxisY.Title = "Irradiance (W/m²)";
            chartArea2.AxisY2.Title = "Temperature (°C)";
            chartArea2.CursorX.LineColor = System.Drawing.Color.Red;
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.ContextMenuStrip = this.cmsChart;
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend2.Name = "Legend1";
            this.chart2.Legends.Add(legend2);
            this.chart2.Location = new System.Drawing.Point(496, 312);
            this.chart2.Name = "chart2";
            series5.ChartArea = "ChartArea1";
            series5.BorderWidth = 2;
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.DarkOrange;
            series5.Legend = "Legend1";
            series5.Name = "Irradiance";
            this.chart2.Series.Add(series5);
            series6.ChartArea = "ChartArea1";
            series6.BorderWidth = 2;
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.Blue;
            series6.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series6.Legend = "Legend1";
            series6.Name = "Temperature";
            this.chart2.Series.Add(series6);
            this.chart2.Size = new System.Drawing.Size(776, 210);
            title2.Name = "Title1";
            title2.Text = "Irradiance";
            this.chart2.Titles.Add(title2);
            // 
            // chart3
            // 
            chartArea3.BackColor = System.Drawing.Color.Black;
            chartArea3.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea3);
            this.chart3.ContextMenuStrip = this.cmsChart;
            this.chart3.Location = new System.Drawing.Point(496, 526);
            this.chart3.Name = "chart3";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Name = "Power";
            this.chart3.Series.Add(series7);
            this.chart3.Size = new System.Drawing.Size(256, 208);
            title3.Name = "Title1";
            title3.Text = "Power (W)";
            this.chart3.Titles.Add(title3);
            // 
            // chart4
            // 
            chartArea4.BackColor = System.Drawing.Color.Black;
            chartArea4.Name = "ChartArea1";
            this.chart4.ChartAreas.Add(chartArea4);
            this.chart4.ContextMenuStrip = this.cmsChart;
            this.chart4.Location = new System.Drawing.Point(756, 526);
            this.chart4.Name = "chart4";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Name = "Voltage";
            this.chart4.Series.Add(series8);
            this.chart4.Size = new System.Drawing.Size(256, 208);
            title4.Name = "Title1";
            title4.Text = "Voltage (V)";
            this.chart4.Titles.Add(title4);
            // 
            // chart5
            // 
            chartArea5.BackColor = System.Drawing.Color.Black;
            chartArea5.Name = "ChartArea1";
            this.chart5.ChartAreas.Add(chartArea5);
            this.chart5.ContextMenuStrip = this.cmsChart;
            this.chart5.Location = new System.Drawing.Point(1016, 526);
            this.chart5.Name = "chart5";
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series9.Name = "Current";
            this.chart5.Series.Add(series9);
            this.chart5.Size = new System.Drawing.Size(256, 208);
            title5.Name = "Title1";
            title5.Text = "Current (A)";
            this.chart5.Titles.Add(title5);
            // 
            // cmsChart
            // 
            this.cmsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.saveImageAsToolStripMenuItem,
            this.undoAllZoomToolStripMenuItem});
            this.cmsChart.Name = "cmsChart";
            this.cmsChart.Size = new System.Drawing.Size(170, 70);
            this.cmsChart.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsChart_ItemClicked);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // saveImageAsToolStripMenuItem
            // 
            this.saveImageAsToolStripMenuItem.Name = "saveImageAsToolStripMenuItem";
            this.saveImageAsToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.saveImageAsToolStripMenuItem.Text = "Save Image As...";
            // 
            // undoAllZoomToolStripMenuItem
            // 
            this.undoAllZoomToolStripMenuItem.Name = "undoAllZoomToolStripMenuItem";
            this.undoAllZoomToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.undoAllZoomToolStripMenuItem.Text = "Undo All Zoom";
            // 
            // pollingTimer
            // 
            this.pollingTimer.Interval = 1000;
            this.pollingTimer.Tick += new System.EventHandler(this.pollingTimer_Tick);
            // 
            // unitTestTimer
            // 
            this.unitTestTimer.Interval = 1000;
            this.unitTestTimer.Tick += new System.EventHandler(this.unitTestTimer_Tick);
            // 
            // genReportTimer
            // 
            this.genReportTimer.Interval = 1000;
            this.genReportTimer.Tick += new System.EventHandler(this.genReportTimer_Tick);
            // 
            // EN50530
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1280, 742);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nudPmax);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nudWaitingTime);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbxMaterial);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbOutput);
            this.Controls.Add(this.tab1);
            this.Controls.Add(this.gbxMeasure);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.ckbGenReport);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.chart3);
            this.Controls.Add(this.chart4);
            this.Controls.Add(this.chart5);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "EN50530";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EN50530";
            this.SizeChanged += new System.EventHandler(this.Main_SizeChanged);
            this.cmsChart.ResumeLayout(false);
            this.pStaticPwr.ResumeLayout(false);
            this.pStaticPwr.PerformLayout();
            this.pStaticVolt.ResumeLayout(false);
            this.pStaticVolt.PerformLayout();
            this.pStaticBtn.ResumeLayout(false);
            this.pStaticBtn.PerformLayout();
            this.tab1050.ResumeLayout(false);
            this.tab1050.PerformLayout();
            this.tab30100.ResumeLayout(false);
            this.tab30100.PerformLayout();
            this.tabSS.ResumeLayout(false);
            this.tabSS.PerformLayout();
            this.tab2.ResumeLayout(false);
            this.tab2.PerformLayout();
            this.gbxSi.ResumeLayout(false);
            this.gbxSi.PerformLayout();
            this.gbxTF.ResumeLayout(false);
            this.gbxTF.PerformLayout();
            this.tabStatic.ResumeLayout(false);
            this.tabStatic.PerformLayout();
            this.tabDynamic.ResumeLayout(false);
            this.tabDynamic.PerformLayout();
            this.tabReport.ResumeLayout(false);
            this.tabReport.PerformLayout();
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.gbxMeasure.ResumeLayout(false);
            this.gbxMeasure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sP8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVnom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDVmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudSHour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudSMin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudSSec;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnStaticIrrCurve;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown sP1;
        private System.Windows.Forms.NumericUpDown sP2;
        private System.Windows.Forms.NumericUpDown sP3;
        private System.Windows.Forms.NumericUpDown sP4;
        private System.Windows.Forms.NumericUpDown sP5;
        private System.Windows.Forms.NumericUpDown sP6;
        private System.Windows.Forms.NumericUpDown sP7;
        private System.Windows.Forms.NumericUpDown sP8;
        private System.Windows.Forms.Label lbVmaxName;
        private System.Windows.Forms.NumericUpDown nudVmax;
        private System.Windows.Forms.Label lbVnomName;
        private System.Windows.Forms.NumericUpDown nudVnom;
        private System.Windows.Forms.Label lbVminName;
        private System.Windows.Forms.NumericUpDown nudVmin;
        private System.Windows.Forms.Button btnVmaxP1;
        private System.Windows.Forms.Button btnVmaxP2;
        private System.Windows.Forms.Button btnVmaxP3;
        private System.Windows.Forms.Button btnVmaxP4;
        private System.Windows.Forms.Button btnVmaxP5;
        private System.Windows.Forms.Button btnVmaxP6;
        private System.Windows.Forms.Button btnVmaxP7;
        private System.Windows.Forms.Button btnVmaxP8;
        private System.Windows.Forms.Button btnVnomP1;
        private System.Windows.Forms.Button btnVnomP2;
        private System.Windows.Forms.Button btnVnomP3;
        private System.Windows.Forms.Button btnVnomP4;
        private System.Windows.Forms.Button btnVnomP5;
        private System.Windows.Forms.Button btnVnomP6;
        private System.Windows.Forms.Button btnVnomP7;
        private System.Windows.Forms.Button btnVnomP8;
        private System.Windows.Forms.Button btnVminP1;
        private System.Windows.Forms.Button btnVminP2;
        private System.Windows.Forms.Button btnVminP3;
        private System.Windows.Forms.Button btnVminP4;
        private System.Windows.Forms.Button btnVminP5;
        private System.Windows.Forms.Button btnVminP6;
        private System.Windows.Forms.Button btnVminP7;
        private System.Windows.Forms.Button btnVminP8;
        private System.Windows.Forms.Panel pStaticPwr;
        private System.Windows.Forms.Panel pStaticVolt;
        private System.Windows.Forms.Panel pStaticBtn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudDVmp;
        private System.Windows.Forms.RadioButton rb1050_1;
        private System.Windows.Forms.RadioButton rb1050_2;
        private System.Windows.Forms.RadioButton rb1050_3;
        private System.Windows.Forms.RadioButton rb1050_4;
        private System.Windows.Forms.RadioButton rb1050_5;
        private System.Windows.Forms.RadioButton rb1050_6;
        private System.Windows.Forms.RadioButton rb1050_7;
        private System.Windows.Forms.RadioButton rb1050_8;
        private System.Windows.Forms.RadioButton rb1050_9;
        private System.Windows.Forms.RadioButton rb1050_10;
        private System.Windows.Forms.RadioButton rb1050_11;
        private System.Windows.Forms.RadioButton rb30100_1;
        private System.Windows.Forms.RadioButton rb30100_2;
        private System.Windows.Forms.RadioButton rb30100_3;
        private System.Windows.Forms.RadioButton rb30100_4;
        private System.Windows.Forms.RadioButton rb30100_5;
        private System.Windows.Forms.RadioButton rb30100_6;
        private System.Windows.Forms.CheckBox cbxSS;
        private System.Windows.Forms.TabPage tab1050;
        private System.Windows.Forms.TabPage tab30100;
        private System.Windows.Forms.TabPage tabSS;
        private System.Windows.Forms.TabControl tab2;
        private System.Windows.Forms.CheckBox ckbSi1;
        private System.Windows.Forms.CheckBox ckbSi2;
        private System.Windows.Forms.CheckBox ckbSi3;
        private System.Windows.Forms.CheckBox ckbSi4;
        private System.Windows.Forms.CheckBox ckbTF1;
        private System.Windows.Forms.CheckBox ckbTF2;
        private System.Windows.Forms.CheckBox ckbTF3;
        private System.Windows.Forms.CheckBox ckbTF4;
        private System.Windows.Forms.GroupBox gbxSi;
        private System.Windows.Forms.GroupBox gbxTF;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.TabPage tabStatic;
        private System.Windows.Forms.TabPage tabDynamic;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.TabControl tab1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudPmax;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudWaitingTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxMaterial;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbOutput;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbVolt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbVmp;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbCurr;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbImp;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbPower;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbMW;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbMP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbAMP;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lbTestType;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbExecuteTime;
        private System.Windows.Forms.GroupBox gbxMeasure;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.CheckBox ckbGenReport;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart4;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart5;
        private System.Windows.Forms.ContextMenuStrip cmsChart;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoAllZoomToolStripMenuItem;
        private System.Windows.Forms.Timer pollingTimer;
        private System.Windows.Forms.Timer unitTestTimer;
        private System.Windows.Forms.Timer genReportTimer;
    }
}
