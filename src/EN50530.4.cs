using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;

namespace MPPT
{
    public partial class EN50530 : Form
    {
        /// <summary>
        /// rule is "EN50530" or "NBT32004": it names the report template and the report file.
        /// </summary>
        public EN50530(Connect con, string rule)
        {
            InitializeComponent();

            this.con = con;
            this.rule = rule;

            this.Load += new EventHandler(EN50530_Load);
        }

        void EN50530_Load(object sender, EventArgs e)
        {
            Library.UpdateTitle(this);
            this.Text += " - " + rule;

            // The material code sent with GPVFM is the index plus one: cSi 1, TF 2.
            cbxMaterial.Items.AddRange(new object[] { "cSi", "TF" });
            cbxMaterial.SelectedIndex = 0;

            DefaultChart();

            // EN 50530 test sequences: Slop in W/㎡ per second, Ramp in seconds, Run repetitions,
            // each ramp going 400 W/㎡ (100 to 500) or 700 W/㎡ (300 to 1000) and back.
            double[] slop1050 = { 0.5, 1, 2, 3, 5, 7, 10, 14, 20, 30, 50 };
            int[] ramp1050 = { 800, 400, 200, 133, 80, 57, 40, 29, 20, 13, 8 };
            int[] run1050 = { 2, 2, 3, 4, 6, 8, 10, 10, 10, 10, 10 };
            for (int i = 0; i < slop1050.Length; i++)
                dynamicMPPT_1050_List.Add(new DynamicMPPT() { InitialValue = 100, Slop = slop1050[i], Ramp = ramp1050[i], Run = run1050[i], Dwell = 10 });

            double[] slop30100 = { 10, 14, 20, 30, 50, 100 };
            int[] ramp30100 = { 70, 50, 35, 23, 14, 7 };
            for (int i = 0; i < slop30100.Length; i++)
                dynamicMPPT_30100_List.Add(new DynamicMPPT() { InitialValue = 300, Slop = slop30100[i], Ramp = ramp30100[i], Run = 10, Dwell = 10 });

            // Start-up and shut-down: from 10 W/㎡ up to 100 W/㎡ at 1 W/㎡ per second and back.
            ssMPPT = new DynamicMPPT() { InitialValue = 10, Slop = 1, Ramp = 90, Run = 1, Dwell = 10 };
        }

        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            GetVI();

            // unitTestTimer_Tick flags each new irradiance step of a dynamic profile; it is sent
            // here and the curve is redrawn at it.
            if (isSendGT)
            {
                con.ExecuteReadCommand("GPVGT " + ValueG.ToString(US_culture) + "," + ValueT.ToString(US_culture), 0);
                DrawPhotovoltaicCurve(1, cbxMaterial.SelectedIndex + 1, VMP, PMP, ValueG, ValueT);
                isSendGT = false;
            }
        }

        private void genReportTimer_Tick(object sender, EventArgs e)
        {
            // Output is still off on the first tick of a report run: the run starts here.
            if (!con.isOutput)
            {
                enforceStopMppt = false;
                StartMPPTAction();
                DefaultRealChartParameter();
            }

            // A task clears isRunMppt when it has finished; the next one starts on the same tick.
            if (!enforceStopMppt && !con.isRunMppt)
                AllocateTask();

            // After the last task, or when Stop was pressed, output goes off and the window is
            // back to idle.
            if (enforceStopMppt || !con.isRunMppt)
            {
                con.ExecuteReadCommand("GOUT 0", 0);
                con.ExecuteReadCommand("GPVSTATE 0", 0);
                con.isOutput = false;

                pollingTimer.Enabled = false;
                genReportTimer.Enabled = false;
                enforceStopMppt = false;

                btnExecute.Enabled = true;
                btnGenerate.Enabled = true;
                lbTestType.Text = "None";
                lbExecuteTime.Text = "00:00:00";
                FinishMPPTAction(0);
                OutputOff();
                return;
            }

            if (TestType == "Static")
                StaticTest();
            else if (TestType == "Dynamic")
                DynamicTest();
            else if (TestType == "SS")
                SSTest();

            double v = double.Parse(lbVolt.Text), i = double.Parse(lbCurr.Text);
            double mpp = v * i;

            DrawRealChart(v, i, mpp);
            GenerateReport(v, i, mpp);
        }

        private void SaveExcel()
        {
            // fileName always lies in the Report folder.
            Directory.CreateDirectory(Application.StartupPath + @"\Report");
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            workbook.Write(fs);
            fs.Close();
        }

        private void TriggerChartUpdate()
        {
            if (tab1.SelectedTab.Name == tabStatic.Name)
            {
                foreach (Control c in pStaticBtn.Controls)
                {
                    // A gray button marks the selected static test; clicking it again redraws
                    // the curve with the new settings.
                    if (c.BackColor == Color.Gray) btnStaticTest_Click(c, null);
                }
                btnStaticIrrCurve_Click(null, null);
            }
            else if (tab1.SelectedTab.Name == tabDynamic.Name)
            {
                if (tab2.SelectedTab.Name == tab1050.Name)
                {
                    foreach (Control c in tab1050.Controls)
                        if (((RadioButton)c).Checked) rb1050_Click(c, null);
                }
                else if (tab2.SelectedTab.Name == tab30100.Name)
                {
                    foreach (Control c in tab30100.Controls)
                        if (((RadioButton)c).Checked) rb30100_Click(c, null);
                }
                else if (tab2.SelectedTab.Name == tabSS.Name) cbxSS_Click(cbxSS, null);
            }
        }

        private void RecoverObject()
        {
            OutputOff();
            con.isRunMppt = false;
            execIrraNum = 0;
            chart2.ChartAreas[0].CursorX.Position = -1;
            chart1.Series[2].Points.Clear();
            chart1.Series[3].Points.Clear();
            this.Update();
        }

        private Connect con;
        private string rule;
        System.Globalization.CultureInfo US_culture = new System.Globalization.CultureInfo("en-US");

        private List<IRTP_Data> irtp_list = new List<IRTP_Data>();
        private List<PV_Data> photo_list = new List<PV_Data>();
        private List<StaticMPPT> staticMPPT_list = new List<StaticMPPT>();
        private List<DynamicMPPT> dynamicMPPT_List = new List<DynamicMPPT>();
        private List<DynamicMPPT> dynamicMPPT_1050_List = new List<DynamicMPPT>();
        private List<DynamicMPPT> dynamicMPPT_30100_List = new List<DynamicMPPT>();
        private DynamicMPPT ssMPPT;
        private List<string> FunctionNames = new List<string>();

        private string fileName = string.Empty;
        private IWorkbook workbook;
        private ISheet cSi_StaticSheet, cSi_DynamicSheet, cSi_SSSheet;
        private ISheet TF_StaticSheet, TF_DynamicSheet, TF_SSSheet;

        int TaskIndex = 0, staticIrraIndex = 0, staticMPPTIndex = 0, dynamicTestIndex = 0;
        int timerCount = 0, execIrraNum = 0, mpptCount = 0, chartPointIndex = 1;
        double sumMpptW = 0;
        string RunType = "None", TestType = "None", MaterialType = "cSi";
        double VMP = 0, PMP = 0;
        bool isGenReport = false, enforceStopMppt = false, isSendGT = false;
        string ReportName = string.Empty;
        double ValueG = 0, ValueT = 0;

        // Report cells: static results from row 3, column 9 (J) leftwards; dynamic results in
        // column 7 (H) from row 4 or 25; the start-up and shut-down result in B4.
        int StaticRowIndex = 3, StaticCellIndex = 9;
        int DynamicRowIndex = 4, DynamicCellIndex = 7;
        int SSRowIndex = 3, SSCellIndex = 1;

        // Run lengths of the report run, from the settings (locked while output is on): each
        // static level lasts the static time, in whole minutes rounded up and at least one, after
        // the waiting time.
        int MinuteToSecond = 60;
        int StaticMin { get { return Math.Max(1, (int)Math.Ceiling((nudSHour.Value * 3600 + nudSMin.Value * 60 + nudSSec.Value) / MinuteToSecond)); } }
        int StaticWaitingTime { get { return (int)nudWaitingTime.Value; } }
        int DynamicWaitingTime { get { return (int)nudWaitingTime.Value; } }
        // Static levels in W/㎡ for 100, 75, 50, 30, 25, 20, 10 and 5 % of Pmax, columns J to C.
        double[] StaticMPPTIrradiance = { 1000, 750, 500, 300, 250, 200, 100, 50 };
    }
}
