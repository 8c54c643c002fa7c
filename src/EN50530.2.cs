/*
 * Runs EN50530 MPPT test sequences on a PV simulator reached through con, and keeps the form's
 * charts and inputs in step with them. The UI handlers refuse to act while disconnected, reset
 * selections when the tab changes, and preview the start-up irradiance profile. AllocateTask takes
 * the next name from FunctionNames and sets MaterialType, TestType and RunType. After that,
 * StaticTest, DynamicTest or SSTest is called once per tick and moves RunType from "Stable"
 * (settling) to "Test" to "None". Each tick they share irtp_list, execIrraNum and timerCount, send
 * text commands through con.ExecuteReadCommand, move the chart cursor, and finally write lbAMP
 * into an NPOI sheet and call SaveExcel.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MPPT
{
    public partial class EN50530 : Form
    {
        #region 熺
        /// <summary>
        /// Checking the box builds a preview of the start-up/shut-down profile in irtp_list and
        /// plots it. Unchecking it restores the default charts. Nothing is built while
        /// disconnected.
        /// </summary>
        private void cbxSS_Click(object sender, EventArgs e)
        {
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
            }
            else
            {
                if (cbxSS.Checked)
                {
                    int sec = 1;
                    irtp_list.Clear();
                    // One flat point per second of nudWaitingTime at irradiance 10 and 25 degrees.
                    // Sec counts up from 1 across every segment, so the points form one continuous
                    // time axis.
                    for (int i = 0; i < nudWaitingTime.Value; i++)
                        irtp_list.Add(new IRTP_Data() { Irradiance = 10, Temperature = 25, Sec = sec++ });

                    VMP = (double)nudDVmp.Value;
                    PMP = (double)nudPmax.Value;

                    // Each run adds Ramp points rising by Slop, Dwell flat points, Ramp points
                    // falling by Slop, and Dwell flat points, so each run ends where it began.
                    // Example: waiting 3, Run 1, Ramp 2, Slop 5, Dwell 1 gives
                    // 10,10,10,15,20,20,15,10,10 for Sec 1 to 9.
                    for (int i = 0; i < ssMPPT.Run; i++)
                    {
                        for (int j = 1; j <=ssMPPT.Ramp; j++)
                            irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance + ssMPPT.Slop, Temperature = 25, Sec = sec++ });

                        for (int j = 1; j <= ssMPPT.Dwell; j++)
                            irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25, Sec = sec++ });

                        for (int j = 1; j <= ssMPPT.Ramp; j++)
                            irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance - ssMPPT.Slop, Temperature = 25, Sec = sec++ });

                        for (int j = 1; j <= ssMPPT.Dwell; j++)
                            irtp_list.Add(new IRTP_Data() { Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25, Sec = sec++ });
                    }


                    // Sets the simulator to irradiance 10 and 25 degrees, the profile's starting
                    // level. The curve below is drawn at 100 and 25, and chart1's axes are then
                    // sized from that curve.
                    con.ExecuteReadCommand("GPVGT 10,25", 0);
                    DrawPhotovoltaicCurve(1, cbxMaterial.SelectedIndex + 1, VMP, PMP, 100, 25);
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
        }

        /// <summary>
        /// Sends the chosen material as a 1-based code (index 0 sends "GPVFM 1,1"), then redraws.
        /// This call passes 200 as the second argument where the other calls here pass 0.
        /// </summary>
        private void cbxMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!con.isConnect)
            {
                RecoverObject();
                Library.ShowInformationMessageBox("Please re-connect to PVS.");
            }
            else
            {
                if(con != null)
                    con.ExecuteReadCommand("GPVFM 1," + (cbxMaterial.SelectedIndex + 1), 200);
                TriggerChartUpdate();
            }
        }

        /// <summary>
        /// Tab changes are cancelled while output is on, so a running test cannot lose its view.
        /// Otherwise every test selection and button highlight is cleared.
        /// </summary>
        private void tab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (con.isOutput)
            {
                e.Cancel = true;
            }
            else
            {
                if (!con.isConnect)
                {
                    RecoverObject();
                    Library.ShowInformationMessageBox("Please re-connect to PVS.");
                }
                else
                {
                    DefaultChart();
                    rb1050_1.Checked = rb1050_2.Checked = rb1050_3.Checked = rb1050_4.Checked =
                    rb1050_5.Checked = rb1050_6.Checked = rb1050_7.Checked = rb1050_8.Checked =
                    rb1050_9.Checked = rb1050_10.Checked = rb1050_11.Checked = false;

                    rb30100_1.Checked = rb30100_2.Checked = rb30100_3.Checked =
                    rb30100_4.Checked = rb30100_5.Checked = rb30100_6.Checked = false;

                    cbxSS.Checked = false;
                    // Resets the eight numbered Vmax, Vnom and Vmin buttons. The names are built
                    // from the index, so renaming any of the 24 buttons would make the lookup
                    // fail.
                    for (int i = 1; i <= 8; i++)
                    {
                        pStaticBtn.Controls["btnVmaxP" + i].BackColor = SystemColors.Control;
                        pStaticBtn.Controls["btnVnomP" + i].BackColor = SystemColors.Control;
                        pStaticBtn.Controls["btnVminP" + i].BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler: any numeric input wired to it redraws the preview.
        /// </summary>
        private void nud_ValueChanged(object sender, EventArgs e)
        {
            TriggerChartUpdate();
        }
        #endregion
        #region に
        /// <summary>
        /// Advances through FunctionNames one task per call. It returns true and sets con.isRunMppt
        /// after preparing a task, and returns false once every name is used, which also resets
        /// TaskIndex to 0 so the list can be run again.
        /// </summary>
        private bool AllocateTask() {
            if (TaskIndex < FunctionNames.Count) {
                // MaterialType is set before the Static branch because CreateStaticMPPT_TestData
                // reads it. "cSi" is tested first, and a name containing neither keeps the
                // previous material.
                if (FunctionNames[TaskIndex].Contains("cSi"))
                    MaterialType = "cSi";
                else if (FunctionNames[TaskIndex].Contains("TF"))
                    MaterialType = "TF";


                // Static runs start at sheet row 3, column slot 9 and the first VMP entry.
                // StaticTest fills slots downward from 9 and rows downward from 3.
                if (FunctionNames[TaskIndex].Contains("Static")) {
                    CreateStaticMPPT_TestData();
                    StaticRowIndex = 3;
                    StaticCellIndex = 9;
                    staticMPPTIndex = 0;
                    TestType = "Static";
                    RunType = "Stable";
                } else if (FunctionNames[TaskIndex].Contains("Dynamic")) {
                    CreateDynamic_MPPT_TestData(FunctionNames[TaskIndex]);
                    TestType = "Dynamic";
                    RunType = "Stable";
                } else if (FunctionNames[TaskIndex].Contains("Start-up")) {
                    // Start-up goes straight to "Test" because SSTest only acts in that state. Its
                    // waiting segment is played as part of the test.
                    TestType = "SS";
                    RunType = "Test";
                }
                con.isRunMppt = true;
                // TaskIndex already points past the current task from here on. DynamicTest reads
                // the current name as FunctionNames[TaskIndex-1].
                TaskIndex++;
                return true;
            } else {
                TaskIndex = 0;
                con.isRunMppt = false;
                return false;
            }

        }

        /// <summary>
        /// Rebuilds staticMPPT_list with three points (Vmax, Vnom and Vmin, each at Pmax), tagged
        /// "Si" for cSi or "TF". Any other MaterialType leaves the list empty.
        /// </summary>
        private void CreateStaticMPPT_TestData()
        {
            staticMPPT_list.Clear();
            staticMPPT_list = null;
            staticMPPT_list = new List<StaticMPPT>();

            if (MaterialType == "cSi")
            {
                staticMPPT_list.Add(new StaticMPPT() { Tech = "Si", VMP = nudVmax.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT() { Tech = "Si", VMP = nudVnom.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT() { Tech = "Si", VMP = nudVmin.Value, PMP = nudPmax.Value });

                // Rows 3 to 5 of the sheet match these three entries in order. Each row's first
                // cell gets its VMP appended to the existing text, with
                // con.EXECUTE_PRODUCT.VoltPoint decimals, e.g. "F2" turns 30 into "30.00".
                for (int i = 0; i < staticMPPT_list.Count; i++) {
                    var cell = cSi_StaticSheet.GetRow(i + 3).Cells[0];
                    cell.SetCellValue(cell.StringCellValue + staticMPPT_list[i].VMP.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint));
                }
            }
            else if (MaterialType == "TF")
            {
                staticMPPT_list.Add(new StaticMPPT() { Tech = "TF", VMP = nudVmax.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT() { Tech = "TF", VMP = nudVnom.Value, PMP = nudPmax.Value });
                staticMPPT_list.Add(new StaticMPPT() { Tech = "TF", VMP = nudVmin.Value, PMP = nudPmax.Value });

                for (int i = 0; i < staticMPPT_list.Count; i++) {

                    var cell = TF_StaticSheet.GetRow(i + 3).Cells[0];
                    cell.SetCellValue(cell.StringCellValue + staticMPPT_list[i].VMP.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint));
                }
            }
        }

        /// <summary>
        /// One tick of the static test. In "Stable", the first tick loads the current VMP entry and
        /// irradiance level, and later ticks wait out StaticWaitingTime. "Test" then runs until the
        /// full profile length and records lbAMP. The loop covers 8 irradiance levels for each of
        /// the staticMPPT_list entries.
        /// </summary>
        private void StaticTest()
        {
            if (RunType == "Stable") {
                // timerCount is 0 only on the first tick of each irradiance level, so setup and
                // the simulator commands run once per level.
                if (timerCount == 0) {
                    StaticMPPT staticMPPT = staticMPPT_list[staticMPPTIndex];
                    irtp_list.Clear();
                    // The profile is flat, one point per tick, covering both phases. For example,
                    // with StaticMin 2, MinuteToSecond 60 and StaticWaitingTime 30 it holds 150
                    // points, and execIrraNum indexes them 0 to 149.
                    for (int i = 1; i <= StaticMin * MinuteToSecond + StaticWaitingTime; i++)
                        irtp_list.Add(new IRTP_Data { Sec = i, Irradiance = StaticMPPTIrradiance[staticIrraIndex], Temperature = 25 });

                    if (staticMPPT.Tech == "Si") {
                        con.ExecuteReadCommand("GPVFM 1,1", 0);
                        DrawPhotovoltaicCurve(1, 1, (double)staticMPPT.VMP, (double)staticMPPT.PMP, StaticMPPTIrradiance[staticIrraIndex], 25);
                        chart1.Titles[0].Text = "cSi V: " + staticMPPT.VMP + " P: " + staticMPPT.PMP;

                    } else if (staticMPPT.Tech == "TF") {
                        con.ExecuteReadCommand("GPVFM 1,2", 0);
                        DrawPhotovoltaicCurve(1, 2, (double)staticMPPT.VMP, (double)staticMPPT.PMP, StaticMPPTIrradiance[staticIrraIndex], 25);
                        chart1.Titles[0].Text = "TF V: " + staticMPPT.VMP + " P: " + staticMPPT.PMP;
                    }

                    chart2.Titles[0].Text = StaticMPPTIrradiance[staticIrraIndex] + "W/㎡ 25℃";

                    // Power is divided by con.PARALLEL_NUMBER before sending, and US_culture keeps
                    // '.' as the decimal separator whatever the PC's locale.
                    con.ExecuteReadCommand("GPVVMPPMP " + staticMPPT.VMP.ToString(US_culture) + "," + ((double)staticMPPT.PMP / con.PARALLEL_NUMBER).ToString(US_culture), 0);
                    con.ExecuteReadCommand("GPVGT " + StaticMPPTIrradiance[staticIrraIndex].ToString(US_culture) + ",25", 0);
                    Library.UpdateSeries(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
                    Library.UpdateSeries(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
                    Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                    Library.CalculatorIRTPChartMax(chart2, irtp_list);

                    mpptCount = 0;
                    sumMpptW = 0;
                    timerCount = 0;
                    lbTestType.Text = "Stable";

                    // Output is turned on only once per run. con.isOutput is also what blocks tab
                    // changes in tab_Selecting.
                    if (!con.isOutput) {
                        con.isOutput = true;
                        con.ExecuteReadCommand("GPVSTATE 1", 0);
                        con.ExecuteReadCommand("GOUT 1", 0);
                    }
                }

                // A zero DateTime plus the tick count shows elapsed time, e.g. 75 ticks shows
                // 00:01:15. It wraps after 24 hours.
                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");
                chart2.ChartAreas[0].CursorX.Position = irtp_list[execIrraNum++].Sec;


                // timerCount is not reset here, so "Test" keeps counting from StaticWaitingTime up
                // to the full profile length. mpptCount and sumMpptW are zeroed so the test phase
                // starts from nothing.
                if (!(timerCount < StaticWaitingTime)) {
                    mpptCount = 0;
                    sumMpptW = 0;
                    RunType = "Test";
                    lbTestType.Text = "Test";
                }

            } else if (RunType == "Test") {

                chart2.ChartAreas[0].CursorX.Position = irtp_list[execIrraNum++].Sec;

                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");


                // The run ends when timerCount reaches the same total used to size irtp_list, so
                // execIrraNum never goes past the last point.
                if (!(timerCount < (StaticMin * MinuteToSecond + StaticWaitingTime))) {

                    if (MaterialType == "cSi")
                         cSi_StaticSheet.GetRow(StaticRowIndex).Cells[StaticCellIndex].SetCellValue(double.Parse(lbAMP.Text));
                    else if (MaterialType == "TF")
                         TF_StaticSheet.GetRow(StaticRowIndex).Cells[StaticCellIndex].SetCellValue(double.Parse(lbAMP.Text));

                    // Results fill the row from slot 9 down. The 8 levels land in slots 9 through
                    // 2, and the next row starts again at 9.
                    StaticCellIndex--;
                    SaveExcel();
                    timerCount = 0;
                    RunType = "Stable";
                    lbTestType.Text = "Stable";

                    // After the eighth level (index 7) the next VMP entry starts on the next sheet
                    // row.
                    if (++staticIrraIndex >= 8) {
                        StaticRowIndex++;
                        StaticCellIndex = 9;
                        staticIrraIndex = 0;

                        // Once all entries are done, RunType "None" makes later calls do nothing
                        // and con.isRunMppt is cleared.
                        if (++staticMPPTIndex == staticMPPT_list.Count) {
                            con.isRunMppt = false;

                            staticMPPTIndex = 0;
                            staticIrraIndex = 0;

                            RunType = "None";
                            lbTestType.Text = "None";

                        }
                        // Position -1 takes the cursor off the plotted range.
                        chart2.ChartAreas[0].CursorX.Position = -1;
                    }


                    // With timerCount back at 0 and RunType "Stable", the next tick rebuilds the
                    // profile for the new level.
                    execIrraNum = 0;
                    timerCount = 0;
                    sumMpptW = 0;
                    mpptCount = 0;
                }
            }


        }

        /// <summary>
        /// Copies the preset list chosen by the task name into a new dynamicMPPT_List and sets the
        /// sheet row where its results start. A name matching neither leaves the list empty and
        /// DynamicRowIndex unchanged.
        /// </summary>
        private void CreateDynamic_MPPT_TestData(string name)
        {
            dynamicMPPT_List.Clear();
            dynamicMPPT_List = null;
            dynamicMPPT_List = new List<DynamicMPPT>();

            if (name.Contains("30% - 100%")) {
                DynamicRowIndex = 25;
                dynamicMPPT_List.AddRange(dynamicMPPT_30100_List);
            } else if (name.Contains("10% - 50%")) {
                DynamicRowIndex = 4;
                dynamicMPPT_List.AddRange(dynamicMPPT_1050_List);
            }
        }

        /// <summary>
        /// Builds the profile for one dynamic entry the same way cbxSS_Click does. It uses
        /// DynamicWaitingTime flat points at the entry's InitialValue, then Run cycles of ramp up,
        /// dwell, ramp down and dwell. Total length is DynamicWaitingTime + Run × 2 × (Ramp +
        /// Dwell).
        /// </summary>
        private void CalculatorDynamicTestData(int index)
        {
            int sec = 1;
            irtp_list.Clear();
            for (int i = 0; i < DynamicWaitingTime; i++)
                irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = dynamicMPPT_List[index].InitialValue, Temperature = 25 });

            for (int i = 0; i < dynamicMPPT_List[index].Run; i++) {
                for (int j = 1; j <= dynamicMPPT_List[index].Ramp; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance + dynamicMPPT_List[index].Slop, Temperature = 25 });

                for (int j = 1; j <= dynamicMPPT_List[index].Dwell; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25 });

                for (int j = 1; j <= dynamicMPPT_List[index].Ramp; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance - dynamicMPPT_List[index].Slop, Temperature = 25 });

                for (int j = 1; j <= dynamicMPPT_List[index].Dwell; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25 });
            }
        }

        /// <summary>
        /// One tick of the dynamic test. "Stable" builds the current entry's profile and plays its
        /// waiting points. "Test" sends each remaining point to the simulator. The result is
        /// written to the next row, and the next entry follows until dynamicMPPT_List runs out.
        /// </summary>
        private void DynamicTest()
        {
            if (RunType == "Stable") {

                if (timerCount == 0) {

                    CalculatorDynamicTestData(dynamicTestIndex);

                    if (MaterialType == "cSi") {

                        con.ExecuteReadCommand("GPVFM 1,1", 0);
                        // Drawing at 1000 first sizes chart1's axes for the highest curve. The
                        // second draw at the profile's first point then appears within those axes.
                        DrawPhotovoltaicCurve(1, 1, (double)nudDVmp.Value, (double)nudPmax.Value, 1000, 25);
                        Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                        DrawPhotovoltaicCurve(1, 1, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                        chart1.Titles[0].Text = "cSi V: " + nudDVmp.Value + " P: " + nudPmax.Value;

                    }
                    else if (MaterialType == "TF") {

                        con.ExecuteReadCommand("GPVFM 1,2", 0);
                        DrawPhotovoltaicCurve(1, 2, (double)nudDVmp.Value, (double)nudPmax.Value, 1000, 25);
                        Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                        DrawPhotovoltaicCurve(1, 2, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                        chart1.Titles[0].Text = "TF V: " + nudDVmp.Value + " P: " + nudPmax.Value;
                    }

                    // TaskIndex-1 is the task AllocateTask just prepared.
                    if (FunctionNames[TaskIndex-1].Contains("10%"))
                        chart2.Titles[0].Text = "10% - 50%\nSlop " + dynamicMPPT_List[dynamicTestIndex].Slop;
                    else
                        chart2.Titles[0].Text = "30% - 100%\nSlop " + dynamicMPPT_List[dynamicTestIndex].Slop;

                    con.ExecuteReadCommand("GPVVMPPMP " + nudDVmp.Value.ToString(US_culture) + "," + ((double)nudPmax.Value / con.PARALLEL_NUMBER).ToString(US_culture), 0);
                    con.ExecuteReadCommand("GPVGT " + irtp_list[0].Irradiance.ToString(US_culture) + "," + irtp_list[0].Temperature.ToString(US_culture), 0);                    
                    Library.UpdateSeries(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
                    Library.UpdateSeries(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
                    Library.CalculatorIRTPChartMax(chart2, irtp_list);

                    mpptCount = 0;
                    sumMpptW = 0;
                    timerCount = 0;
                    RunType = "Stable";
                    lbTestType.Text = "Stable";
                    if (!con.isOutput) {
                        con.isOutput = true;
                        con.ExecuteReadCommand("GPVSTATE 1", 0);
                        con.ExecuteReadCommand("GOUT 1", 0);
                    }
                }

                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");
                chart2.ChartAreas[0].CursorX.Position = irtp_list[execIrraNum++].Sec;
                // execIrraNum has already consumed the waiting points during "Stable". "Test"
                // therefore starts at index DynamicWaitingTime, the first ramp point.
                if (!(timerCount < DynamicWaitingTime)) {
                    mpptCount = 0;
                    sumMpptW = 0;
                    RunType = "Test";
                    lbTestType.Text = "Test";
                }

            }
            else if (RunType == "Test") {

                // Each test tick pushes the current point's irradiance and temperature to the
                // simulator and redraws the curve for it.
                con.ExecuteReadCommand("GPVGT " + irtp_list[execIrraNum].Irradiance.ToString(US_culture) + "," + irtp_list[execIrraNum].Temperature.ToString(US_culture), 0);
                chart2.ChartAreas[0].CursorX.Position = irtp_list[execIrraNum].Sec;


                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");

                if (MaterialType == "cSi")
                    DrawPhotovoltaicCurve(1, 1, (double)nudDVmp.Value, (double)(double)nudPmax.Value, irtp_list[execIrraNum].Irradiance, irtp_list[execIrraNum].Temperature);
                else if (MaterialType == "TF")
                    DrawPhotovoltaicCurve(1, 2, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[execIrraNum].Irradiance, irtp_list[execIrraNum].Temperature);


                // After the last point, the result goes to DynamicRowIndex, which then moves down
                // one row. RunType goes back to "Stable" so the next tick starts the next entry.
                if (++execIrraNum >= irtp_list.Count) {
                    chart2.ChartAreas[0].CursorX.Position = -1;
                    RunType = "Stable";
                    lbTestType.Text = "Stable";

                    if (MaterialType == "cSi")
                        cSi_DynamicSheet.GetRow(DynamicRowIndex++).Cells[DynamicCellIndex].SetCellValue(double.Parse(lbAMP.Text));
                    else if (MaterialType == "TF")
                        TF_DynamicSheet.GetRow(DynamicRowIndex++).Cells[DynamicCellIndex].SetCellValue(double.Parse(lbAMP.Text));

                    SaveExcel();

                    // When every entry has run, the state becomes "None". Otherwise the counters
                    // reset below, and with timerCount at 0 the next tick builds the next entry's
                    // profile.
                    if (++dynamicTestIndex >= dynamicMPPT_List.Count) {
                        dynamicTestIndex = 0;
                        con.isRunMppt = false;
                        RunType = "None";
                        lbTestType.Text = "None";

                    }

                    execIrraNum = 0;
                    timerCount = 0;
                    sumMpptW = 0;
                    mpptCount = 0;
                }
            }

        }

        /// <summary>
        /// Builds the start-up/shut-down profile from ssMPPT. The cbxSS_Click preview builds its
        /// leading segment from nudWaitingTime at 10, while this one uses DynamicWaitingTime points
        /// at ssMPPT.InitialValue. The two match only when those values agree.
        /// </summary>
        private void CalculatorSSTestData()
        {
            int sec = 1;
            irtp_list.Clear();
            for (int i = 0; i < DynamicWaitingTime; i++)
                irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = ssMPPT.InitialValue, Temperature = 25 });

            for (int i = 0; i < ssMPPT.Run; i++) {
                for (int j = 1; j <= ssMPPT.Ramp; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance + ssMPPT.Slop, Temperature = 25 });

                for (int j = 1; j <= ssMPPT.Dwell; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25 });

                for (int j = 1; j <= ssMPPT.Ramp; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance - ssMPPT.Slop, Temperature = 25 });

                for (int j = 1; j <= ssMPPT.Dwell; j++)
                    irtp_list.Add(new IRTP_Data { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 25 });
            }

        }

        /// <summary>
        /// One tick of the start-up/shut-down test. The first tick builds the profile and
        /// configures the simulator. Every tick, including the first, sends one point, so the
        /// waiting segment is driven point by point too. One result is written at
        /// SSRowIndex/SSCellIndex when the profile ends.
        /// </summary>
        private void SSTest()
        {
            if (RunType == "Test") {

                if (timerCount == 0) {

                    CalculatorSSTestData();

                    if (MaterialType == "cSi") {

                        con.ExecuteReadCommand("GPVFM 1,1", 0);
                        // The curve at 150 only sizes chart1's axes. It is then redrawn at the
                        // profile's first point.
                        DrawPhotovoltaicCurve(1, 1, (double)nudDVmp.Value, (double)nudPmax.Value, 150, 25);
                        Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                        DrawPhotovoltaicCurve(1, 1, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                        chart1.Titles[0].Text = "cSi V: " + nudDVmp.Value + " P: " + nudPmax.Value;
                    }
                    else if (MaterialType == "TF") {

                        con.ExecuteReadCommand("GPVFM 1,2", 0);
                        DrawPhotovoltaicCurve(1, 2, (double)nudDVmp.Value, (double)nudPmax.Value, 150, 25);
                        Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                        DrawPhotovoltaicCurve(1, 2, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                        chart1.Titles[0].Text = "TF V: " + nudDVmp.Value + " P: " + nudPmax.Value;
                    }

                    chart2.Titles[0].Text = "Start-up & Shut-down";

                    con.ExecuteReadCommand("GPVVMPPMP " + nudDVmp.Value.ToString(US_culture) + "," + ((double)nudPmax.Value / con.PARALLEL_NUMBER).ToString(US_culture), 0);
                    con.ExecuteReadCommand("GPVGT " + irtp_list[0].Irradiance.ToString(US_culture) + "," + irtp_list[0].Temperature.ToString(US_culture), 0);
                    Library.UpdateSeries(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");            
                    Library.UpdateSeries(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");            
                    Library.CalculatorIRTPChartMax(chart2, irtp_list);                 

                    mpptCount = 0;
                    sumMpptW = 0;
                    timerCount = 0;
                    RunType = "Test";
                    lbTestType.Text = "Test";
                    if (!con.isOutput) {
                        con.isOutput = true;
                        con.ExecuteReadCommand("GPVSTATE 1", 0);                  
                        con.ExecuteReadCommand("GOUT 1", 0);                  
                    }
                }

                // This runs on the setup tick as well, so irtp_list[0] is sent once in setup and
                // again here before execIrraNum advances.
                con.ExecuteReadCommand("GPVGT " + irtp_list[execIrraNum].Irradiance.ToString(US_culture) + "," + irtp_list[execIrraNum].Temperature.ToString(US_culture), 0);                    
                chart2.ChartAreas[0].CursorX.Position = irtp_list[execIrraNum].Sec;
                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");

                if (MaterialType == "cSi")
                    DrawPhotovoltaicCurve(1, 1, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[execIrraNum].Irradiance, irtp_list[execIrraNum].Temperature);
                else if (MaterialType == "TF")
                    DrawPhotovoltaicCurve(1, 2, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[execIrraNum].Irradiance, irtp_list[execIrraNum].Temperature);

                // Unlike the dynamic test, there is a single profile, so finishing it ends the
                // task: RunType becomes "None" and con.isRunMppt is cleared.
                if (++execIrraNum >= irtp_list.Count) {
                    chart2.ChartAreas[0].CursorX.Position = -1;
                    if (MaterialType == "cSi")
                        cSi_SSSheet.GetRow(SSRowIndex).Cells[SSCellIndex].SetCellValue(double.Parse(lbAMP.Text));
                    else if (MaterialType == "TF")
                        TF_SSSheet.GetRow(SSRowIndex).Cells[SSCellIndex].SetCellValue(double.Parse(lbAMP.Text));

                    SaveExcel();
                    con.isRunMppt = false;
                    RunType = "None";
                    lbTestType.Text = "None";

                    execIrraNum = 0;
                    timerCount = 0;
                    sumMpptW = 0;
                    mpptCount = 0;

                }

            }
        }
        #endregion
    }
}
