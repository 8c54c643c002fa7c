using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace MPPT
{
    public partial class SANDIA : Form
    {
        public SANDIA(Connect con)
        {
            // Set before the designer code, whose value changes may already reach the handlers.
            this.con = con;

            InitializeComponent();

            this.Load += new EventHandler(SANDIA_Load);
        }

        void SANDIA_Load(object sender, EventArgs e)
        {
            Library.UpdateTitle(this);
            this.Text += " - SANDIA";

            // Ramps from 100 to 1000 W/㎡ and back at 50 ℃: Slop W/㎡ per second for Ramp
            // seconds each way, Run times.
            SR = new DynamicMPPT { InitialValue = 100, Slop = 2, Ramp = 450, Run = 1, Dwell = 0, InitialValue_T = 50, Slop_T = 0 };
            FR = new DynamicMPPT { InitialValue = 100, Slop = 30, Ramp = 30, Run = 5, Dwell = 0, InitialValue_T = 50, Slop_T = 0 };
            TR = new DynamicMPPT { InitialValue = 100, Slop = 10, Ramp = 90, Run = 3, Dwell = 0, InitialValue_T = 50, Slop_T = 0 };

            // Base duration of each ramp in seconds; TriggerChartUpdate adds the waiting time.
            txtSR.Tag = SR.Run * (SR.Ramp + SR.Dwell) * 2;
            txtFR.Tag = FR.Run * (FR.Ramp + FR.Dwell) * 2;
            txtTR.Tag = TR.Run * (TR.Ramp + TR.Dwell) * 2;

            DefaultChart();

            // Material code = index + 1; selecting it sends GPVFM 2,code and fills the charts and
            // the durations.
            cbxMaterial.Items.AddRange(new object[] { "TF", "SCMC", "HEC" });
            cbxMaterial.SelectedIndex = 0;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }

            if (con.isRunMppt)
                return;

            // The report runs every static voltage and the dynamic Vmp, so all are checked.
            double compare = con.EXECUTE_PRODUCT.MaxCurr * con.PARALLEL_NUMBER * 0.95;

            if ((double)(nudPmax.Value / nudVmax.Value) > compare)
            {
                Library.ShowInformationMessageBox($"Pmax / Vmax is more than max current({compare.ToString($"F{con.EXECUTE_PRODUCT.CurrPoint}")}) at the static tab.");
                return;
            }
            if ((double)(nudPmax.Value / nudVnom.Value) > compare)
            {
                Library.ShowInformationMessageBox($"Pmax / Vnom is more than max current({compare.ToString($"F{con.EXECUTE_PRODUCT.CurrPoint}")}) at the static tab.");
                return;
            }
            if ((double)(nudPmax.Value / nudVmin.Value) > compare)
            {
                Library.ShowInformationMessageBox($"Pmax / Vmin is more than max current({compare.ToString($"F{con.EXECUTE_PRODUCT.CurrPoint}")}) at the static tab.");
                return;
            }
            if ((double)(nudPmax.Value / nudDVmp.Value) > compare)
            {
                Library.ShowInformationMessageBox($"Pmax / Vmp is more than max current({compare.ToString($"F{con.EXECUTE_PRODUCT.CurrPoint}")}) at the dynamic tab.");
                return;
            }

            staticIrraIndex = 0;
            dynamicTestIndex = 0;
            TaskIndex = 0;
            timerCount = 0;
            execIrraNum = 0;

            // The group boxes hold only CheckBoxes; their texts are the task names.
            FunctionNames.Clear();
            for (int i = 0; i < gbxTF.Controls.Count; i++)
                if (((CheckBox)gbxTF.Controls[i]).Checked) FunctionNames.Add(gbxTF.Controls[i].Text);
            for (int i = 0; i < gbxSCMC.Controls.Count; i++)
                if (((CheckBox)gbxSCMC.Controls[i]).Checked) FunctionNames.Add(gbxSCMC.Controls[i].Text);
            for (int i = 0; i < gbxHEC.Controls.Count; i++)
                if (((CheckBox)gbxHEC.Controls[i]).Checked) FunctionNames.Add(gbxHEC.Controls[i].Text);

            if (FunctionNames.Count == 0)
            {
                Library.ShowInformationMessageBox("Please select a test item at least.");
                return;
            }

            // The time stamp keeps each run from overwriting an earlier report.
            fileName = Application.StartupPath + @"\Report\SANDIA" + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".xlsx";

            pollingTimer.Enabled = true;

            // The template is read into memory and never written.
            FileStream fs = new FileStream(Application.StartupPath + @"\Report\ReportTemplate\SANDIA.xlsx", FileMode.Open, FileAccess.Read);
            workbook = new XSSFWorkbook(fs);
            fs.Close();

            TF_StaticSheet = workbook.GetSheet("TF Static MPPT");
            TF_DynamicSheet = workbook.GetSheet("TF Dynamic MPPT");
            SCMC_StaticSheet = workbook.GetSheet("SCMC Static MPPT");
            SCMC_DynamicSheet = workbook.GetSheet("SCMC Dynamic MPPT");
            HEC_StaticSheet = workbook.GetSheet("HEC Static MPPT");
            HEC_DynamicSheet = workbook.GetSheet("HEC Dynamic MPPT");

            AllocateTask();

            genReportTimer.Enabled = true;

            // Execute stays enabled: with output on it stops the report run (this window has no
            // stop button), and a second Generate is refused while isRunMppt is set.
            OutputOn();
        }

        private void unitTestTimer_Tick(object sender, EventArgs e)
        {
            // After the last profile second the execute handler, with output on, switches output
            // off and stops the timers.
            if (timerCount >= irtp_list.Count)
            {
                btnExecute_Click(null, null);
                return;
            }

            chart2.ChartAreas[0].CursorX.Position = irtp_list[execIrraNum].Sec;
            lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");

            if (RunType == "Stable")
            {
                lbTestType.Text = "Stable";
                // The waiting time does not count toward the MPPT average.
                if (timerCount == nudWaitingTime.Value)
                {
                    mpptCount = 0;
                    sumMpptW = 0;
                    RunType = "Test";
                    lbTestType.Text = RunType;
                }
            }
            else if (TestType == "Dynamic")
            {
                // Entry 0 was sent at the start; a later entry is sent, and the curve redrawn at
                // it, only when irradiance or temperature differs from the second before.
                if (execIrraNum != 0)
                {
                    IRTP_Data now = irtp_list[execIrraNum], last = irtp_list[execIrraNum - 1];

                    if (now.Irradiance != last.Irradiance || now.Temperature != last.Temperature)
                    {
                        con.ExecuteReadCommand($"GPVGT {now.Irradiance.ToString(US_culture)},{now.Temperature.ToString(US_culture)}", 0);
                        DrawPhotovoltaicCurve(2, cbxMaterial.SelectedIndex + 1, VMP, PMP, now.Irradiance, now.Temperature);
                    }
                }
            }
            execIrraNum++;

            double v = double.Parse(lbVolt.Text), i = double.Parse(lbCurr.Text);
            double mpp = v * i;

            DrawRealChart(v, i, mpp);
            GenerateReport(v, i, mpp);
        }

        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            GetVI();
        }

        private void genReportTimer_Tick(object sender, EventArgs e)
        {
            // Output is still off on the first tick of a report run: the run starts here.
            if (!con.isOutput)
            {
                StartMPPTAction();
                DefaultRealChartParameter();
            }

            // A task clears isRunMppt when it has finished; the next one starts on the same tick.
            if (!con.isRunMppt)
                AllocateTask();

            // After the last task output goes off and the window is back to idle.
            if (!con.isRunMppt)
            {
                con.ExecuteReadCommand("GOUT 0", 0);
                con.ExecuteReadCommand("GPVSTATE 0", 0);
                con.isOutput = false;

                pollingTimer.Enabled = false;
                genReportTimer.Enabled = false;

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

            double v = double.Parse(lbVolt.Text), i = double.Parse(lbCurr.Text);
            double mpp = v * i;

            DrawRealChart(v, i, mpp);
            GenerateReport(v, i, mpp);
        }

        /// <summary>
        /// Writes the whole workbook to the report file, replacing the copy saved before.
        /// </summary>
        private void SaveExcel()
        {
            Directory.CreateDirectory(Application.StartupPath + @"\Report");

            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        private Connect con;
        private CultureInfo US_culture = new CultureInfo("en-US");

        private List<IRTP_Data> irtp_list = new List<IRTP_Data>();
        private List<PV_Data> photo_list = new List<PV_Data>();
        private List<StaticMPPT> staticMPPT_list = new List<StaticMPPT>();
        private List<DynamicMPPT> dynamicMPPT_List = new List<DynamicMPPT>();
        // Slow, fast and triangle ramp, set in Load.
        private DynamicMPPT SR, FR, TR;

        private List<string> FunctionNames = new List<string>();
        private string fileName = string.Empty;
        private IWorkbook workbook;
        private ISheet TF_StaticSheet, SCMC_StaticSheet, HEC_StaticSheet;
        private ISheet TF_DynamicSheet, SCMC_DynamicSheet, HEC_DynamicSheet;

        private int TaskIndex = 0, staticIrraIndex = 0, staticMPPTIndex = 0, dynamicTestIndex = 0;
        private int timerCount = 0, execIrraNum = 0, mpptCount = 0, chartPointIndex = 1;
        private double sumMpptW = 0;
        private string RunType = "None", TestType = "None", MaterialType = "TF";
        private double VMP = 0, PMP = 0;
        private bool isGenReport = false;
        private string ReportName = string.Empty;

        // Static results start at row 3, column 9 (J) and go left one column per irradiance;
        // dynamic results go down column 7 (H) from the row CreateDynamic_MPPT_TestData sets.
        private int StaticRowIndex = 3, StaticCellIndex = 9, DynamicRowIndex = 4, DynamicCellIndex = 7;

        // Run lengths of the report run, from the settings (locked while output is on), as in
        // EN50530: each static level lasts the static time, in whole minutes rounded up and at least
        // one, after the waiting time; each ramp starts with the waiting time at its initial value.
        private int MinuteToSecond = 60;
        private int StaticMin { get { return Math.Max(1, (int)Math.Ceiling((nudSHour.Value * 3600 + nudSMin.Value * 60 + nudSSec.Value) / MinuteToSecond)); } }
        private int StaticWaitingTime { get { return (int)nudWaitingTime.Value; } }
        private int DynamicWaitingTime { get { return (int)nudWaitingTime.Value; } }
        // Static levels in W/㎡ for 100, 75, 50, 30, 25, 20, 10 and 5 % of Pmax, columns J to C.
        private double[] StaticMPPTIrradiance = { 1000, 750, 500, 300, 250, 200, 100, 50 };
    }
}
