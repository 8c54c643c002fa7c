namespace MPPT
{
    partial class SANDIA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SANDIA));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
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
            this.cmsText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoAllZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pollingTimer = new System.Windows.Forms.Timer(this.components);
            this.unitTestTimer = new System.Windows.Forms.Timer(this.components);
            this.genReportTimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbxMaterial = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudPmax = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudWaitingTime = new System.Windows.Forms.NumericUpDown();
            this.ckbGenReport = new System.Windows.Forms.CheckBox();
            this.gbxSetting = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbVolt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbCurr = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbPower = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbVmp = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbImp = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbMW = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbMP = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbAMP = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbOutput = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbTestType = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbExecuteTime = new System.Windows.Forms.Label();
            this.gbxMeasure = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.nudSHour = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.nudSMin = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.nudSSec = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.btnStaticIrrCurve = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.sP1 = new System.Windows.Forms.NumericUpDown();
            this.sP2 = new System.Windows.Forms.NumericUpDown();
            this.sP3 = new System.Windows.Forms.NumericUpDown();
            this.sP4 = new System.Windows.Forms.NumericUpDown();
            this.sP5 = new System.Windows.Forms.NumericUpDown();
            this.sP6 = new System.Windows.Forms.NumericUpDown();
            this.sP7 = new System.Windows.Forms.NumericUpDown();
            this.sP8 = new System.Windows.Forms.NumericUpDown();
            this.pStaticPwr = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.nudVmax = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.nudVnom = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.nudVmin = new System.Windows.Forms.NumericUpDown();
            this.pStaticVolt = new System.Windows.Forms.Panel();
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
            this.pStaticBtn = new System.Windows.Forms.Panel();
            this.tabStatic = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.nudDVmp = new System.Windows.Forms.NumericUpDown();
            this.cbxSR = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSR = new System.Windows.Forms.TextBox();
            this.tabSlowRamp = new System.Windows.Forms.TabPage();
            this.cbxFR = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtFR = new System.Windows.Forms.TextBox();
            this.tabFastRamp = new System.Windows.Forms.TabPage();
            this.cbxTR = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtTR = new System.Windows.Forms.TextBox();
            this.tabTriangleRamp = new System.Windows.Forms.TabPage();
            this.tab2 = new System.Windows.Forms.TabControl();
            this.tabDynamic = new System.Windows.Forms.TabPage();
            this.cbxTFStatic = new System.Windows.Forms.CheckBox();
            this.cbxTFSR = new System.Windows.Forms.CheckBox();
            this.cbxTFFR = new System.Windows.Forms.CheckBox();
            this.cbxTFTR = new System.Windows.Forms.CheckBox();
            this.gbxTF = new System.Windows.Forms.GroupBox();
            this.cbxSCMCStatic = new System.Windows.Forms.CheckBox();
            this.cbxSCMCSR = new System.Windows.Forms.CheckBox();
            this.cbxSCMCFR = new System.Windows.Forms.CheckBox();
            this.cbxSCMCTR = new System.Windows.Forms.CheckBox();
            this.gbxSCMC = new System.Windows.Forms.GroupBox();
            this.cbxHECStatic = new System.Windows.Forms.CheckBox();
            this.cbxHECSR = new System.Windows.Forms.CheckBox();
            this.cbxHECFR = new System.Windows.Forms.CheckBox();
            this.cbxHECTR = new System.Windows.Forms.CheckBox();
            this.gbxHEC = new System.Windows.Forms.GroupBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.tab1 = new System.Windows.Forms.TabControl();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart5 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.cmsChart.SuspendLayout();
            this.cmsText.SuspendLayout();
            this.gbxSetting.SuspendLayout();
            this.gbxMeasure.SuspendLayout();
            this.pStaticPwr.SuspendLayout();
            this.pStaticVolt.SuspendLayout();
            this.pStaticBtn.SuspendLayout();
            this.tabStatic.SuspendLayout();
            this.tabSlowRamp.SuspendLayout();
            this.tabFastRamp.SuspendLayout();
            this.tabTriangleRamp.SuspendLayout();
            this.tab2.SuspendLayout();
            this.tabDynamic.SuspendLayout();
            this.gbxTF.SuspendLayout();
            this.gbxSCMC.SuspendLayout();
            this.gbxHEC.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitingTime)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsChart
            // 
            this.cmsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.saveImageAsToolStripMenuItem,
            this.undoAllZoomToolStripMenuItem});
            this.cmsChart.Name = "cmsChart";
            this.cmsChart.Size = new System.Drawing.Size(171, 70);
            this.cmsChart.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsChart_ItemClicked);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // saveImageAsToolStripMenuItem
            // 
            this.saveImageAsToolStripMenuItem.Name = "saveImageAsToolStripMenuItem";
            this.saveImageAsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.saveImageAsToolStripMenuItem.Text = "Save Image As...";
            // 
            // undoAllZoomToolStripMenuItem
            // 
            this.undoAllZoomToolStripMenuItem.Name = "undoAllZoomToolStripMenuItem";
            this.undoAllZoomToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.undoAllZoomToolStripMenuItem.Text = "Undo All Zoom";
            // 
            // cmsText
            // 
            this.cmsText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1,
            this.cutToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.selectAllToolStripMenuItem});
            this.cmsText.Name = "cmsText";
            this.cmsText.Size = new System.Drawing.Size(123, 114);
            this.cmsText.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsText_ItemClicked);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Material";
            // 
            // cbxMaterial
            // 
            this.cbxMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMaterial.Location = new System.Drawing.Point(126, 20);
            this.cbxMaterial.Name = "cbxMaterial";
            this.cbxMaterial.Size = new System.Drawing.Size(100, 24);
            this.cbxMaterial.SelectedIndexChanged += new System.EventHandler(this.cbxMaterial_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 24);
            this.label2.Name = "label2";
            this.label2.Text = "Pmax (W)";
            // 
            // nudPmax
            // 
            this.nudPmax.ContextMenuStrip = this.cmsText;
            this.nudPmax.DecimalPlaces = 1;
            this.nudPmax.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPmax.Location = new System.Drawing.Point(340, 21);
            this.nudPmax.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudPmax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPmax.Name = "nudPmax";
            this.nudPmax.Size = new System.Drawing.Size(100, 22);
            this.nudPmax.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudPmax.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 54);
            this.label3.Name = "label3";
            this.label3.Text = "Waiting Time (s)";
            // 
            // nudWaitingTime
            // 
            this.nudWaitingTime.ContextMenuStrip = this.cmsText;
            this.nudWaitingTime.Location = new System.Drawing.Point(126, 51);
            this.nudWaitingTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nudWaitingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWaitingTime.Name = "nudWaitingTime";
            this.nudWaitingTime.Size = new System.Drawing.Size(100, 22);
            this.nudWaitingTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudWaitingTime.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // ckbGenReport
            // 
            this.ckbGenReport.AutoSize = true;
            this.ckbGenReport.Location = new System.Drawing.Point(250, 53);
            this.ckbGenReport.Name = "ckbGenReport";
            this.ckbGenReport.Text = "Generate Log File";
            this.ckbGenReport.CheckedChanged += new System.EventHandler(this.ckbGenReport_CheckedChanged);
            // 
            // gbxSetting
            // 
            this.gbxSetting.Controls.Add(this.label1);
            this.gbxSetting.Controls.Add(this.cbxMaterial);
            this.gbxSetting.Controls.Add(this.label2);
            this.gbxSetting.Controls.Add(this.nudPmax);
            this.gbxSetting.Controls.Add(this.label3);
            this.gbxSetting.Controls.Add(this.nudWaitingTime);
            this.gbxSetting.Controls.Add(this.ckbGenReport);
            this.gbxSetting.Location = new System.Drawing.Point(12, 6);
            this.gbxSetting.Name = "gbxSetting";
            this.gbxSetting.Size = new System.Drawing.Size(520, 84);
            this.gbxSetting.TabStop = false;
            this.gbxSetting.Text = "Setting";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 25);
            this.label4.Name = "label4";
            this.label4.Text = "Volt (V)";
            // 
            // lbVolt
            // 
            this.lbVolt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbVolt.Location = new System.Drawing.Point(88, 22);
            this.lbVolt.Name = "lbVolt";
            this.lbVolt.Size = new System.Drawing.Size(76, 22);
            this.lbVolt.Text = "0.0";
            this.lbVolt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 25);
            this.label5.Name = "label5";
            this.label5.Text = "Curr (A)";
            // 
            // lbCurr
            // 
            this.lbCurr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbCurr.Location = new System.Drawing.Point(258, 22);
            this.lbCurr.Name = "lbCurr";
            this.lbCurr.Size = new System.Drawing.Size(76, 22);
            this.lbCurr.Text = "0.0000";
            this.lbCurr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(350, 25);
            this.label6.Name = "label6";
            this.label6.Text = "Power (W)";
            // 
            // lbPower
            // 
            this.lbPower.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPower.Location = new System.Drawing.Point(428, 22);
            this.lbPower.Name = "lbPower";
            this.lbPower.Size = new System.Drawing.Size(76, 22);
            this.lbPower.Text = "0.00";
            this.lbPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 55);
            this.label7.Name = "label7";
            this.label7.Text = "Vmp (V)";
            // 
            // lbVmp
            // 
            this.lbVmp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbVmp.Location = new System.Drawing.Point(88, 52);
            this.lbVmp.Name = "lbVmp";
            this.lbVmp.Size = new System.Drawing.Size(76, 22);
            this.lbVmp.Text = "0.0";
            this.lbVmp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(180, 55);
            this.label8.Name = "label8";
            this.label8.Text = "Imp (A)";
            // 
            // lbImp
            // 
            this.lbImp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbImp.Location = new System.Drawing.Point(258, 52);
            this.lbImp.Name = "lbImp";
            this.lbImp.Size = new System.Drawing.Size(76, 22);
            this.lbImp.Text = "0.0000";
            this.lbImp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(350, 55);
            this.label9.Name = "label9";
            this.label9.Text = "Max P (W)";
            // 
            // lbMW
            // 
            this.lbMW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMW.Location = new System.Drawing.Point(428, 52);
            this.lbMW.Name = "lbMW";
            this.lbMW.Size = new System.Drawing.Size(76, 22);
            this.lbMW.Text = "0.00";
            this.lbMW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 85);
            this.label10.Name = "label10";
            this.label10.Text = "MPPT (%)";
            // 
            // lbMP
            // 
            this.lbMP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMP.Location = new System.Drawing.Point(88, 82);
            this.lbMP.Name = "lbMP";
            this.lbMP.Size = new System.Drawing.Size(76, 22);
            this.lbMP.Text = "0.0";
            this.lbMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(180, 85);
            this.label11.Name = "label11";
            this.label11.Text = "Avg. (%)";
            // 
            // lbAMP
            // 
            this.lbAMP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbAMP.Location = new System.Drawing.Point(258, 82);
            this.lbAMP.Name = "lbAMP";
            this.lbAMP.Size = new System.Drawing.Size(76, 22);
            this.lbAMP.Text = "0.0";
            this.lbAMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(350, 85);
            this.label12.Name = "label12";
            this.label12.Text = "Output";
            // 
            // lbOutput
            // 
            this.lbOutput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbOutput.Location = new System.Drawing.Point(428, 82);
            this.lbOutput.Name = "lbOutput";
            this.lbOutput.Size = new System.Drawing.Size(76, 22);
            this.lbOutput.Text = "OFF";
            this.lbOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 115);
            this.label13.Name = "label13";
            this.label13.Text = "Status";
            // 
            // lbTestType
            // 
            this.lbTestType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTestType.Location = new System.Drawing.Point(88, 112);
            this.lbTestType.Name = "lbTestType";
            this.lbTestType.Size = new System.Drawing.Size(76, 22);
            this.lbTestType.Text = "None";
            this.lbTestType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(180, 115);
            this.label14.Name = "label14";
            this.label14.Text = "Time";
            // 
            // lbExecuteTime
            // 
            this.lbExecuteTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbExecuteTime.Location = new System.Drawing.Point(258, 112);
            this.lbExecuteTime.Name = "lbExecuteTime";
            this.lbExecuteTime.Size = new System.Drawing.Size(76, 22);
            this.lbExecuteTime.Text = "00:00:00";
            this.lbExecuteTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbxMeasure
            // 
            this.gbxMeasure.Controls.Add(this.label4);
            this.gbxMeasure.Controls.Add(this.lbVolt);
            this.gbxMeasure.Controls.Add(this.label5);
            this.gbxMeasure.Controls.Add(this.lbCurr);
            this.gbxMeasure.Controls.Add(this.label6);
            this.gbxMeasure.Controls.Add(this.lbPower);
            this.gbxMeasure.Controls.Add(this.label7);
            this.gbxMeasure.Controls.Add(this.lbVmp);
            this.gbxMeasure.Controls.Add(this.label8);
            this.gbxMeasure.Controls.Add(this.lbImp);
            this.gbxMeasure.Controls.Add(this.label9);
            this.gbxMeasure.Controls.Add(this.lbMW);
            this.gbxMeasure.Controls.Add(this.label10);
            this.gbxMeasure.Controls.Add(this.lbMP);
            this.gbxMeasure.Controls.Add(this.label11);
            this.gbxMeasure.Controls.Add(this.lbAMP);
            this.gbxMeasure.Controls.Add(this.label12);
            this.gbxMeasure.Controls.Add(this.lbOutput);
            this.gbxMeasure.Controls.Add(this.label13);
            this.gbxMeasure.Controls.Add(this.lbTestType);
            this.gbxMeasure.Controls.Add(this.label14);
            this.gbxMeasure.Controls.Add(this.lbExecuteTime);
            this.gbxMeasure.Location = new System.Drawing.Point(12, 94);
            this.gbxMeasure.Name = "gbxMeasure";
            this.gbxMeasure.Size = new System.Drawing.Size(520, 146);
            this.gbxMeasure.TabStop = false;
            this.gbxMeasure.Text = "Measurement";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 14);
            this.label15.Name = "label15";
            this.label15.Text = "Static Time";
            // 
            // nudSHour
            // 
            this.nudSHour.ContextMenuStrip = this.cmsText;
            this.nudSHour.Location = new System.Drawing.Point(96, 11);
            this.nudSHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudSHour.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSHour.Name = "nudSHour";
            this.nudSHour.Size = new System.Drawing.Size(50, 22);
            this.nudSHour.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSHour.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(148, 14);
            this.label16.Name = "label16";
            this.label16.Text = "h";
            // 
            // nudSMin
            // 
            this.nudSMin.ContextMenuStrip = this.cmsText;
            this.nudSMin.Location = new System.Drawing.Point(166, 11);
            this.nudSMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudSMin.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSMin.Name = "nudSMin";
            this.nudSMin.Size = new System.Drawing.Size(50, 22);
            this.nudSMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudSMin.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(218, 14);
            this.label17.Name = "label17";
            this.label17.Text = "m";
            // 
            // nudSSec
            // 
            this.nudSSec.ContextMenuStrip = this.cmsText;
            this.nudSSec.Location = new System.Drawing.Point(238, 11);
            this.nudSSec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudSSec.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSSec.Name = "nudSSec";
            this.nudSSec.Size = new System.Drawing.Size(50, 22);
            this.nudSSec.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSSec.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(290, 14);
            this.label18.Name = "label18";
            this.label18.Text = "s";
            // 
            // btnStaticIrrCurve
            // 
            this.btnStaticIrrCurve.Location = new System.Drawing.Point(330, 7);
            this.btnStaticIrrCurve.Name = "btnStaticIrrCurve";
            this.btnStaticIrrCurve.Size = new System.Drawing.Size(174, 30);
            this.btnStaticIrrCurve.Text = "Irradiance Curve";
            this.btnStaticIrrCurve.Click += new System.EventHandler(this.btnStaticIrrCurve_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(136, 52);
            this.label19.Name = "label19";
            this.label19.Text = "Power Level (% of Pmax)";
            // 
            // sP1
            // 
            this.sP1.ContextMenuStrip = this.cmsText;
            this.sP1.Location = new System.Drawing.Point(2, 4);
            this.sP1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP1.Name = "sP1";
            this.sP1.Size = new System.Drawing.Size(44, 22);
            this.sP1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.sP1.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP2
            // 
            this.sP2.ContextMenuStrip = this.cmsText;
            this.sP2.Location = new System.Drawing.Point(48, 4);
            this.sP2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP2.Name = "sP2";
            this.sP2.Size = new System.Drawing.Size(44, 22);
            this.sP2.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.sP2.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP3
            // 
            this.sP3.ContextMenuStrip = this.cmsText;
            this.sP3.Location = new System.Drawing.Point(94, 4);
            this.sP3.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP3.Name = "sP3";
            this.sP3.Size = new System.Drawing.Size(44, 22);
            this.sP3.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.sP3.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP4
            // 
            this.sP4.ContextMenuStrip = this.cmsText;
            this.sP4.Location = new System.Drawing.Point(140, 4);
            this.sP4.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP4.Name = "sP4";
            this.sP4.Size = new System.Drawing.Size(44, 22);
            this.sP4.Value = new decimal(new int[] { 25, 0, 0, 0 });
            this.sP4.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP5
            // 
            this.sP5.ContextMenuStrip = this.cmsText;
            this.sP5.Location = new System.Drawing.Point(186, 4);
            this.sP5.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP5.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP5.Name = "sP5";
            this.sP5.Size = new System.Drawing.Size(44, 22);
            this.sP5.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.sP5.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP6
            // 
            this.sP6.ContextMenuStrip = this.cmsText;
            this.sP6.Location = new System.Drawing.Point(232, 4);
            this.sP6.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP6.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP6.Name = "sP6";
            this.sP6.Size = new System.Drawing.Size(44, 22);
            this.sP6.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.sP6.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP7
            // 
            this.sP7.ContextMenuStrip = this.cmsText;
            this.sP7.Location = new System.Drawing.Point(278, 4);
            this.sP7.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP7.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP7.Name = "sP7";
            this.sP7.Size = new System.Drawing.Size(44, 22);
            this.sP7.Value = new decimal(new int[] { 75, 0, 0, 0 });
            this.sP7.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // sP8
            // 
            this.sP8.ContextMenuStrip = this.cmsText;
            this.sP8.Location = new System.Drawing.Point(324, 4);
            this.sP8.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP8.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sP8.Name = "sP8";
            this.sP8.Size = new System.Drawing.Size(44, 22);
            this.sP8.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.sP8.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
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
            this.pStaticPwr.Location = new System.Drawing.Point(134, 72);
            this.pStaticPwr.Name = "pStaticPwr";
            this.pStaticPwr.Size = new System.Drawing.Size(372, 30);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 119);
            this.label20.Name = "label20";
            this.label20.Text = "Vmax (V)";
            // 
            // nudVmax
            // 
            this.nudVmax.ContextMenuStrip = this.cmsText;
            this.nudVmax.DecimalPlaces = 1;
            this.nudVmax.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudVmax.Location = new System.Drawing.Point(2, 10);
            this.nudVmax.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
            this.nudVmax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVmax.Name = "nudVmax";
            this.nudVmax.Size = new System.Drawing.Size(62, 22);
            this.nudVmax.Value = new decimal(new int[] { 450, 0, 0, 0 });
            this.nudVmax.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 163);
            this.label21.Name = "label21";
            this.label21.Text = "Vnom (V)";
            // 
            // nudVnom
            // 
            this.nudVnom.ContextMenuStrip = this.cmsText;
            this.nudVnom.DecimalPlaces = 1;
            this.nudVnom.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudVnom.Location = new System.Drawing.Point(2, 54);
            this.nudVnom.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
            this.nudVnom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVnom.Name = "nudVnom";
            this.nudVnom.Size = new System.Drawing.Size(62, 22);
            this.nudVnom.Value = new decimal(new int[] { 350, 0, 0, 0 });
            this.nudVnom.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 207);
            this.label22.Name = "label22";
            this.label22.Text = "Vmin (V)";
            // 
            // nudVmin
            // 
            this.nudVmin.ContextMenuStrip = this.cmsText;
            this.nudVmin.DecimalPlaces = 1;
            this.nudVmin.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudVmin.Location = new System.Drawing.Point(2, 98);
            this.nudVmin.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
            this.nudVmin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVmin.Name = "nudVmin";
            this.nudVmin.Size = new System.Drawing.Size(62, 22);
            this.nudVmin.Value = new decimal(new int[] { 250, 0, 0, 0 });
            this.nudVmin.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // pStaticVolt
            // 
            this.pStaticVolt.Controls.Add(this.nudVmax);
            this.pStaticVolt.Controls.Add(this.nudVnom);
            this.pStaticVolt.Controls.Add(this.nudVmin);
            this.pStaticVolt.Location = new System.Drawing.Point(66, 106);
            this.pStaticVolt.Name = "pStaticVolt";
            this.pStaticVolt.Size = new System.Drawing.Size(66, 132);
            // 
            // btnVmaxP1
            // 
            this.btnVmaxP1.Location = new System.Drawing.Point(2, 2);
            this.btnVmaxP1.Name = "btnVmaxP1";
            this.btnVmaxP1.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP1.Text = "Test";
            this.btnVmaxP1.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP2
            // 
            this.btnVmaxP2.Location = new System.Drawing.Point(48, 2);
            this.btnVmaxP2.Name = "btnVmaxP2";
            this.btnVmaxP2.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP2.Text = "Test";
            this.btnVmaxP2.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP3
            // 
            this.btnVmaxP3.Location = new System.Drawing.Point(94, 2);
            this.btnVmaxP3.Name = "btnVmaxP3";
            this.btnVmaxP3.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP3.Text = "Test";
            this.btnVmaxP3.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP4
            // 
            this.btnVmaxP4.Location = new System.Drawing.Point(140, 2);
            this.btnVmaxP4.Name = "btnVmaxP4";
            this.btnVmaxP4.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP4.Text = "Test";
            this.btnVmaxP4.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP5
            // 
            this.btnVmaxP5.Location = new System.Drawing.Point(186, 2);
            this.btnVmaxP5.Name = "btnVmaxP5";
            this.btnVmaxP5.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP5.Text = "Test";
            this.btnVmaxP5.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP6
            // 
            this.btnVmaxP6.Location = new System.Drawing.Point(232, 2);
            this.btnVmaxP6.Name = "btnVmaxP6";
            this.btnVmaxP6.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP6.Text = "Test";
            this.btnVmaxP6.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP7
            // 
            this.btnVmaxP7.Location = new System.Drawing.Point(278, 2);
            this.btnVmaxP7.Name = "btnVmaxP7";
            this.btnVmaxP7.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP7.Text = "Test";
            this.btnVmaxP7.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVmaxP8
            // 
            this.btnVmaxP8.Location = new System.Drawing.Point(324, 2);
            this.btnVmaxP8.Name = "btnVmaxP8";
            this.btnVmaxP8.Size = new System.Drawing.Size(44, 40);
            this.btnVmaxP8.Text = "Test";
            this.btnVmaxP8.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP1
            // 
            this.btnVnomP1.Location = new System.Drawing.Point(2, 46);
            this.btnVnomP1.Name = "btnVnomP1";
            this.btnVnomP1.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP1.Text = "Test";
            this.btnVnomP1.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP2
            // 
            this.btnVnomP2.Location = new System.Drawing.Point(48, 46);
            this.btnVnomP2.Name = "btnVnomP2";
            this.btnVnomP2.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP2.Text = "Test";
            this.btnVnomP2.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP3
            // 
            this.btnVnomP3.Location = new System.Drawing.Point(94, 46);
            this.btnVnomP3.Name = "btnVnomP3";
            this.btnVnomP3.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP3.Text = "Test";
            this.btnVnomP3.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP4
            // 
            this.btnVnomP4.Location = new System.Drawing.Point(140, 46);
            this.btnVnomP4.Name = "btnVnomP4";
            this.btnVnomP4.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP4.Text = "Test";
            this.btnVnomP4.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP5
            // 
            this.btnVnomP5.Location = new System.Drawing.Point(186, 46);
            this.btnVnomP5.Name = "btnVnomP5";
            this.btnVnomP5.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP5.Text = "Test";
            this.btnVnomP5.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP6
            // 
            this.btnVnomP6.Location = new System.Drawing.Point(232, 46);
            this.btnVnomP6.Name = "btnVnomP6";
            this.btnVnomP6.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP6.Text = "Test";
            this.btnVnomP6.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP7
            // 
            this.btnVnomP7.Location = new System.Drawing.Point(278, 46);
            this.btnVnomP7.Name = "btnVnomP7";
            this.btnVnomP7.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP7.Text = "Test";
            this.btnVnomP7.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVnomP8
            // 
            this.btnVnomP8.Location = new System.Drawing.Point(324, 46);
            this.btnVnomP8.Name = "btnVnomP8";
            this.btnVnomP8.Size = new System.Drawing.Size(44, 40);
            this.btnVnomP8.Text = "Test";
            this.btnVnomP8.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP1
            // 
            this.btnVminP1.Location = new System.Drawing.Point(2, 90);
            this.btnVminP1.Name = "btnVminP1";
            this.btnVminP1.Size = new System.Drawing.Size(44, 40);
            this.btnVminP1.Text = "Test";
            this.btnVminP1.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP2
            // 
            this.btnVminP2.Location = new System.Drawing.Point(48, 90);
            this.btnVminP2.Name = "btnVminP2";
            this.btnVminP2.Size = new System.Drawing.Size(44, 40);
            this.btnVminP2.Text = "Test";
            this.btnVminP2.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP3
            // 
            this.btnVminP3.Location = new System.Drawing.Point(94, 90);
            this.btnVminP3.Name = "btnVminP3";
            this.btnVminP3.Size = new System.Drawing.Size(44, 40);
            this.btnVminP3.Text = "Test";
            this.btnVminP3.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP4
            // 
            this.btnVminP4.Location = new System.Drawing.Point(140, 90);
            this.btnVminP4.Name = "btnVminP4";
            this.btnVminP4.Size = new System.Drawing.Size(44, 40);
            this.btnVminP4.Text = "Test";
            this.btnVminP4.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP5
            // 
            this.btnVminP5.Location = new System.Drawing.Point(186, 90);
            this.btnVminP5.Name = "btnVminP5";
            this.btnVminP5.Size = new System.Drawing.Size(44, 40);
            this.btnVminP5.Text = "Test";
            this.btnVminP5.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP6
            // 
            this.btnVminP6.Location = new System.Drawing.Point(232, 90);
            this.btnVminP6.Name = "btnVminP6";
            this.btnVminP6.Size = new System.Drawing.Size(44, 40);
            this.btnVminP6.Text = "Test";
            this.btnVminP6.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP7
            // 
            this.btnVminP7.Location = new System.Drawing.Point(278, 90);
            this.btnVminP7.Name = "btnVminP7";
            this.btnVminP7.Size = new System.Drawing.Size(44, 40);
            this.btnVminP7.Text = "Test";
            this.btnVminP7.Click += new System.EventHandler(this.btnStaticTest_Click);
            // 
            // btnVminP8
            // 
            this.btnVminP8.Location = new System.Drawing.Point(324, 90);
            this.btnVminP8.Name = "btnVminP8";
            this.btnVminP8.Size = new System.Drawing.Size(44, 40);
            this.btnVminP8.Text = "Test";
            this.btnVminP8.Click += new System.EventHandler(this.btnStaticTest_Click);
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
            this.pStaticBtn.Location = new System.Drawing.Point(134, 106);
            this.pStaticBtn.Name = "pStaticBtn";
            this.pStaticBtn.Size = new System.Drawing.Size(372, 134);
            // 
            // tabStatic
            // 
            this.tabStatic.Controls.Add(this.label15);
            this.tabStatic.Controls.Add(this.nudSHour);
            this.tabStatic.Controls.Add(this.label16);
            this.tabStatic.Controls.Add(this.nudSMin);
            this.tabStatic.Controls.Add(this.label17);
            this.tabStatic.Controls.Add(this.nudSSec);
            this.tabStatic.Controls.Add(this.label18);
            this.tabStatic.Controls.Add(this.btnStaticIrrCurve);
            this.tabStatic.Controls.Add(this.label19);
            this.tabStatic.Controls.Add(this.pStaticPwr);
            this.tabStatic.Controls.Add(this.label20);
            this.tabStatic.Controls.Add(this.label21);
            this.tabStatic.Controls.Add(this.label22);
            this.tabStatic.Controls.Add(this.pStaticVolt);
            this.tabStatic.Controls.Add(this.pStaticBtn);
            this.tabStatic.Location = new System.Drawing.Point(4, 25);
            this.tabStatic.Name = "tabStatic";
            this.tabStatic.Size = new System.Drawing.Size(512, 431);
            this.tabStatic.Text = "Static";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 14);
            this.label23.Name = "label23";
            this.label23.Text = "Vmp (V)";
            // 
            // nudDVmp
            // 
            this.nudDVmp.ContextMenuStrip = this.cmsText;
            this.nudDVmp.DecimalPlaces = 1;
            this.nudDVmp.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudDVmp.Location = new System.Drawing.Point(96, 11);
            this.nudDVmp.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
            this.nudDVmp.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDVmp.Name = "nudDVmp";
            this.nudDVmp.Size = new System.Drawing.Size(90, 22);
            this.nudDVmp.Value = new decimal(new int[] { 350, 0, 0, 0 });
            this.nudDVmp.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // cbxSR
            // 
            this.cbxSR.AutoSize = true;
            this.cbxSR.Location = new System.Drawing.Point(12, 14);
            this.cbxSR.Name = "cbxSR";
            this.cbxSR.Text = "Slow Ramp";
            this.cbxSR.Click += new System.EventHandler(this.cbDynamic_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 50);
            this.label24.Name = "label24";
            this.label24.Text = "Duration (s)";
            // 
            // txtSR
            // 
            this.txtSR.ContextMenuStrip = this.cmsText;
            this.txtSR.Location = new System.Drawing.Point(110, 47);
            this.txtSR.Name = "txtSR";
            this.txtSR.ReadOnly = true;
            this.txtSR.Size = new System.Drawing.Size(90, 22);
            this.txtSR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabSlowRamp
            // 
            this.tabSlowRamp.Controls.Add(this.cbxSR);
            this.tabSlowRamp.Controls.Add(this.label24);
            this.tabSlowRamp.Controls.Add(this.txtSR);
            this.tabSlowRamp.Location = new System.Drawing.Point(4, 25);
            this.tabSlowRamp.Name = "tabSlowRamp";
            this.tabSlowRamp.Size = new System.Drawing.Size(488, 121);
            this.tabSlowRamp.Text = "Slow Ramp";
            // 
            // cbxFR
            // 
            this.cbxFR.AutoSize = true;
            this.cbxFR.Location = new System.Drawing.Point(12, 14);
            this.cbxFR.Name = "cbxFR";
            this.cbxFR.Text = "Fast Ramp";
            this.cbxFR.Click += new System.EventHandler(this.cbDynamic_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 50);
            this.label25.Name = "label25";
            this.label25.Text = "Duration (s)";
            // 
            // txtFR
            // 
            this.txtFR.ContextMenuStrip = this.cmsText;
            this.txtFR.Location = new System.Drawing.Point(110, 47);
            this.txtFR.Name = "txtFR";
            this.txtFR.ReadOnly = true;
            this.txtFR.Size = new System.Drawing.Size(90, 22);
            this.txtFR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabFastRamp
            // 
            this.tabFastRamp.Controls.Add(this.cbxFR);
            this.tabFastRamp.Controls.Add(this.label25);
            this.tabFastRamp.Controls.Add(this.txtFR);
            this.tabFastRamp.Location = new System.Drawing.Point(4, 25);
            this.tabFastRamp.Name = "tabFastRamp";
            this.tabFastRamp.Size = new System.Drawing.Size(488, 121);
            this.tabFastRamp.Text = "Fast Ramp";
            // 
            // cbxTR
            // 
            this.cbxTR.AutoSize = true;
            this.cbxTR.Location = new System.Drawing.Point(12, 14);
            this.cbxTR.Name = "cbxTR";
            this.cbxTR.Text = "Triangle Ramp";
            this.cbxTR.Click += new System.EventHandler(this.cbDynamic_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 50);
            this.label26.Name = "label26";
            this.label26.Text = "Duration (s)";
            // 
            // txtTR
            // 
            this.txtTR.ContextMenuStrip = this.cmsText;
            this.txtTR.Location = new System.Drawing.Point(110, 47);
            this.txtTR.Name = "txtTR";
            this.txtTR.ReadOnly = true;
            this.txtTR.Size = new System.Drawing.Size(90, 22);
            this.txtTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabTriangleRamp
            // 
            this.tabTriangleRamp.Controls.Add(this.cbxTR);
            this.tabTriangleRamp.Controls.Add(this.label26);
            this.tabTriangleRamp.Controls.Add(this.txtTR);
            this.tabTriangleRamp.Location = new System.Drawing.Point(4, 25);
            this.tabTriangleRamp.Name = "tabTriangleRamp";
            this.tabTriangleRamp.Size = new System.Drawing.Size(488, 121);
            this.tabTriangleRamp.Text = "Triangle Ramp";
            // 
            // tab2
            // 
            this.tab2.Controls.Add(this.tabSlowRamp);
            this.tab2.Controls.Add(this.tabFastRamp);
            this.tab2.Controls.Add(this.tabTriangleRamp);
            this.tab2.Location = new System.Drawing.Point(8, 46);
            this.tab2.Name = "tab2";
            this.tab2.SelectedIndex = 0;
            this.tab2.Size = new System.Drawing.Size(496, 150);
            this.tab2.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tab_Selecting);
            // 
            // tabDynamic
            // 
            this.tabDynamic.Controls.Add(this.label23);
            this.tabDynamic.Controls.Add(this.nudDVmp);
            this.tabDynamic.Controls.Add(this.tab2);
            this.tabDynamic.Location = new System.Drawing.Point(4, 25);
            this.tabDynamic.Name = "tabDynamic";
            this.tabDynamic.Size = new System.Drawing.Size(512, 431);
            this.tabDynamic.Text = "Dynamic";
            // 
            // cbxTFStatic
            // 
            this.cbxTFStatic.AutoSize = true;
            this.cbxTFStatic.Location = new System.Drawing.Point(10, 24);
            this.cbxTFStatic.Name = "cbxTFStatic";
            this.cbxTFStatic.Text = "TF Static MPPT";
            // 
            // cbxTFSR
            // 
            this.cbxTFSR.AutoSize = true;
            this.cbxTFSR.Location = new System.Drawing.Point(10, 50);
            this.cbxTFSR.Name = "cbxTFSR";
            this.cbxTFSR.Text = "TF Slow Ramp";
            // 
            // cbxTFFR
            // 
            this.cbxTFFR.AutoSize = true;
            this.cbxTFFR.Location = new System.Drawing.Point(10, 76);
            this.cbxTFFR.Name = "cbxTFFR";
            this.cbxTFFR.Text = "TF Fast Ramp";
            // 
            // cbxTFTR
            // 
            this.cbxTFTR.AutoSize = true;
            this.cbxTFTR.Location = new System.Drawing.Point(10, 102);
            this.cbxTFTR.Name = "cbxTFTR";
            this.cbxTFTR.Text = "TF Triangle Ramp";
            // 
            // gbxTF
            // 
            this.gbxTF.Controls.Add(this.cbxTFStatic);
            this.gbxTF.Controls.Add(this.cbxTFSR);
            this.gbxTF.Controls.Add(this.cbxTFFR);
            this.gbxTF.Controls.Add(this.cbxTFTR);
            this.gbxTF.Location = new System.Drawing.Point(8, 10);
            this.gbxTF.Name = "gbxTF";
            this.gbxTF.Size = new System.Drawing.Size(160, 132);
            this.gbxTF.TabStop = false;
            this.gbxTF.Text = "TF";
            // 
            // cbxSCMCStatic
            // 
            this.cbxSCMCStatic.AutoSize = true;
            this.cbxSCMCStatic.Location = new System.Drawing.Point(10, 24);
            this.cbxSCMCStatic.Name = "cbxSCMCStatic";
            this.cbxSCMCStatic.Text = "SCMC Static MPPT";
            // 
            // cbxSCMCSR
            // 
            this.cbxSCMCSR.AutoSize = true;
            this.cbxSCMCSR.Location = new System.Drawing.Point(10, 50);
            this.cbxSCMCSR.Name = "cbxSCMCSR";
            this.cbxSCMCSR.Text = "SCMC Slow Ramp";
            // 
            // cbxSCMCFR
            // 
            this.cbxSCMCFR.AutoSize = true;
            this.cbxSCMCFR.Location = new System.Drawing.Point(10, 76);
            this.cbxSCMCFR.Name = "cbxSCMCFR";
            this.cbxSCMCFR.Text = "SCMC Fast Ramp";
            // 
            // cbxSCMCTR
            // 
            this.cbxSCMCTR.AutoSize = true;
            this.cbxSCMCTR.Location = new System.Drawing.Point(10, 102);
            this.cbxSCMCTR.Name = "cbxSCMCTR";
            this.cbxSCMCTR.Text = "SCMC Triangle Ramp";
            // 
            // gbxSCMC
            // 
            this.gbxSCMC.Controls.Add(this.cbxSCMCStatic);
            this.gbxSCMC.Controls.Add(this.cbxSCMCSR);
            this.gbxSCMC.Controls.Add(this.cbxSCMCFR);
            this.gbxSCMC.Controls.Add(this.cbxSCMCTR);
            this.gbxSCMC.Location = new System.Drawing.Point(176, 10);
            this.gbxSCMC.Name = "gbxSCMC";
            this.gbxSCMC.Size = new System.Drawing.Size(160, 132);
            this.gbxSCMC.TabStop = false;
            this.gbxSCMC.Text = "SCMC";
            // 
            // cbxHECStatic
            // 
            this.cbxHECStatic.AutoSize = true;
            this.cbxHECStatic.Location = new System.Drawing.Point(10, 24);
            this.cbxHECStatic.Name = "cbxHECStatic";
            this.cbxHECStatic.Text = "HEC Static MPPT";
            // 
            // cbxHECSR
            // 
            this.cbxHECSR.AutoSize = true;
            this.cbxHECSR.Location = new System.Drawing.Point(10, 50);
            this.cbxHECSR.Name = "cbxHECSR";
            this.cbxHECSR.Text = "HEC Slow Ramp";
            // 
            // cbxHECFR
            // 
            this.cbxHECFR.AutoSize = true;
            this.cbxHECFR.Location = new System.Drawing.Point(10, 76);
            this.cbxHECFR.Name = "cbxHECFR";
            this.cbxHECFR.Text = "HEC Fast Ramp";
            // 
            // cbxHECTR
            // 
            this.cbxHECTR.AutoSize = true;
            this.cbxHECTR.Location = new System.Drawing.Point(10, 102);
            this.cbxHECTR.Name = "cbxHECTR";
            this.cbxHECTR.Text = "HEC Triangle Ramp";
            // 
            // gbxHEC
            // 
            this.gbxHEC.Controls.Add(this.cbxHECStatic);
            this.gbxHEC.Controls.Add(this.cbxHECSR);
            this.gbxHEC.Controls.Add(this.cbxHECFR);
            this.gbxHEC.Controls.Add(this.cbxHECTR);
            this.gbxHEC.Location = new System.Drawing.Point(344, 10);
            this.gbxHEC.Name = "gbxHEC";
            this.gbxHEC.Size = new System.Drawing.Size(160, 132);
            this.gbxHEC.TabStop = false;
            this.gbxHEC.Text = "HEC";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(8, 152);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(200, 36);
            this.btnGenerate.Text = "Generate Report";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.gbxTF);
            this.tabReport.Controls.Add(this.gbxSCMC);
            this.tabReport.Controls.Add(this.gbxHEC);
            this.tabReport.Controls.Add(this.btnGenerate);
            this.tabReport.Location = new System.Drawing.Point(4, 25);
            this.tabReport.Name = "tabReport";
            this.tabReport.Size = new System.Drawing.Size(512, 431);
            this.tabReport.Text = "Report";
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.tabStatic);
            this.tab1.Controls.Add(this.tabDynamic);
            this.tab1.Controls.Add(this.tabReport);
            this.tab1.Location = new System.Drawing.Point(12, 246);
            this.tab1.Name = "tab1";
            this.tab1.SelectedIndex = 0;
            this.tab1.Size = new System.Drawing.Size(520, 460);
            this.tab1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tab_Selecting);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(12, 716);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(200, 42);
            this.btnExecute.Text = "Execute";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(222, 716);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 42);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(382, 716);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(150, 42);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // chart1
            // 
            chartArea1.AxisX.Title = "Voltage (V)";
            chartArea1.AxisY.Title = "Current (A)";
            chartArea1.AxisY2.Title = "Power (W)";
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Red;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.cmsChart;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(545, 6);
            this.chart1.Name = "chart1";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.Blue;
            series1.Legend = "Legend1";
            series1.Name = "Current";
            this.chart1.Series.Add(series1);
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Color = System.Drawing.Color.DarkOrange;
            series2.Legend = "Legend1";
            series2.Name = "Power";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart1.Series.Add(series2);
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series3.Color = System.Drawing.Color.Green;
            series3.IsVisibleInLegend = false;
            series3.Legend = "Legend1";
            series3.MarkerSize = 8;
            series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series3.Name = "MPPT Current";
            this.chart1.Series.Add(series3);
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.Color = System.Drawing.Color.Green;
            series4.IsVisibleInLegend = false;
            series4.Legend = "Legend1";
            series4.MarkerSize = 8;
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series4.Name = "MPPT Power";
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart1.Series.Add(series4);
            this.chart1.Size = new System.Drawing.Size(723, 272);
            title1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            title1.Name = "Title1";
            title1.Text = "Photovoltaic";
            this.chart1.Titles.Add(title1);
            this.chart1.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_SelectionRangeChanged);
            // 
            // chart2
            // 
            chartArea2.AxisX.Title = "Time (s)";
            chartArea2.AxisY.Title = "Irradiance (W/㎡)";
            chartArea2.AxisY2.Title = "Temperature (℃)";
            chartArea2.CursorX.LineColor = System.Drawing.Color.Red;
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.ContextMenuStrip = this.cmsChart;
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend2.Name = "Legend1";
            this.chart2.Legends.Add(legend2);
            this.chart2.Location = new System.Drawing.Point(545, 282);
            this.chart2.Name = "chart2";
            series5.BorderWidth = 2;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Color = System.Drawing.Color.DarkOrange;
            series5.Legend = "Legend1";
            series5.Name = "Irradiance";
            this.chart2.Series.Add(series5);
            series6.BorderWidth = 2;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Color = System.Drawing.Color.Red;
            series6.Legend = "Legend1";
            series6.Name = "Temperature";
            series6.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart2.Series.Add(series6);
            this.chart2.Size = new System.Drawing.Size(723, 226);
            title2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            title2.Name = "Title1";
            title2.Text = "Irradiance";
            this.chart2.Titles.Add(title2);
            // 
            // chart3
            // 
            chartArea3.BackColor = System.Drawing.Color.Black;
            chartArea3.CursorX.LineColor = System.Drawing.Color.Red;
            chartArea3.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea3);
            this.chart3.ContextMenuStrip = this.cmsChart;
            this.chart3.Location = new System.Drawing.Point(545, 512);
            this.chart3.Name = "chart3";
            series7.BorderWidth = 2;
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Color = System.Drawing.Color.Lime;
            series7.Name = "Power";
            this.chart3.Series.Add(series7);
            this.chart3.Size = new System.Drawing.Size(239, 252);
            title3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            title3.Name = "Title1";
            title3.Text = "Power (W)";
            this.chart3.Titles.Add(title3);
            // 
            // chart4
            // 
            chartArea4.BackColor = System.Drawing.Color.Black;
            chartArea4.CursorX.LineColor = System.Drawing.Color.Red;
            chartArea4.Name = "ChartArea1";
            this.chart4.ChartAreas.Add(chartArea4);
            this.chart4.ContextMenuStrip = this.cmsChart;
            this.chart4.Location = new System.Drawing.Point(787, 512);
            this.chart4.Name = "chart4";
            series8.BorderWidth = 2;
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Color = System.Drawing.Color.Yellow;
            series8.Name = "Voltage";
            this.chart4.Series.Add(series8);
            this.chart4.Size = new System.Drawing.Size(239, 252);
            title4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            title4.Name = "Title1";
            title4.Text = "Voltage (V)";
            this.chart4.Titles.Add(title4);
            // 
            // chart5
            // 
            chartArea5.BackColor = System.Drawing.Color.Black;
            chartArea5.CursorX.LineColor = System.Drawing.Color.Red;
            chartArea5.Name = "ChartArea1";
            this.chart5.ChartAreas.Add(chartArea5);
            this.chart5.ContextMenuStrip = this.cmsChart;
            this.chart5.Location = new System.Drawing.Point(1029, 512);
            this.chart5.Name = "chart5";
            series9.BorderWidth = 2;
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series9.Color = System.Drawing.Color.Red;
            series9.Name = "Current";
            this.chart5.Series.Add(series9);
            this.chart5.Size = new System.Drawing.Size(239, 252);
            title5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            title5.Name = "Title1";
            title5.Text = "Current (A)";
            this.chart5.Titles.Add(title5);
            // 
            // SANDIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 770);
            this.Controls.Add(this.chart5);
            this.Controls.Add(this.chart4);
            this.Controls.Add(this.chart3);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.tab1);
            this.Controls.Add(this.gbxMeasure);
            this.Controls.Add(this.gbxSetting);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SANDIA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SANDIA";
            this.SizeChanged += new System.EventHandler(this.Main_SizeChanged);
            this.cmsChart.ResumeLayout(false);
            this.cmsText.ResumeLayout(false);
            this.gbxSetting.ResumeLayout(false);
            this.gbxSetting.PerformLayout();
            this.gbxMeasure.ResumeLayout(false);
            this.gbxMeasure.PerformLayout();
            this.pStaticPwr.ResumeLayout(false);
            this.pStaticVolt.ResumeLayout(false);
            this.pStaticBtn.ResumeLayout(false);
            this.tabStatic.ResumeLayout(false);
            this.tabSlowRamp.ResumeLayout(false);
            this.tabFastRamp.ResumeLayout(false);
            this.tabTriangleRamp.ResumeLayout(false);
            this.tab2.ResumeLayout(false);
            this.tabDynamic.ResumeLayout(false);
            this.gbxTF.ResumeLayout(false);
            this.gbxTF.PerformLayout();
            this.gbxSCMC.ResumeLayout(false);
            this.gbxSCMC.PerformLayout();
            this.gbxHEC.ResumeLayout(false);
            this.gbxHEC.PerformLayout();
            this.tabReport.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitingTime)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsChart;
        private System.Windows.Forms.ContextMenuStrip cmsText;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoAllZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.Timer pollingTimer;
        private System.Windows.Forms.Timer unitTestTimer;
        private System.Windows.Forms.Timer genReportTimer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxMaterial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudPmax;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudWaitingTime;
        private System.Windows.Forms.CheckBox ckbGenReport;
        private System.Windows.Forms.GroupBox gbxSetting;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbVolt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbCurr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbPower;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbVmp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbImp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbMW;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbMP;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbAMP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbOutput;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbTestType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbExecuteTime;
        private System.Windows.Forms.GroupBox gbxMeasure;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown nudSHour;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nudSMin;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nudSSec;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnStaticIrrCurve;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown sP1;
        private System.Windows.Forms.NumericUpDown sP2;
        private System.Windows.Forms.NumericUpDown sP3;
        private System.Windows.Forms.NumericUpDown sP4;
        private System.Windows.Forms.NumericUpDown sP5;
        private System.Windows.Forms.NumericUpDown sP6;
        private System.Windows.Forms.NumericUpDown sP7;
        private System.Windows.Forms.NumericUpDown sP8;
        private System.Windows.Forms.Panel pStaticPwr;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nudVmax;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown nudVnom;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown nudVmin;
        private System.Windows.Forms.Panel pStaticVolt;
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
        private System.Windows.Forms.Panel pStaticBtn;
        private System.Windows.Forms.TabPage tabStatic;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown nudDVmp;
        private System.Windows.Forms.CheckBox cbxSR;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtSR;
        private System.Windows.Forms.TabPage tabSlowRamp;
        private System.Windows.Forms.CheckBox cbxFR;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtFR;
        private System.Windows.Forms.TabPage tabFastRamp;
        private System.Windows.Forms.CheckBox cbxTR;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtTR;
        private System.Windows.Forms.TabPage tabTriangleRamp;
        private System.Windows.Forms.TabControl tab2;
        private System.Windows.Forms.TabPage tabDynamic;
        private System.Windows.Forms.CheckBox cbxTFStatic;
        private System.Windows.Forms.CheckBox cbxTFSR;
        private System.Windows.Forms.CheckBox cbxTFFR;
        private System.Windows.Forms.CheckBox cbxTFTR;
        private System.Windows.Forms.GroupBox gbxTF;
        private System.Windows.Forms.CheckBox cbxSCMCStatic;
        private System.Windows.Forms.CheckBox cbxSCMCSR;
        private System.Windows.Forms.CheckBox cbxSCMCFR;
        private System.Windows.Forms.CheckBox cbxSCMCTR;
        private System.Windows.Forms.GroupBox gbxSCMC;
        private System.Windows.Forms.CheckBox cbxHECStatic;
        private System.Windows.Forms.CheckBox cbxHECSR;
        private System.Windows.Forms.CheckBox cbxHECFR;
        private System.Windows.Forms.CheckBox cbxHECTR;
        private System.Windows.Forms.GroupBox gbxHEC;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.TabControl tab1;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart4;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart5;
    }
}
