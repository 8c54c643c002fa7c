/*
 * Drives a photovoltaic MPPT test from the form: it builds an irradiance/temperature profile in
 * irtp_list and plots it on chart2, picks a working point into VMP and PMP, and sends GPV text
 * commands through con to start or stop output. A test item must be chosen before Execute (a
 * static button, or a dynamic checkbox that also builds irtp_list), because Execute rejects VMP
 * and PMP both zero and reads irtp_list[0]. Settings round-trip through a six-line text file in
 * the Config folder. AllocateTask walks FunctionNames through TaskIndex and fills staticMPPT_list
 * and the static report sheets for each queued task.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace MPPT
{
    public partial class SANDIA : Form
    {
        /// <summary>
        /// Builds a flat profile at 1000 irradiance and 50 temperature: first one point per
        /// waiting-time second, then one per second of the static duration, numbering Sec from 1
        /// without a gap.
        /// </summary>
        private void btnStaticIrrCurve_Click(object sender, EventArgs e)
        {
            // Every device-facing handler starts with this guard: RecoverObject runs, the user is
            // told to reconnect, and nothing is sent.
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }

            // Turns the hour/minute/second inputs into seconds; for example, 0 h 1 min 30 s gives
            // 90, and with a waiting time of 5 the list ends at Sec 95.
            int sec = (int)(nudSHour.Value * 60 * 60 + nudSMin.Value * 60 + nudSSec.Value);
            int i = 1;

            // The list is rebuilt on every click, so repeated clicks do not stack profiles.
            irtp_list.Clear();

            for (int j = 0; j < nudWaitingTime.Value; j++)
                irtp_list.Add(new IRTP_Data { Irradiance = 1000, Temperature = 50, Sec = i++ });

            for (int j = 0; j < sec; j++)
                irtp_list.Add(new IRTP_Data { Irradiance = 1000, Temperature = 50, Sec = i++ });

            // Both series plot from the same list against Sec; the axis maxima are recalculated
            // afterwards so the new profile fits.
            Library.UpdateSeries(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
            Library.UpdateSeries(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
            Library.CalculatorIRTPChartMax(chart2, irtp_list);
        }

        private void btnStaticTest_Click(object sender, EventArgs e)
        {
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }

            // The button name encodes both choices. For btnVmaxP1, Substring(3,4) gives "Vmax" and
            // Substring(7,2) gives "P1", which select nudVmax and sP1 below.
            Button button = (Button)sender;
            string v = button.Name.Substring(3, 4);
            string s = button.Name.Substring(7, 2);

            // Clears every highlight in the panel so only the pressed button stays gray.
            for (int i = 0; i < pStaticBtn.Controls.Count; i++)
                pStaticBtn.Controls[i].BackColor = SystemColors.Control;

            button.BackColor = Color.Gray;

            VMP = (double)((NumericUpDown)pStaticVolt.Controls["nud" + v]).Value;
            // The power level is a percentage of Pmax; with Pmax 1000 and sP1 at 50, PMP is 500.
            PMP = (double)nudPmax.Value * (double)((NumericUpDown)pStaticPwr.Controls["s" + s]).Value / 100;

            // The power sent is per parallel unit, and US culture keeps '.' as the decimal
            // separator in the command text whatever the system locale.
            con.ExecuteReadCommand($"GPVVMPPMP {VMP.ToString(US_culture)},{(PMP / con.PARALLEL_NUMBER).ToString(US_culture)}", 0);
            // Draws at the first profile point, so irtp_list must already hold at least one entry.
            DrawPhotovoltaicCurve(2, cbxMaterial.SelectedIndex + 1, VMP, PMP, irtp_list[0].Irradiance, irtp_list[0].Temperature);
            Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
        }

        /// <summary>
        /// Toggles output: con.isOutput chooses between the start path and the stop path.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }
            if (!con.isOutput)
            {
                // The current limit is 95% of the product's maximum current times the parallel
                // count; for example, 10 A and 2 units give 19 A.
                double compare = con.EXECUTE_PRODUCT.MaxCurr * con.PARALLEL_NUMBER * 0.95;

                if (tab1.SelectedTab.Text == "Static")
                {
                    // Pmax divided by each static voltage is the current needed at that point, so
                    // all three voltages must stay under the limit before output starts.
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

                    TestType = "Static";
                    RunType = "Stable";
                }
                else if (tab1.SelectedTab.Text == "Dynamic")
                {
                    if ((double)(nudPmax.Value / nudDVmp.Value) > compare)
                    {
                        Library.ShowInformationMessageBox($"Pmax / Vmp is more than max current({compare.ToString($"F{con.EXECUTE_PRODUCT.CurrPoint}")}) at the dynamic tab.");
                        return;
                    }

                    TestType = "Dynamic";
                    RunType = "Stable";
                }
                else if (tab1.SelectedTab.Text == "Report")
                {
                    // The Report tab only generates a report and never starts output.
                    btnGenerate_Click(null, null);
                    return;
                }

                // VMP and PMP are set only by a static button or a dynamic checkbox; both at zero
                // means no item was picked.
                if (VMP == 0 && PMP == 0)
                {
                    Library.ShowInformationMessageBox("Please select a test item to test.");
                    return;
                }

                lbTestType.Text = RunType;
                // Resets the counters and the time count that the timers build up during a run.
                execIrraNum = 0;
                mpptCount = 0;
                sumMpptW = 0;
                timerCount = 0;
                con.isRunMppt = true;
                con.isOutput = true;

                DrawPhotovoltaicCurve(2, cbxMaterial.SelectedIndex + 1, VMP, PMP, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                DefaultRealChartParameter();

                // Order of commands: material, working point, first irradiance and temperature,
                // state on, then output on.
                con.ExecuteReadCommand($"GPVFM 2,{cbxMaterial.SelectedIndex + 1}", 0);
                con.ExecuteReadCommand($"GPVVMPPMP {VMP.ToString(US_culture)},{(PMP / con.PARALLEL_NUMBER).ToString(US_culture)}", 0);
                con.ExecuteReadCommand($"GPVGT {irtp_list[0].Irradiance.ToString(US_culture)},{irtp_list[0].Temperature.ToString(US_culture)}", 0);
                con.ExecuteReadCommand($"GPVSTATE 1", 200);
                con.ExecuteReadCommand($"GOUT 1", 0);

                // Timers start only after the device has been told to output, so polling reads a
                // running test.
                pollingTimer.Enabled = true;
                unitTestTimer.Enabled = true;

                OutputOn();
            }
            else
            {
                // Stopping reverses the start order: output is turned off before the state.
                con.ExecuteReadCommand($"GOUT 0", 0);
                con.ExecuteReadCommand($"GPVSTATE 0", 0);
                con.isRunMppt = false;
                con.isOutput = false;

                // Readings reset to zero with the product's decimal places for voltage and
                // current.
                lbVolt.Text = 0.ToString($"F{con.EXECUTE_PRODUCT.VoltPoint}");
                lbCurr.Text = 0.ToString($"F{con.EXECUTE_PRODUCT.CurrPoint}");
                lbPower.Text = 0.ToString("F2");

                // Series 2 and 3 hold the live points of the run; the profile and curve series
                // stay.
                chart1.Series[2].Points.Clear();
                chart1.Series[3].Points.Clear();

                pollingTimer.Enabled = false;
                unitTestTimer.Enabled = false;
                // The report timer is stopped here too, even though this method never starts it.
                genReportTimer.Enabled = false;

                // A cursor at -1 lies before the first Sec value, 1, so it no longer marks a
                // profile point.
                chart2.ChartAreas[0].CursorX.Position = -1;

                lbTestType.Text = "None";
                lbExecuteTime.Text = "00:00:00";
                OutputOff();
            }
        }

        /// <summary>
        /// Writes the settings as "label = values" lines; btnRead reads them back by line position,
        /// so the order of these lines must stay the same.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFile = new SaveFileDialog())
            {
                CheckConfigDirectory();

                saveFile.Filter = "Text File(*.txt)|*.txt";
                saveFile.FileName = "Untitle";
                saveFile.InitialDirectory = Application.StartupPath + @"\Config";

                if (saveFile.ShowDialog() != DialogResult.OK)
                    return;

                // Writes to the stream opened by the dialog on the chosen file.
                var sw = new StreamWriter(saveFile.OpenFile());

                sw.WriteLine($"PMAX          = {nudPmax.Value.ToString(US_culture)}");
                sw.WriteLine($"Waiting Time  = {nudWaitingTime.Value.ToString(US_culture)}");
                sw.WriteLine($"Static ET     = {nudSHour.Value.ToString(US_culture)},{nudSMin.Value.ToString(US_culture)},{nudSSec.Value.ToString(US_culture)}");
                sw.WriteLine($"Static PL     = {sP1.Value.ToString(US_culture)},{sP2.Value.ToString(US_culture)},{sP3.Value.ToString(US_culture)},{sP4.Value.ToString(US_culture)},{sP5.Value.ToString(US_culture)},{sP6.Value.ToString(US_culture)},{sP7.Value.ToString(US_culture)},{sP8.Value.ToString(US_culture)}");
                sw.WriteLine($"Static VMP    = {nudVmax.Value.ToString(US_culture)},{nudVnom.Value.ToString(US_culture)},{nudVmin.Value.ToString(US_culture)}");
                sw.WriteLine($"Dynamic VMP   = {nudDVmp.Value}");

                sw.Close();
                sw.Dispose();

                MessageBox.Show("Complelted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reads the six lines written by btnSave by index, taking the text after '=' and splitting
        /// on ','.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The action will overwrite current values.\nAre you sure?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            using (OpenFileDialog openFile = new OpenFileDialog())
            {
                CheckConfigDirectory();

                openFile.Filter = "Text File(*.txt)|*.txt";
                openFile.InitialDirectory = Application.StartupPath + @"\Config";

                if (openFile.ShowDialog() != DialogResult.OK)
                    return;

                string[] txt = File.ReadAllLines(openFile.FileName);

                try
                {
                    // decimal.Parse follows the current culture, so under de-DE the '.' in the
                    // file is replaced by ',' first; other cultures parse the text as written.
                    if(CultureInfo.CurrentCulture.Name == "de-DE")
                    {
                        nudPmax.Value = decimal.Parse(txt[0].Split('=')[1].Trim().ToString().Replace('.', ','));
                        nudWaitingTime.Value = decimal.Parse(txt[1].Split('=')[1].Trim().ToString().Replace('.', ','));

                        string[] sTime = txt[2].Split('=')[1].Trim().Split(',');
                        nudSHour.Value = decimal.Parse(sTime[0].ToString().Replace('.', ','));
                        nudSMin.Value = decimal.Parse(sTime[1].ToString().Replace('.', ','));
                        nudSSec.Value = decimal.Parse(sTime[2].ToString().Replace('.', ','));

                        string[] pl = txt[3].Split('=')[1].Trim().Split(',');
                        sP1.Value = decimal.Parse(pl[0].ToString().Replace('.', ','));
                        sP2.Value = decimal.Parse(pl[1].ToString().Replace('.', ','));
                        sP3.Value = decimal.Parse(pl[2].ToString().Replace('.', ','));
                        sP4.Value = decimal.Parse(pl[3].ToString().Replace('.', ','));
                        sP5.Value = decimal.Parse(pl[4].ToString().Replace('.', ','));
                        sP6.Value = decimal.Parse(pl[5].ToString().Replace('.', ','));
                        sP7.Value = decimal.Parse(pl[6].ToString().Replace('.', ','));
                        sP8.Value = decimal.Parse(pl[7].ToString().Replace('.', ','));

                        string[] vmp = txt[4].Split('=')[1].Trim().Split(',');
                        nudVmax.Value = decimal.Parse(vmp[0].ToString().Replace('.', ','));
                        nudVnom.Value = decimal.Parse(vmp[1].ToString().Replace('.', ','));
                        nudVmin.Value = decimal.Parse(vmp[2].ToString().Replace('.', ','));
                       
                        nudDVmp.Value = decimal.Parse(txt[5].Split('=')[1].Trim().ToString().Replace('.', ','));
                    }
                    else
                    {
                        nudPmax.Value = decimal.Parse(txt[0].Split('=')[1].Trim());
                        nudWaitingTime.Value = decimal.Parse(txt[1].Split('=')[1].Trim());

                        string[] sTime = txt[2].Split('=')[1].Trim().Split(',');
                        nudSHour.Value = decimal.Parse(sTime[0]);
                        nudSMin.Value = decimal.Parse(sTime[1]);
                        nudSSec.Value = decimal.Parse(sTime[2]);

                        string[] pl = txt[3].Split('=')[1].Trim().Split(',');
                        sP1.Value = decimal.Parse(pl[0]);
                        sP2.Value = decimal.Parse(pl[1]);
                        sP3.Value = decimal.Parse(pl[2]);
                        sP4.Value = decimal.Parse(pl[3]);
                        sP5.Value = decimal.Parse(pl[4]);
                        sP6.Value = decimal.Parse(pl[5]);
                        sP7.Value = decimal.Parse(pl[6]);
                        sP8.Value = decimal.Parse(pl[7]);

                        string[] vmp = txt[4].Split('=')[1].Trim().Split(',');
                        nudVmax.Value = decimal.Parse(vmp[0]);
                        nudVnom.Value = decimal.Parse(vmp[1]);
                        nudVmin.Value = decimal.Parse(vmp[2]);

                        nudDVmp.Value = decimal.Parse(txt[5].Split('=')[1].Trim());
                    }

                    MessageBox.Show("Complelted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Data format error.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Makes sure the folder used as the initial directory of the save and open dialogs exists.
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
        /// The flag follows the checkbox, and the report name is cleared on every change either
        /// way.
        /// </summary>
        private void ckbGenReport_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbGenReport.Checked)
                isGenReport = true;
            else
                isGenReport = false;

            ReportName = string.Empty;
        }

        /// <summary>
        /// NaN hands maximum and interval back to automatic scaling after a zoom selection on
        /// chart1.
        /// </summary>
        private void chart1_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            chart1.ChartAreas[0].AxisX.Maximum = Double.NaN;
            chart1.ChartAreas[0].AxisY.Maximum = Double.NaN;
            chart1.ChartAreas[0].AxisY2.Maximum = Double.NaN;

            chart1.ChartAreas[0].AxisX.Interval = Double.NaN;
            chart1.ChartAreas[0].AxisY.Interval = Double.NaN;
            chart1.ChartAreas[0].AxisY2.Interval = Double.NaN;
        }

        private void Main_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking a dynamic box builds a ramp profile from the matching DynamicMPPT settings;
        /// unchecking restores the default chart.
        /// </summary>
        private void cbDynamic_Click(object sender, EventArgs e)
        {
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }

            CheckBox cb = (CheckBox)sender;

            if (cb.Checked)
            {
                int i = 1;
                double x = 0, y = 0;

                irtp_list.Clear();

                // Dynamic tests use the dynamic Vmp together with the shared Pmax.
                VMP = (double)nudDVmp.Value;
                PMP = (double)nudPmax.Value;

                DynamicMPPT dm = new DynamicMPPT();

                // The checkbox name picks SR, FR or TR; any other name keeps a new default
                // DynamicMPPT.
                if (cb.Name == "cbxSR")
                    dm = SR;
                else if (cb.Name == "cbxFR")
                    dm = FR;
                else if (cb.Name == "cbxTR")
                    dm = TR;

                // The waiting period holds the initial irradiance and temperature.
                for (int j = 0; j < nudWaitingTime.Value; j++)
                    irtp_list.Add(new IRTP_Data { Irradiance = dm.InitialValue, Temperature = dm.InitialValue_T, Sec = i++ });

                // Sends a fixed irradiance of 100 and temperature of 50 to the device, whatever
                // the profile values are.
                con.ExecuteReadCommand("GPVGT 100,50", 0);

                // Each run climbs Ramp steps and then descends Ramp steps; with an initial value
                // of 100, Slop 10 and Ramp 3, one run gives 110, 120, 130, 120, 110, 100.
                for (int j = 0; j < dm.Run; j++)
                {
                    for (int k = 1; k <= dm.Ramp; k++)
                        irtp_list.Add(new IRTP_Data { Irradiance = dm.InitialValue + (dm.Slop * k), Temperature = dm.InitialValue_T + (dm.Slop_T * k), Sec = i++ });

                    // Keeps the peak so the descent mirrors the climb from that peak, for
                    // temperature as well as irradiance.
                    x = irtp_list[irtp_list.Count - 1].Irradiance;
                    y = irtp_list[irtp_list.Count - 1].Temperature;

                    for (int k = 1; k <= dm.Ramp; k++)
                        irtp_list.Add(new IRTP_Data { Irradiance = x - (dm.Slop * k), Temperature = y - (dm.Slop_T * k), Sec = i++ });
                }

                // The curve is drawn at 1000 and 50 here, not at the first profile point.
                DrawPhotovoltaicCurve(2, cbxMaterial.SelectedIndex + 1, (double)nudDVmp.Value, (double)nudPmax.Value, 1000, 50);
                Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                Library.CalculatorIRTPChartMax(chart2, irtp_list);
                Library.UpdateSeries(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
                Library.UpdateSeries(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
            }
            else
            {
                DefaultChart();
            }
        }

        private void cbxMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }

            // The combo index is zero-based while the command expects the material starting at 1.
            if (con != null)
                con.ExecuteReadCommand($"GPVFM 2,{cbxMaterial.SelectedIndex + 1}", 200);

            TriggerChartUpdate();
        }

        /// <summary>
        /// Changing tabs is refused while output is on; without a connection the tab still changes
        /// but nothing is reset.
        /// </summary>
        private void tab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (con.isOutput)
            {
                e.Cancel = true;
                return;
            }

            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
                return;
            }

            // Clears the dynamic selections and the highlights of all 24 static buttons (three
            // voltages by eight power levels).
            DefaultChart();
            cbxSR.Checked = cbxFR.Checked = cbxTR.Checked = false;

            for (int i = 1; i <= 8; i++)
            {
                pStaticBtn.Controls[$"btnVmaxP{i}"].BackColor = SystemColors.Control;
                pStaticBtn.Controls[$"btnVnomP{i}"].BackColor = SystemColors.Control;
                pStaticBtn.Controls[$"btnVminP{i}"].BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Any numeric input change redraws the charts.
        /// </summary>
        private void nud_ValueChanged(object sender, EventArgs e)
        {

            TriggerChartUpdate();
        }

        /// <summary>
        /// Takes the next queued function name, sets the material and test type from substrings in
        /// it, prepares its data and advances TaskIndex; at the end of the queue it resets the
        /// index and returns false.
        /// </summary>
        private bool AllocateTask()
        {
            if (TaskIndex < FunctionNames.Count)
            {
                if (FunctionNames[TaskIndex].Contains("TF"))
                    MaterialType = "TF";
                else if (FunctionNames[TaskIndex].Contains("SCMC"))
                    MaterialType = "SCMC";
                else if (FunctionNames[TaskIndex].Contains("HEC"))
                    MaterialType = "HEC";

                if (FunctionNames[TaskIndex].Contains("Static"))
                {
                    CreateStaticMPPT_TestData();
                    // Static results start at row 3 and cell 9, the same first row that
                    // CreateStaticMPPT_TestData labels.
                    StaticRowIndex = 3;
                    StaticCellIndex = 9;
                    staticMPPTIndex = 0;

                    TestType = "Static";
                    RunType = "Stable";
                }
                else if (FunctionNames[TaskIndex].Contains("Ramp"))
                {
                    CreateDynamic_MPPT_TestData(FunctionNames[TaskIndex]);

                    TestType = "Dynamic";
                    RunType = "Stable";
                }

                // Titles the profile chart with the task name before TaskIndex moves on.
                chart2.Titles[0].Text = FunctionNames[TaskIndex];
                con.isRunMppt = true;

                TaskIndex++;
                return true;
            }
            else
            {
                TaskIndex = 0;
                con.isRunMppt = false;
                return false;
            }
        }

        /// <summary>
        /// Builds three static points (Vmax, Vnom and Vmin, each at Pmax) for the current material
        /// and labels rows 3 to 5 of that material's static sheet.
        /// </summary>
        private void CreateStaticMPPT_TestData()
        {
            staticMPPT_list.Clear();
            staticMPPT_list = null;
            staticMPPT_list = new List<StaticMPPT>();

            if (MaterialType == "TF")
            {
                staticMPPT_list.Add(new StaticMPPT { Tech = "TF", VMP = nudVmax.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT { Tech = "TF", VMP = nudVnom.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT { Tech = "TF", VMP = nudVmin.Value, PMP = nudPmax.Value });

                for (int i = 0; i < staticMPPT_list.Count; i++)
                {
                    // Appends the voltage, formatted with the product's voltage decimals, to the
                    // text already in column 0; with one decimal and Vmax 350 the text gains
                    // "350.0".
                    ICell testCell = TF_StaticSheet.GetRow(i + 3).Cells[0];
                    testCell.SetCellValue($"{testCell.StringCellValue}{staticMPPT_list[i].VMP.ToString($"F{con.EXECUTE_PRODUCT.VoltPoint}")}");
                }
            }
            else if (MaterialType == "SCMC")
            {
                staticMPPT_list.Add(new StaticMPPT { Tech = "SCMC", VMP = nudVmax.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT { Tech = "SCMC", VMP = nudVnom.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT { Tech = "SCMC", VMP = nudVmin.Value, PMP = nudPmax.Value });

                for (int i = 0; i < staticMPPT_list.Count; i++)
                {
                    ICell testCell = SCMC_StaticSheet.GetRow(i + 3).Cells[0];
                    testCell.SetCellValue($"{testCell.StringCellValue}{staticMPPT_list[i].VMP.ToString($"F{con.EXECUTE_PRODUCT.VoltPoint}")}");
                }
            }
            else if (MaterialType == "HEC")
            {
                staticMPPT_list.Add(new StaticMPPT { Tech = "HEC", VMP = nudVmax.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT { Tech = "HEC", VMP = nudVnom.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT { Tech = "HEC", VMP = nudVmin.Value, PMP = nudPmax.Value });

                for (int i = 0; i < staticMPPT_list.Count; i++)
                {
                    ICell testCell = HEC_StaticSheet.GetRow(i + 3).Cells[0];
                    testCell.SetCellValue($"{testCell.StringCellValue}{staticMPPT_list[i].VMP.ToString($"F{con.EXECUTE_PRODUCT.VoltPoint}")}");
                }
            }
        }
    }
}
