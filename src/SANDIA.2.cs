/*
 * Runs the static and dynamic MPPT test sequences one step per call, with each step counted as one
 * second on the elapsed-time label. The shared RunType string moves each sequence from a "Stable"
 * settling phase to a "Test" phase, back to "Stable" for the next step, and finally to "None". On
 * the first Stable tick of a step, irtp_list is built as a per-second irradiance and temperature
 * schedule, curve and setpoint commands are sent through con, and both charts are drawn. Later
 * ticks walk timerCount and execIrraNum through that schedule. At the end of each Test phase,
 * lbAMP's value is written into an NPOI sheet and SaveExcel is called.
 */
using NationalInstruments.NI4882;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using System.Data.SQLite;

namespace MPPT
{
    public partial class SANDIA : Form
    {
        /// <summary>
        /// Steps the static sequence. Each irradiance level gets StaticWaitingTime Stable ticks,
        /// then StaticMin * MinuteToSecond Test ticks. The schedule holds exactly that many
        /// entries, so execIrraNum stays within it. Each staticMPPT_list entry runs eight levels
        /// from StaticMPPTIrradiance before the next entry starts.
        /// </summary>
        private void StaticTest()
        {
            if (RunType == "Stable")
            {
                // timerCount is zero only on the first tick after a reset, which is when the
                // schedule and instrument setpoints for the current level are built.
                if (timerCount == 0)
                {
                    StaticMPPT temp = staticMPPT_list[staticMPPTIndex];
                    irtp_list.Clear();
                    // Builds a constant schedule with Sec numbered from 1. For example, with a
                    // product of 300 and a waiting time of 30, Sec runs from 1 to 330, all at the
                    // current irradiance and 50℃.
                    for (int i = 1; i <= (StaticMin * MinuteToSecond) + StaticWaitingTime; i++)
                    {
                        irtp_list.Add(new IRTP_Data() { Sec = i, Irradiance = StaticMPPTIrradiance[staticIrraIndex], Temperature = 50 });
                    }
                    // Tech picks material code 1, 2 or 3, which is sent with GPVFM and passed to
                    // DrawPhotovoltaicCurve so the instrument and chart1 use the same curve. Any
                    // other Tech sends no GPVFM and leaves chart1 unchanged.
                    if(temp.Tech == "TF")
                    {
                        con.ExecuteReadCommand("GPVFM 2,1", 0);
                        DrawPhotovoltaicCurve(2, 1, (double)temp.VMP, (double)temp.PMP, StaticMPPTIrradiance[staticIrraIndex], 50.0);
                        this.chart1.Titles[0].Text = "TF V: " + temp.VMP.ToString() + " P: " + temp.PMP.ToString();
                    }
                    else if(temp.Tech == "SCMC")
                    {
                        con.ExecuteReadCommand("GPVFM 2,2", 0);
                        DrawPhotovoltaicCurve(2, 2, (double)temp.VMP, (double)temp.PMP, StaticMPPTIrradiance[staticIrraIndex], 50.0);
                        this.chart1.Titles[0].Text = "SCMC V: " + temp.VMP.ToString() + " P: " + temp.PMP.ToString();
                    }
                    else if (temp.Tech == "HEC")
                    {
                        con.ExecuteReadCommand("GPVFM 2,3", 0);
                        DrawPhotovoltaicCurve(2, 3, (double)temp.VMP, (double)temp.PMP, StaticMPPTIrradiance[staticIrraIndex], 50.0);
                        this.chart1.Titles[0].Text = "HEC V: " + temp.VMP.ToString() + " P: " + temp.PMP.ToString();
                    }
                    this.chart2.Titles[0].Text = StaticMPPTIrradiance[staticIrraIndex].ToString() + "W/㎡ 50℃";
                    // PMP is divided by con.PARALLEL_NUMBER, so PMP 400 with 2 sends 200.
                    // US_culture keeps the decimal separator a point whatever the machine's
                    // locale.
                    con.ExecuteReadCommand("GPVVMPPMP " + temp.VMP.ToString(US_culture) + "," + ((double)temp.PMP / con.PARALLEL_NUMBER).ToString(US_culture), 0);
                    con.ExecuteReadCommand("GPVGT " + StaticMPPTIrradiance[staticIrraIndex].ToString() + "," + (50).ToString(), 0);
                    // Both chart2 series receive the whole schedule at once; the cursor, not the
                    // series, shows progress.
                    Library.UpdateSeries(this.chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
                    Library.UpdateSeries(this.chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
                    Library.CalculatorPVChartMax(chart1, this.photo_list, "VCP");
                    Library.CalculatorIRTPChartMax(chart2, this.irtp_list);
                    // Zeroes the accumulators for the new level. timerCount is already zero, so
                    // the ++ below counts this tick as second 1.
                    this.mpptCount = 0;
                    this.sumMpptW = 0;
                    timerCount = 0;
                    lbTestType.Text = "Stable";
                   
                    // Output is switched on only while con.isOutput is false, so later levels do
                    // not resend GPVSTATE and GOUT.
                    if (!con.isOutput)
                    {
                        con.isOutput = true;
                        con.ExecuteReadCommand("GPVSTATE 1", 0);
                        con.ExecuteReadCommand("GOUT 1", 0);
                    }
                }
                // DateTime's zero value plus timerCount seconds gives the elapsed time; 3725 shows
                // as 01:02:05, and the display wraps after 24 hours.
                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");
                // Places the cursor on the current entry, then advances execIrraNum for the next
                // tick.
                this.chart2.ChartAreas[0].CursorX.Position = this.irtp_list[this.execIrraNum++].Sec;

                // At this switch the accumulators are zeroed again, so they start from zero for
                // the Test phase.
                if (this.timerCount >= this.StaticWaitingTime)
                {
                    this.mpptCount = 0;
                    this.sumMpptW = 0;
                    RunType = "Test";
                    lbTestType.Text = "Test";
                }
            }
            else if(RunType == "Test")
            {
                this.chart2.ChartAreas[0].CursorX.Position = this.irtp_list[this.execIrraNum++].Sec;
                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");
                // timerCount keeps counting from the Stable phase, so Test lasts StaticMin *
                // MinuteToSecond ticks and ends on the schedule's last entry.
                if (timerCount >= (StaticMin * MinuteToSecond) + StaticWaitingTime)
                {
                    // The sheet is chosen by MaterialType, not by the temp.Tech used at setup.
                    // Double.Parse throws if lbAMP's text is not a number in the current culture.
                    if (MaterialType == "TF")
                        TF_StaticSheet.GetRow(StaticRowIndex).Cells[StaticCellIndex].SetCellValue(Double.Parse(lbAMP.Text));
                    else if (MaterialType == "SCMC")
                        SCMC_StaticSheet.GetRow(StaticRowIndex).Cells[StaticCellIndex].SetCellValue(Double.Parse(lbAMP.Text));
                    if (MaterialType == "HEC")
                        HEC_StaticSheet.GetRow(StaticRowIndex).Cells[StaticCellIndex].SetCellValue(Double.Parse(lbAMP.Text));
                    // Each level writes one cell further left in the same row; after a row change,
                    // starting from 9, the eight levels fill cells 9 down to 2.
                    StaticCellIndex--;
                    SaveExcel();
                    timerCount = 0;
                    RunType = "Stable";
                    lbTestType.Text = "Stable";
            
                    // After the eighth level, the next row and staticMPPT_list entry are used.
                    // When every entry has run, RunType becomes "None", which neither branch
                    // handles, so later calls do nothing.
                    if (++staticIrraIndex >= 8)
                    {
                        StaticRowIndex++;
                        StaticCellIndex = 9;
                        staticIrraIndex = 0;
                        if (++staticMPPTIndex == staticMPPT_list.Count)
                        {
                            con.isRunMppt = false;
                            staticMPPTIndex = 0;
                            staticIrraIndex = 0;
                            RunType = "None";
                            lbTestType.Text = "None";
                        }
                        // Position -1 lies before the first Sec of 1, moving the cursor out of the
                        // plotted range.
                        this.chart2.ChartAreas[0].CursorX.Position = -1;
                    }
                    // With RunType "Stable" and timerCount zero, the next call builds the schedule
                    // for the new level.
                    execIrraNum = 0;
                    timerCount = 0;
                    sumMpptW = 0;
                    mpptCount = 0;
                }
            }
        }

        /// <summary>
        /// Replaces dynamicMPPT_List with one profile, picked by the first of "Slow", "Fast" or
        /// "Triangle" found in name, and sets that profile's result row to 4, 13 or 22. A name
        /// containing none of them leaves the list empty and DynamicRowIndex unchanged. Clear
        /// empties the old list object for any other holder and requires the field to be non-null
        /// on entry.
        /// </summary>
        private void CreateDynamic_MPPT_TestData(string name)
        {
            dynamicMPPT_List.Clear();
            dynamicMPPT_List = null;
            dynamicMPPT_List = new List<DynamicMPPT>();
            if (name.Contains("Slow"))
            {
                DynamicRowIndex = 4;
                dynamicMPPT_List.Add(SR);
            }
            else if (name.Contains("Fast"))
            {
                DynamicRowIndex = 13;
                dynamicMPPT_List.Add(FR);
            }
            else if (name.Contains("Triangle"))
            {
                DynamicRowIndex = 22;
                dynamicMPPT_List.Add(TR);
            }
        }

        /// <summary>
        /// Fills irtp_list with DynamicWaitingTime entries at InitialValue, then Run cycles of:
        /// Ramp entries rising by Slop, Dwell entries holding, Ramp entries falling by Slop, and
        /// Dwell entries holding, all at 50℃. For example, waiting 2, InitialValue 100, Slop 10,
        /// Ramp 3, Dwell 2 and Run 1 give 100,100,110,120,130,130,130,120,110,100,100,100. Each
        /// ramp or dwell entry reads the previous one, so a waiting time of zero throws on the
        /// empty list.
        /// </summary>
        private void CalculatorDynamicTestData(int index)
        {
            int sec = 1;
            irtp_list.Clear();
            for (int i = 0; i < DynamicWaitingTime; i++)
            {
                irtp_list.Add(new IRTP_Data() { Sec = sec++, Irradiance = dynamicMPPT_List[index].InitialValue, Temperature = 50.0 });
            }
            for (int i = 0; i < dynamicMPPT_List[index].Run; i++)
            {
                for (int ramp1 = 1; ramp1 <= dynamicMPPT_List[index].Ramp; ramp1++)
                {
                    irtp_list.Add(new IRTP_Data() { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance + dynamicMPPT_List[index].Slop, Temperature = 50.0 });
                }
                for (int dwell1 = 1; dwell1 <= dynamicMPPT_List[index].Dwell; dwell1++)
                {
                    irtp_list.Add(new IRTP_Data() { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 50.0 });
                }
                for (int ramp2 = 1; ramp2 <= dynamicMPPT_List[index].Ramp; ramp2++)
                {
                    irtp_list.Add(new IRTP_Data() { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance - dynamicMPPT_List[index].Slop, Temperature = 50.0 });
                }
                for (int dwell2 = 1; dwell2 <= dynamicMPPT_List[index].Dwell; dwell2++)
                {
                    irtp_list.Add(new IRTP_Data() { Sec = sec++, Irradiance = irtp_list[irtp_list.Count - 1].Irradiance, Temperature = 50.0 });
                }
            }
        }

        /// <summary>
        /// Steps the dynamic sequence. DynamicWaitingTime Stable ticks hold the starting
        /// irradiance, then each Test tick sends one remaining schedule entry to the instrument and
        /// redraws chart1 for it.
        /// </summary>
        private void DynamicTest()
        {   
            if (RunType == "Stable")
            {
                if (timerCount == 0)
                {
                    CalculatorDynamicTestData(dynamicTestIndex);
                    if (MaterialType == "TF")
                    {
                        con.ExecuteReadCommand("GPVFM 2,1", 0);
                        // Drawing at 1000 W/㎡ and 50℃ first means CalculatorPVChartMax receives
                        // that curve's photo_list; only then is the curve redrawn at the starting
                        // irradiance. Swapping the order would pass it the starting-level curve
                        // instead.
                        this.DrawPhotovoltaicCurve(2, 1, (double)nudDVmp.Value, (double)nudPmax.Value, 1000.0, 50.0);
                        Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                        this.DrawPhotovoltaicCurve(2, 1, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                        this.chart1.Titles[0].Text = "TF V: " + nudDVmp.Value.ToString() + " P: " + nudPmax.Value.ToString();
                    }
                    else if (MaterialType == "SCMC")
                    {
                        con.ExecuteReadCommand("GPVFM 2,2", 0);
                        this.DrawPhotovoltaicCurve(2, 2, (double)nudDVmp.Value, (double)nudPmax.Value, 1000.0, 50.0);
                        Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                        this.DrawPhotovoltaicCurve(2, 2, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                        this.chart1.Titles[0].Text = "SCMC V: " + nudDVmp.Value.ToString() + " P: " + nudPmax.Value.ToString();
                    }
                    else if (MaterialType == "HEC")
                    {
                        con.ExecuteReadCommand("GPVFM 2,3", 0);
                        this.DrawPhotovoltaicCurve(2, 3, (double)nudDVmp.Value, (double)nudPmax.Value,1000.0, 50.0);
                        Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
                        this.DrawPhotovoltaicCurve(2, 3, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[0].Irradiance, irtp_list[0].Temperature);
                        this.chart1.Titles[0].Text = "HEC V: " + nudDVmp.Value.ToString() + " P: " + nudPmax.Value.ToString();
                    }
                    // TaskIndex is read one-based here, so it must be at least 1. Any name without
                    // "Slow" or "Fast" is titled Triangle Ramp.
                    if (FunctionNames[TaskIndex - 1].Contains("Slow"))
                        this.chart2.Titles[0].Text = "Slow Ramp";
                    else if (FunctionNames[TaskIndex - 1].Contains("Fast"))
                        this.chart2.Titles[0].Text = "Fast Ramp";
                    else
                        this.chart2.Titles[0].Text = "Triangle Ramp";
                    // As in the static setup, PMP is divided by con.PARALLEL_NUMBER and both
                    // values are formatted with US_culture.
                    con.ExecuteReadCommand("GPVVMPPMP " + nudDVmp.Value.ToString(US_culture) + "," + ((double)nudPmax.Value / con.PARALLEL_NUMBER).ToString(US_culture), 0);
                    // GPVGT is sent once here and not on later Stable ticks, matching the waiting
                    // entries, which all hold InitialValue.
                    con.ExecuteReadCommand("GPVGT " + irtp_list[0].Irradiance.ToString(US_culture) + "," + (irtp_list[0].Temperature.ToString(US_culture)), 0);
                    Library.UpdateSeries(this.chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
                    Library.UpdateSeries(this.chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");
                    Library.CalculatorIRTPChartMax(chart2, this.irtp_list);
                    this.mpptCount = 0;
                    this.sumMpptW = 0;
                    timerCount = 0;
                    RunType = "Stable";
                    lbTestType.Text = "Stable";
                    if (!con.isOutput)
                    {
                        con.isOutput = true;
                        con.ExecuteReadCommand("GPVSTATE 1", 0);
                        con.ExecuteReadCommand("GOUT 1", 0);
                    }
                }
                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");
                this.chart2.ChartAreas[0].CursorX.Position = this.irtp_list[this.execIrraNum++].Sec;
                // At this switch execIrraNum equals DynamicWaitingTime, which points at the first
                // ramp entry.
                if (this.timerCount >= this.DynamicWaitingTime)
                {
                    this.mpptCount = 0;
                    this.sumMpptW = 0;
                    RunType = "Test";
                    lbTestType.Text = "Test";
                }
            }
            else if(RunType == "Test")
            {
                // execIrraNum is advanced only by the end check below, after every use on this
                // tick.
                con.ExecuteReadCommand("GPVGT " + irtp_list[execIrraNum].Irradiance.ToString(US_culture) + "," + irtp_list[execIrraNum].Temperature.ToString(US_culture), 0);
                this.chart2.ChartAreas[0].CursorX.Position = (double)irtp_list[execIrraNum].Sec;
                lbExecuteTime.Text = new DateTime().AddSeconds(++timerCount).ToString("HH:mm:ss");
                if(MaterialType == "TF")
                    this.DrawPhotovoltaicCurve(2, 1, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[execIrraNum].Irradiance, irtp_list[execIrraNum].Temperature);
                else if (MaterialType == "SCMC")
                    this.DrawPhotovoltaicCurve(2, 2, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[execIrraNum].Irradiance, irtp_list[execIrraNum].Temperature);
                else if (MaterialType == "HEC")
                    this.DrawPhotovoltaicCurve(2, 3, (double)nudDVmp.Value, (double)nudPmax.Value, irtp_list[execIrraNum].Irradiance, irtp_list[execIrraNum].Temperature);
                // The post-increment compares the index just sent, so with 12 entries the run ends
                // on the tick that used index 11.
                if (this.execIrraNum++ >= (irtp_list.Count - 1))
                {
                    this.chart2.ChartAreas[0].CursorX.Position = -1;
                    RunType = "Stable";
                    lbTestType.Text = "Stable";
                    // DynamicRowIndex++ writes this profile's result, then moves to the next row.
                    if (MaterialType == "TF")
                        TF_DynamicSheet.GetRow(DynamicRowIndex++).Cells[DynamicCellIndex].SetCellValue(Double.Parse(lbAMP.Text));
                    else if (MaterialType == "SCMC")
                        SCMC_DynamicSheet.GetRow(DynamicRowIndex++).Cells[DynamicCellIndex].SetCellValue(Double.Parse(lbAMP.Text));
                    else if(MaterialType == "HEC")
                        HEC_DynamicSheet.GetRow(DynamicRowIndex++).Cells[DynamicCellIndex].SetCellValue(Double.Parse(lbAMP.Text));
                    SaveExcel();
                    // With the single profile CreateDynamic_MPPT_TestData adds, one pass ends the
                    // run, and RunType "None" makes later calls do nothing.
                    if (++dynamicTestIndex >= dynamicMPPT_List.Count)
                    {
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
        /// Replaces the shared photo_list with the curve Library computes for these codes and
        /// conditions. It then shows the highest-power point in lbVmp, lbImp and lbMW and plots
        /// current and power against voltage on chart1. Decimal places come from EXECUTE_PRODUCT,
        /// so VoltPoint 2 gives F2 and 31.456 shows as 31.46. First throws on an empty curve. Among
        /// equal maxima the earliest is shown, since OrderByDescending keeps list order for ties.
        /// </summary>
        private void DrawPhotovoltaicCurve(int formula, int material, double vmp, double pmp, double irra, double temp)
        {
            photo_list = Library.GetCurveDataByRegulationAndMaterial(formula, material, vmp, pmp, irra, temp);
            PV_Data max_data = photo_list.OrderByDescending(t => t.Pwr).First();
            lbVmp.Text = max_data.Volt.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint.ToString());
            lbImp.Text = max_data.Curr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString());
            lbMW.Text = max_data.Pwr.ToString("F2");
            Library.UpdateSeries(this.chart1.Series[0], photo_list, "Volt", "Curr", "PointTooltip");
            Library.UpdateSeries(this.chart1.Series[1], photo_list, "Volt", "Pwr", "PwrTooltip");
        }

        /// <summary>
        /// Marks a run active, zeroes the accumulators and reading labels using the product's
        /// decimal places, and empties chart1 series 2 and 3 while showing them in the legend. Each
        /// chained assignment gives both labels the same string.
        /// </summary>
        private void StartMPPTAction()
        {
            con.isRunMppt = true;
            sumMpptW = 0;
            mpptCount = 0;
            lbVolt.Text = lbVmp.Text = 0.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint.ToString());
            lbCurr.Text = lbImp.Text = 0.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint.ToString());
            lbPower.Text = lbMW.Text = 0.ToString("F2");
            lbMP.Text = lbAMP.Text = "0.0";
            chart1.Series[2].Points.Clear();
            chart1.Series[3].Points.Clear();
            chart1.Series[2].IsVisibleInLegend = true;
            chart1.Series[3].IsVisibleInLegend = true;
        }

        /// <summary>
        /// Clears con.isRunMppt for every type. Type 0 also rewinds execIrraNum, moves the cursor
        /// off chart2, empties series 2 and 3, and redraws the selected material's curve at 1000
        /// W/㎡ and 25℃. SelectedIndex + 1 turns the zero-based combo index into the 1-based
        /// material code used by the other DrawPhotovoltaicCurve calls.
        /// </summary>
        private void FinishMPPTAction(int type)
        {
            if (type == 0)
            {
                execIrraNum = 0;
                this.chart2.ChartAreas[0].CursorX.Position = -1;
                chart1.Series[2].Points.Clear();
                chart1.Series[3].Points.Clear();
                this.DrawPhotovoltaicCurve(2, cbxMaterial.SelectedIndex + 1, VMP, PMP, 1000, 25);
            }
            con.isRunMppt = false;
        }
    }
}
