/*
 * Runs an MPPT test on a connected PVS from a WinForms form. The user first builds an
 * irradiance/temperature profile in irtp_list, either a flat static profile or a ramp-and-dwell
 * dynamic one, and picks an MPP voltage and power. btnExecute_Click checks that the implied
 * current is within limits, sends the setup commands through con and starts pollingTimer and
 * unitTestTimer. Each unitTestTimer tick then consumes one profile entry. It moves from the
 * "Stable" phase to "Test" after the waiting time and flags irradiance changes through isSendGT
 * for sending. It also pushes the live voltage and current to the chart and the report.
 * btnGenerate_Click instead loads an .xls template with NPOI, writes its formulas and hands the
 * checked test items to AllocateTask. The settings round-trip through a six-line text file in the
 * Config folder.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MPPT;
using NPOI;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.Util;
using NPOI.SS.UserModel;

namespace MPPT
{
    public partial class EN50530 : Form
    {
        /// <summary>
        /// Handles one profile second per tick. timerCount and execIrraNum are reset together and
        /// each rises by one per tick, so here they stay equal.
        /// </summary>
        private void unitTestTimer_Tick(object sender, EventArgs e)
        {
            // Once every entry has been used, calling btnExecute_Click while con.isOutput is true
            // takes its stop branch. Example: a 70-entry profile stops on the 71st tick.
            if (timerCount >= irtp_list.Count)
            {
                this.btnExecute_Click(null, null);
                return;
            }

            // Places the chart cursor on the entry about to be consumed, before execIrraNum is
            // advanced below.
            chart2.ChartAreas[0].CursorX.Position = irtp_list[execIrraNum].Sec;
            // timerCount is pre-incremented and shown as elapsed time by adding seconds to
            // midnight of the default DateTime. Example: 3725 ticks gives "01:02:05". Because of
            // the "HH" format the display wraps after 24 hours.
            lbExecuteTime.Text = (new DateTime()).AddSeconds(++timerCount).ToString("HH:mm:ss");
            
            // During the Stable phase nothing is flagged. On the tick where the count reaches the
            // waiting time, mpptCount and sumMpptW are cleared, so only the Test phase adds to
            // them. Example: a waiting time of 60 switches on the 60th tick.
            if (RunType == "Stable")
            {
                lbTestType.Text = "Stable";
                if (timerCount == nudWaitingTime.Value)
                {
                    mpptCount = 0;   sumMpptW = 0;
                    RunType = "Test";
                    lbTestType.Text = RunType;
                }
            }
            else if (TestType == "Dynamic")
            {
                // Only a change of irradiance from the previous entry sets isSendGT. Dwell entries
                // repeat the value and send nothing, and a change in temperature alone is ignored.
                // Entry 0 has no predecessor; its pair is sent as GPVGT when the run starts.
                if (execIrraNum != 0)
                {
                    if (irtp_list[execIrraNum].Irradiance != irtp_list[execIrraNum - 1].Irradiance)
                    {
                        ValueG = irtp_list[execIrraNum].Irradiance;
                        ValueT = irtp_list[execIrraNum].Temperature;
                        isSendGT = true;
                    }
                }
            }
            // Advanced on every tick, Stable ticks included, so the profile index keeps pace with
            // elapsed seconds.
            execIrraNum += 1;

            // Parses whatever the labels show, using the current culture. The stop branch resets
            // them to formatted zeros, so they stay parseable. Example: 400.0 V and 5.00 A give
            // 2000 W.
            double v = double.Parse(lbVolt.Text), i = double.Parse(lbCurr.Text);
            double mpp = v * i;

            DrawRealChart(v, i, mpp);
            GenerateReport(v, i, mpp);
        }

        /// <summary>
        /// Starts an automated report run. It validates the current limit, collects the checked
        /// test items, prepares the workbook from a template and then starts AllocateTask and
        /// genReportTimer.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            #region Check Connection
            if (!con.isConnect)
            {
                this.RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            #endregion

            
            // Returns silently while an MPPT run is already active, so two runs cannot overlap.
            if (con.isRunMppt)
            {
                return;
            }

            // The ceiling is 95% of the product's maximum current times the number of parallel
            // units. Each voltage point is checked as Pmax / V. Example: MaxCurr 10 A with 2 units
            // gives 19 A, and Pmax 4000 W / Vmin 200 V = 20 A is rejected. A voltage of zero would
            // throw DivideByZeroException in the decimal division.
            double limitCurr = con.EXECUTE_PRODUCT.MaxCurr * con.PARALLEL_NUMBER * 0.95;
            if ((nudPmax.Value / nudVmax.Value) > (decimal)limitCurr)
            {
                Library.ShowInformationMessageBox(string.Format("Pmax / Vmax is more than max current({0}) at the static tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                return;
            }

            if ((nudPmax.Value / nudVnom.Value) > (decimal)limitCurr)
            {
                Library.ShowInformationMessageBox(string.Format("Pmax / Vnom is more than max current({0}) at the static tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                return;
            }

            if ((nudPmax.Value / nudVmin.Value) > (decimal)limitCurr)
            {
                Library.ShowInformationMessageBox(string.Format("Pmax / Vmin is more than max current({0}) at the static tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                return;
            }

            if ((nudPmax.Value / nudDVmp.Value) > (decimal)limitCurr)
            {
                Library.ShowInformationMessageBox(string.Format("Pmax / Vmp is more than max current({0}) at the dynamic tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                return;
            }

            // Clears all progress indexes so the run starts from the first test item and the first
            // profile entry.
            staticIrraIndex = 0;
            dynamicTestIndex = 0;
            TaskIndex = 0;
            timerCount = 0;
            execIrraNum = 0;

            // FunctionNames lists the checked c-Si items first, then the TF items, each in its
            // group's Controls order. The cast requires every control in gbxSi and gbxTF to be a
            // CheckBox; any other control throws InvalidCastException.
            FunctionNames.Clear();
            for (int i = 0; i < gbxSi.Controls.Count; i++)
            {
                if (((CheckBox)gbxSi.Controls[i]).Checked)
                    FunctionNames.Add(gbxSi.Controls[i].Text);
            }

            for (int i = 0; i < gbxTF.Controls.Count; i++)
            {
                if (((CheckBox)gbxTF.Controls[i]).Checked)
                    FunctionNames.Add(gbxTF.Controls[i].Text);
            }
       
            if (FunctionNames.Count == 0)
            {
                Library.ShowInformationMessageBox("Please select a test item at least.");
                return;
            }

            // The name is rule plus a _yyyyMMdd_HHmmss timestamp, so runs started in different
            // seconds get separate files in the Report folder.
            fileName = Application.StartupPath + @"\Report\" + rule + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".xls";
         
            pollingTimer.Enabled = true;

            // Any rule other than "EN50530" falls back to the NBT32004 template. HSSFWorkbook
            // reads the whole stream into memory, so the template file can be closed right away.
            if (rule == "EN50530")
            {
                FileStream fs = new FileStream(Application.StartupPath + @"\Report\ReportTemplate\EN50530.xls", FileMode.Open, FileAccess.ReadWrite);
                workbook = new HSSFWorkbook(fs);
                fs.Close();
            }
            else
            {
                FileStream fs = new FileStream(Application.StartupPath + @"\Report\ReportTemplate\NBT32004.xls", FileMode.Open, FileAccess.ReadWrite);
                workbook = new HSSFWorkbook(fs);
                fs.Close();
            }

            // GetSheet returns null for a name the template lacks, and the GetRow calls below
            // would then throw NullReferenceException.
            cSi_StaticSheet     = workbook.GetSheet("c-Si Static MPPT");
            cSi_DynamicSheet    = workbook.GetSheet("c-Si Dynamic MPPT");
            cSi_SSSheet         = workbook.GetSheet("c-Si Start-up & Shut-down MPPT");

            TF_StaticSheet      = workbook.GetSheet("TF Static MPPT");
            TF_DynamicSheet     = workbook.GetSheet("TF Dynamic MPPT");
            TF_SSSheet          = workbook.GetSheet("TF Start-up & Shut-down MPPT");


            #region Rule Setting
            // Each pass writes a weighted sum into the second stored cell of rows 9-11 and rows
            // 14-16, both counted from zero. Pass i points at spreadsheet row 4+i. Example: i=0
            // puts a formula over C4..J4 into row index 9 and one over D4..J4 into row index 14.
            // Both sets of weights add up to 1.00: 0.03+0.06+0.13+0.1+0.48+0.2 and
            // 0.04+0.05+0.12+0.21+0.53+0.05.
            int times = 4;
            for (int i = 0; i < 3; i++)
            {
                cSi_StaticSheet.GetRow(9 + i).Cells[1].SetCellFormula(string.Format("0.03 * C{0} + 0.06 * D{0} + 0.13 * E{0} + 0.1 * G{0} + 0.48 * H{0} + 0.2 * J{0}", times));
                cSi_StaticSheet.GetRow(14 + i).Cells[1].SetCellFormula(string.Format("0.04 * D{0} + 0.05 * E{0} + 0.12 * G{0} + 0.21 * H{0} + 0.53 * I{0} + 0.05 * J{0}", times));

                TF_StaticSheet.GetRow(9 + i).Cells[1].SetCellFormula(string.Format("0.03 * C{0} + 0.06 * D{0} + 0.13 * E{0} + 0.1 * G{0} + 0.48 * H{0} + 0.2 * J{0}", times));
                TF_StaticSheet.GetRow(14 + i).Cells[1].SetCellFormula(string.Format("0.04 * D{0} + 0.05 * E{0} + 0.12 * G{0} + 0.21 * H{0} + 0.53 * I{0} + 0.05 * J{0}", times));

                times += 1;
            }

            // Averages column H using column G as the weights, over rows 5-15 here and rows 26-31
            // below. Example: G5=2, H5=0.9, G6=1, H6=0.6 gives (1.8+0.6)/3 = 0.8.
            cSi_DynamicSheet.GetRow(18).Cells[2].SetCellFormula("SUM(G5*H5,G6*H6,G7*H7,G8*H8,G9*H9,G10*H10,G11*H11,G12*H12,G13*H13,G14*H14,G15*H15) / SUM(G5:G15)");
            TF_DynamicSheet.GetRow(18).Cells[2].SetCellFormula("SUM(G5*H5,G6*H6,G7*H7,G8*H8,G9*H9,G10*H10,G11*H11,G12*H12,G13*H13,G14*H14,G15*H15) / SUM(G5:G15)");

            cSi_DynamicSheet.GetRow(34).Cells[2].SetCellFormula("SUM(G26*H26,G27*H27,G28*H28,G29*H29,G30*H30,G31*H31) / SUM(G26:G31)");
            TF_DynamicSheet.GetRow(34).Cells[2].SetCellFormula("SUM(G26*H26,G27*H27,G28*H28,G29*H29,G30*H30,G31*H31) / SUM(G26:G31)");
            #endregion

            // Called only after the indexes, FunctionNames and sheet fields above are set up,
            // since all of them are assigned in this method first.
            AllocateTask();

            genReportTimer.Enabled = true;

            // Both start buttons are disabled for the rest of the run, so a second run cannot be
            // started on top of it.
            btnExecute.Enabled = false;
            btnGenerate.Enabled = false;
            OutputOn();
        }

        /// <summary>
        /// Only raises enforceStopMppt. This handler stops no timer and sends no command itself.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)       //Enforce Stop
        {
            #region Check Connection
            if (!con.isConnect)
            {
                this.RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            #endregion

            enforceStopMppt = true;
        }

        /// <summary>
        /// Builds the static profile at a flat 1000 W/m2 and 25 °C: first one entry per waiting
        /// second, then one per stabilisation second, with Sec numbered from 1. Example: a waiting
        /// time of 60 and 0h 10m 0s gives s = 600, so 660 entries with Sec 1..660. The cast to int
        /// drops any fractional seconds.
        /// </summary>
        private void btnStaticIrrCurve_Click(object sender, EventArgs e)
        {
            #region Check Connection
            if (!con.isConnect)
            {
                this.RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            #endregion

            int s = (int)(nudSHour.Value * 60 * 60   +   nudSMin.Value * 60   +   nudSSec.Value);
            int Sec = 1;

            irtp_list.Clear();
            //Waiting time 1000W/m2
            for (int i = 0; i < nudWaitingTime.Value; i++)
                irtp_list.Add(new IRTP_Data() { Irradiance = 1000, Temperature = 25, Sec = Sec++ });
            //Stabilisation time 1000W/m2
            for (int i = 0; i < s; i++)
                irtp_list.Add(new IRTP_Data() { Irradiance = 1000, Temperature = 25, Sec = Sec++ });

            // Series 0 plots irradiance and series 1 plots temperature, both against Sec.
            Library.UpdateSeries<IRTP_Data>(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
            Library.UpdateSeries<IRTP_Data>(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");

            Library.CalculatorIRTPChartMax(chart2, irtp_list);
        }


        private void btnStaticTest_Click(object sender, EventArgs e)
        {
            #region Check Connection
            if (!con.isConnect)
            {
                this.RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            #endregion

            // The button name encodes two control names. Characters 3-6 follow "nud" in
            // pStaticVolt, and characters 7-8 follow "s" in pStaticPwr. Example: "btnVmaxP1"
            // selects nudVmax and sP1. A name shorter than nine characters throws
            // ArgumentOutOfRangeException.
            Button btn = (Button)sender;                        //Select Button

            string voltName = btn.Name.Substring(3, 4);         //For Getting Voltage Button Name = "btn" + Index + @"V"
            string pwrName = btn.Name.Substring(7, 2);         //For Getting Power Button Name = "btn" + Index + @"P"

            // Resets every button in the panel to the default colour and then greys the clicked
            // one, so only one point appears selected.
            for (int i = 0; i < pStaticBtn.Controls.Count; i++)
                pStaticBtn.Controls[i].BackColor = System.Drawing.SystemColors.Control;
            btn.BackColor = System.Drawing.Color.Gray;

            VMP = (double)((NumericUpDown)pStaticVolt.Controls[@"nud" + voltName]).Value;
            // The slider value is a percentage of Pmax. Example: Pmax 4000 W with a slider at 25
            // gives a PMP of 1000 W.
            PMP = (double)nudPmax.Value * (double)((NumericUpDown)pStaticPwr.Controls[@"s" + pwrName]).Value / 100;

            // Power is sent per parallel unit and formatted with US_culture so a '.' is used.
            // Example: 400 V and 1000 W with 2 units sends "GPVVMPPMP 400,500". The curve reads
            // irtp_list[0], so a profile must be built first; an empty list throws
            // ArgumentOutOfRangeException.
            con.ExecuteReadCommand("GPVVMPPMP " + VMP.ToString(US_culture) + "," + ((double)(PMP / con.PARALLEL_NUMBER)).ToString(US_culture), 0);
            DrawPhotovoltaicCurve(1, cbxMaterial.SelectedIndex + 1, VMP, PMP, irtp_list[0].Irradiance, irtp_list[0].Temperature);

            Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
        }

        /// <summary>
        /// Toggles on con.isOutput. When output is off it validates and starts a run; when it is on
        /// it stops the run, which is also how unitTestTimer_Tick ends one.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            #region Check Connection
            if (!con.isConnect)
            {
                this.RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            #endregion

            if (!con.isOutput)
            {
                double limitCurr = con.EXECUTE_PRODUCT.MaxCurr * con.PARALLEL_NUMBER * 0.95;

                // The limit checks depend on the selected tab. On the Report tab the click is
                // forwarded to btnGenerate_Click, which runs its own checks.
                if (tab1.SelectedTab.Text == "Static")
                {
                    if ((nudPmax.Value / nudVmax.Value) > (decimal)limitCurr)
                    {
                        Library.ShowInformationMessageBox(string.Format("Pmax / Vmax is more than max current({0}) at the static tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                        return;
                    }
                    if ((nudPmax.Value / nudVnom.Value) > (decimal)limitCurr)
                    {
                        Library.ShowInformationMessageBox(string.Format("Pmax / Vnom is more than max current({0}) at the static tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                        return;
                    }
                    if ((nudPmax.Value / nudVmin.Value) > (decimal)limitCurr)
                    {
                        Library.ShowInformationMessageBox(string.Format("Pmax / Vmin is more than max current({0}) at the static tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                        return;
                    }

                    TestType = "Static";
                    RunType = "Stable";
                }
                else if (tab1.SelectedTab.Text == "Dynamic")
                {
                    if ((nudPmax.Value / nudDVmp.Value) > (decimal)limitCurr)
                    {
                        Library.ShowInformationMessageBox(string.Format("Pmax / Vmp is more than max current({0}) at the dynamic tab.", limitCurr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString())));
                        return;
                    }

                    TestType = "Dynamic";
                    RunType = "Stable";
                }
                else if(tab1.SelectedTab.Text == "Report")
                {
                    btnGenerate_Click(null, null);
                    return;
                }

                // VMP and PMP both stay zero until a static point button or a dynamic radio button
                // has set them.
                if (VMP == 0 && PMP == 0)
                {
                    Library.ShowInformationMessageBox("Please select a test item to test.");
                    return;
                }

                // Counters are cleared here as well as in the tick handler, so a run never picks
                // up the totals of an earlier one.
                lbTestType.Text = RunType;
                execIrraNum = 0;
                mpptCount = 0;
                sumMpptW = 0;
                timerCount = 0;

                // The flags are set before any command is sent, so the limit checks at the top are
                // skipped on the next click, which becomes a stop.
                con.isRunMppt = true;
                con.isOutput = true;

                // Draws the curve with the first profile entry's irradiance and temperature, the
                // same pair the GPVGT command below sends.
                DrawPhotovoltaicCurve(1, cbxMaterial.SelectedIndex + 1, VMP, PMP, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                DefaultRealChartParameter();

                //Command
                con.ExecuteReadCommand("GPVFM 1," + (cbxMaterial.SelectedIndex + 1), 0);
                // Commands go in this order: material (the combo index plus 1, making it 1-based),
                // MPP point, starting G/T, PV state on, and output on last, so every parameter is
                // in place before output starts.
                con.ExecuteReadCommand("GPVVMPPMP " + VMP.ToString(US_culture) + "," + ((double)(PMP / con.PARALLEL_NUMBER)).ToString(US_culture), 0);
                con.ExecuteReadCommand("GPVGT " + irtp_list[0].Irradiance.ToString(US_culture) + "," + irtp_list[0].Temperature.ToString(US_culture), 0);
                con.ExecuteReadCommand("GPVSTATE 1", 0);
                con.ExecuteReadCommand("GOUT 1", 0);

                // Both timers run for the whole test, and unitTestTimer_Tick decides when it ends.
                pollingTimer.Enabled = true;
                unitTestTimer.Enabled = true;
                OutputOn();
            }
            else
            {
                //Command
                con.ExecuteReadCommand("GOUT 0", 0);
                // Output is switched off by the command just above, before the PV state is
                // cleared.
                con.ExecuteReadCommand("GPVSTATE 0", 0);

                con.isRunMppt = false;
                con.isOutput = false;
                // A step flagged for pollingTimer_Tick is dropped, so the next run starts without it.
                isSendGT = false;

                // Zeros are written with the product's decimal places so the labels still parse in
                // unitTestTimer_Tick. Example: VoltPoint 1 shows "0.0".
                lbVolt.Text = 0.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint.ToString());
                lbCurr.Text = 0.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString());
                lbPower.Text = 0.ToString("F2");
                chart1.Series[2].Points.Clear();
                chart1.Series[3].Points.Clear();

                // genReportTimer is stopped too, so a run started from btnGenerate_Click also
                // halts here.
                pollingTimer.Enabled = false;
                unitTestTimer.Enabled = false;
                genReportTimer.Enabled = false;

                // A position of -1 moves the cursor off the profile, whose Sec values start at 1.
                chart2.ChartAreas[0].CursorX.Position = -1;
                lbTestType.Text = "None";
                lbExecuteTime.Text = "00:00:00";
                OutputOff();
            }
        }

        /// <summary>
        /// Writes six "Label = value" lines. btnRead_Click reads them back by line position, not by
        /// label, so their order must stay fixed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                CheckConfigDirectory();
                dlg.Filter = "Text File(*.txt)|*.txt";
                dlg.FileName = "Untitle";
                dlg.InitialDirectory = Application.StartupPath + @"\Config";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Closing the writer also closes the stream returned by the dialog.
                    StreamWriter wr = new StreamWriter(dlg.OpenFile());
                    wr.WriteLine("PMAX          = {0}", nudPmax.Value.ToString(US_culture));
                    wr.WriteLine("Waiting Time  = {0}", nudWaitingTime.Value.ToString(US_culture));
                    wr.WriteLine("Static ET     = {0},{1},{2}", nudSHour.Value.ToString(US_culture), nudSMin.Value.ToString(US_culture), nudSSec.Value);
                    wr.WriteLine("Static PL     = {0},{1},{2},{3},{4},{5},{6},{7}", 
                        sP1.Value.ToString(US_culture), sP2.Value.ToString(US_culture), sP3.Value.ToString(US_culture), sP4.Value.ToString(US_culture), sP5.Value.ToString(US_culture), sP6.Value.ToString(US_culture), sP7.Value.ToString(US_culture), sP8.Value.ToString(US_culture));
                    wr.WriteLine("Static VMP    = {0},{1},{2}", nudVmax.Value.ToString(US_culture), nudVnom.Value.ToString(US_culture), nudVmin.Value.ToString(US_culture));
                    wr.WriteLine("Dynamic VMP   = {0}",nudDVmp.Value.ToString(US_culture));
                    wr.Close(); wr.Dispose();

                    MessageBox.Show("Complelted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Reads the six lines by index and takes the text after the first '=' on each.
        /// Comma-separated fields are split by position.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The action will overwrite current values.\nAre you sure?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    CheckConfigDirectory();
                    dlg.Filter = "Text File(*.txt)|*.txt";
                    dlg.InitialDirectory = Application.StartupPath + @"\Config";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string[] sga = File.ReadAllLines(dlg.FileName);

                        try
                        {

                            // Under de-DE the '.' written by btnSave_Click is swapped for ',' so a
                            // current-culture decimal.Parse accepts it. Example: "12.5" becomes
                            // "12,5". Other cultures parse the text unchanged.
                            if (System.Globalization.CultureInfo.CurrentCulture.Name == "de-DE")
                            {
                                nudPmax.Value       = decimal.Parse(sga[0].Split('=')[1].Trim().ToString().Replace('.', ','));
                                nudWaitingTime.Value = decimal.Parse(sga[1].Split('=')[1].Trim().ToString().Replace('.', ','));

                                string[] sStaticST = sga[2].Split('=')[1].Trim().Split(',');
                                nudSHour.Value      =decimal.Parse(sStaticST[0].ToString().Replace('.', ','));
                                nudSMin.Value       = decimal.Parse(sStaticST[1].ToString().Replace('.', ','));
                                nudSSec.Value       = decimal.Parse(sStaticST[2].ToString().Replace('.', ','));

                                string[] sStaticPL = sga[3].Split('=')[1].Trim().Split(',');
                                sP1.Value           = decimal.Parse(sStaticPL[0].ToString().Replace('.', ','));
                                sP2.Value           = decimal.Parse(sStaticPL[1].ToString().Replace('.', ','));
                                sP3.Value           = decimal.Parse(sStaticPL[2].ToString().Replace('.', ','));
                                sP4.Value           = decimal.Parse(sStaticPL[3].ToString().Replace('.', ','));
                                sP5.Value           = decimal.Parse(sStaticPL[4].ToString().Replace('.', ','));
                                sP6.Value           = decimal.Parse(sStaticPL[5].ToString().Replace('.', ','));
                                sP7.Value           = decimal.Parse(sStaticPL[6].ToString().Replace('.', ','));
                                sP8.Value           = decimal.Parse(sStaticPL[7].ToString().Replace('.', ','));


                                string[] sStaticVMP = sga[4].Split('=')[1].Trim().Split(',');
                                nudVmax.Value       = decimal.Parse(sStaticVMP[0].ToString().Replace('.', ','));
                                nudVnom.Value       = decimal.Parse(sStaticVMP[1].ToString().Replace('.', ','));
                                nudVmin.Value       = decimal.Parse(sStaticVMP[2].ToString().Replace('.', ','));

                                nudDVmp.Value       = decimal.Parse(sga[5].Split('=')[1].Trim().ToString().Replace('.', ','));

                            }
                            else
                            {
                                nudPmax.Value       = decimal.Parse(sga[0].Split('=')[1].Trim());
                                nudWaitingTime.Value = decimal.Parse(sga[1].Split('=')[1].Trim());

                                string[] sStaticST = sga[2].Split('=')[1].Trim().Split(',');
                                nudSHour.Value      =decimal.Parse(sStaticST[0]);
                                nudSMin.Value       = decimal.Parse(sStaticST[1]);
                                nudSSec.Value       = decimal.Parse(sStaticST[2]);

                                string[] sStaticPL = sga[3].Split('=')[1].Trim().Split(',');
                                sP1.Value           = decimal.Parse(sStaticPL[0]);
                                sP2.Value           = decimal.Parse(sStaticPL[1]);
                                sP3.Value           = decimal.Parse(sStaticPL[2]);
                                sP4.Value           = decimal.Parse(sStaticPL[3]);
                                sP5.Value           = decimal.Parse(sStaticPL[4]);
                                sP6.Value           = decimal.Parse(sStaticPL[5]);
                                sP7.Value           = decimal.Parse(sStaticPL[6]);
                                sP8.Value           = decimal.Parse(sStaticPL[7]);


                                string[] sStaticVMP = sga[4].Split('=')[1].Trim().Split(',');
                                nudVmax.Value       = decimal.Parse(sStaticVMP[0]);
                                nudVnom.Value       = decimal.Parse(sStaticVMP[1]);
                                nudVmin.Value       = decimal.Parse(sStaticVMP[2]);

                                nudDVmp.Value = decimal.Parse(sga[5].Split('=')[1].Trim());
                            }
                            
                            MessageBox.Show("Complelted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch
                        {
                            MessageBox.Show("Data format error.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the Config folder under the startup path before either file dialog opens it as
        /// the initial directory.
        /// </summary>
        private void CheckConfigDirectory()
        {
            if (!Directory.Exists(Application.StartupPath + @"\Config"))
                Directory.CreateDirectory(Application.StartupPath + @"\Config");
        }

        private void cmsChart_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Library.ContextMenuStripItemClickFromChart(sender, e);
        }

        /// <summary>
        /// Each toggle also clears ReportName.
        /// </summary>
        private void ckbGenReport_CheckedChanged(object sender, EventArgs e)
        {
            isGenReport = ckbGenReport.Checked ? true : false;
            ReportName = string.Empty;
        }

        /// <summary>
        /// Setting the maxima and intervals to NaN returns those axes to automatic scaling after a
        /// selection.
        /// </summary>
        private void chart1_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            chart1.ChartAreas[0].AxisX.Maximum = double.NaN;
            chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
            chart1.ChartAreas[0].AxisY2.Maximum = double.NaN;

            chart1.ChartAreas[0].AxisX.Interval = double.NaN;
            chart1.ChartAreas[0].AxisY.Interval = double.NaN;
            chart1.ChartAreas[0].AxisY2.Interval = double.NaN;
        }

        private void Main_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The part of the radio button's name after its first seven characters is a 1-based index
        /// into dynamicMPPT_1050_List. Example: "rb1050_3" picks element 2.
        /// </summary>
        private void rb1050_Click(object sender, EventArgs e)
        {
            #region Check Connection
            if (!con.isConnect)
            {
                this.RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            #endregion

            RadioButton rb  = (RadioButton)sender;
            int i           = int.Parse(rb.Name.Substring(7));
            int Sec = 1;

            //Multi-trapezoidal
            irtp_list.Clear();
            //Waiting time 100W/m2
            for (int s = 0; s < nudWaitingTime.Value; s++)
                irtp_list.Add(new IRTP_Data() { Irradiance = 100, Temperature = 25, Sec = Sec++ });

            VMP = (double)nudDVmp.Value;
            PMP = (double)nudPmax.Value;

            DynamicMPPT dynamic_1050 = dynamicMPPT_1050_List[i-1];

            for (int j = 0; j < dynamic_1050.Run; j++)
            {
                double d;

                for (int r = 1; r <= dynamic_1050.Ramp; r++)
                {
                    d = irtp_list[irtp_list.Count - 1].Irradiance + dynamic_1050.Slop;
                    irtp_list.Add(new IRTP_Data() { Irradiance = d, Temperature = 25, Sec = Sec++ });
                }
                for (int w = 1; w <= dynamic_1050.Dwell; w++)
                    irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25, Sec = Sec++ });
                

                for (int r = 1; r <= dynamic_1050.Ramp; r++)
                {
                    d = irtp_list[irtp_list.Count - 1].Irradiance - dynamic_1050.Slop;
                    irtp_list.Add(new IRTP_Data() { Irradiance = d, Temperature = 25, Sec = Sec++ });
                }

                for (int w = 1; w <= dynamic_1050.Dwell; w++)
                    irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25, Sec = Sec++ });
            }

            // The device receives the profile's starting 100 W/m2, 25 °C at once. The preview
            // curve is drawn at a fixed 500 W/m2.
            con.ExecuteReadCommand("GPVGT " + 100.ToString(US_culture) + "," + 25.ToString(US_culture), 0);
            DrawPhotovoltaicCurve(1, cbxMaterial.SelectedIndex + 1, VMP, PMP, 500, 25);

            Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
            // The chart maxima are computed from the new lists before the series are refilled.
            Library.CalculatorIRTPChartMax(chart2, irtp_list);

            Library.UpdateSeries<IRTP_Data>(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
            Library.UpdateSeries<IRTP_Data>(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
        }

        /// <summary>
        /// Works like rb1050_Click but starts at 300 W/m2 and reads dynamicMPPT_30100_List. The
        /// index is the part of the name after its first eight characters, and the preview curve is
        /// drawn at 1000 W/m2.
        /// </summary>
        private void rb30100_Click(object sender, EventArgs e)
        {
            #region Check Connection
            if (!con.isConnect)
            {
                this.RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            #endregion

            RadioButton rb = (RadioButton)sender;
            int i = int.Parse(rb.Name.Substring(8));
            int Sec = 1;

            irtp_list.Clear();
            //Waiting time 300W/m2
            for (int s = 0; s < nudWaitingTime.Value; s++)
                irtp_list.Add(new IRTP_Data() { Irradiance = 300, Temperature = 25, Sec = Sec++ });

            VMP = (double)nudDVmp.Value;
            PMP = (double)nudPmax.Value;

            DynamicMPPT dynamic_30100 = dynamicMPPT_30100_List[i - 1];

            for (int j = 0; j < dynamic_30100.Run; j++)
            {
                double d;

                for (int r = 1; r <= dynamic_30100.Ramp; r++)
                {
                    d = irtp_list[irtp_list.Count - 1].Irradiance + dynamic_30100.Slop;
                    irtp_list.Add(new IRTP_Data() { Irradiance = d, Temperature = 25, Sec = Sec++ });
                }
                for (int w = 1; w <= dynamic_30100.Dwell; w++)
                   irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25, Sec = Sec++ });

                for (int r = 1; r <= dynamic_30100.Ramp; r++)
                {
                    d = irtp_list[irtp_list.Count - 1].Irradiance - dynamic_30100.Slop;
                    irtp_list.Add(new IRTP_Data() { Irradiance = d, Temperature = 25, Sec = Sec++ });
                }

                for (int w = 1; w <= dynamic_30100.Dwell; w++)
                    irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25, Sec = Sec++ });
            }

            con.ExecuteReadCommand("GPVGT " + 300.ToString(US_culture) + "," + 25.ToString(US_culture), 0);
            DrawPhotovoltaicCurve(1, cbxMaterial.SelectedIndex + 1, VMP, PMP, 1000, 25);

            Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
            Library.CalculatorIRTPChartMax(chart2, irtp_list);

            Library.UpdateSeries<IRTP_Data>(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
            Library.UpdateSeries<IRTP_Data>(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
        }
    }
}
