/*
 * Sets up and updates the charts and controls of the SANDIA photovoltaic simulator form, reads
 * live volt and current values, and writes report lines. DefaultChart puts one placeholder point
 * on chart1 and chart2, styles the three live strip charts (chart3 power, chart4 volt, chart5
 * current), then calls DefaultRealChartParameter to reset them and the shared chartPointIndex.
 * GetVI sends "GDVC?" to the instrument, shows volt, current and power, and while con.isRunMppt is
 * set it also shows the power-to-lbMW ratio and a running average kept in sumMpptW and mpptCount.
 * DrawRealChart appends one sample to the strip charts, and GenerateReport appends one line to a
 * text file named by ReportName. OutputOn and OutputOff lock and unlock the setup controls,
 * RecoverObject returns the form to the output-off state, and cmsText_ItemClicked serves the text
 * context menu.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;

namespace MPPT
{
    public partial class SANDIA : Form
    {
        #region Custom Function區塊

        private void DefaultChart()
        {
            VMP = 0;
            PMP = 0;

            photo_list.Clear();
            irtp_list.Clear();
            // The single placeholder point (1000 V, 4.5 A) and the irradiance point give the
            // series and the max calculations data to work on; photo_list feeds chart1 series 0
            // and 1 with Y taken from "Curr" and "Pwr", and irtp_list feeds chart2 with
            // "Irradiance" and "Temperature" against "Sec".
            photo_list.Add(new PV_Data() { Volt = 1000, Curr = 4.5 });
            irtp_list.Add(new IRTP_Data() { Irradiance = 1000, Temperature = 50, Sec = 60 });
            Library.UpdateSeries<PV_Data>(chart1.Series[0], photo_list, "Volt", "Curr", "PointTooltip");
            Library.UpdateSeries<PV_Data>(chart1.Series[1], photo_list, "Volt", "Pwr", "PwrTooltip");
            Library.UpdateSeries<IRTP_Data>(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
            Library.UpdateSeries<IRTP_Data>(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");

            Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
            Library.CalculatorIRTPChartMax(chart2, irtp_list);

            chart1.Titles[0].Text = "Photovoltaic";
            chart2.Titles[0].Text = "Irradiance";
            // Series 2 and 3 of chart1 hold the one-point MPPT markers that GetVI draws, so
            // clearing them removes the last marker; ZoomReset(0) then undoes every level of user
            // zoom on both axes.
            chart1.Series[2].Points.Clear();
            chart1.Series[3].Points.Clear();
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            //圖表2 預設一個點
            chart3.ChartAreas[0].AxisY.Minimum = chart4.ChartAreas[0].AxisY.Minimum = chart5.ChartAreas[0].AxisY.Minimum = 0;
            chart3.ChartAreas[0].AxisX.MajorGrid.LineColor = chart3.ChartAreas[0].AxisY.MajorGrid.LineColor = chart4.ChartAreas[0].AxisX.MajorGrid.LineColor = chart4.ChartAreas[0].AxisY.MajorGrid.LineColor = chart5.ChartAreas[0].AxisX.MajorGrid.LineColor = chart5.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart3.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = chart3.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = chart4.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = chart4.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = chart5.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = chart5.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chart3.ChartAreas[0].AxisY.LabelStyle.Format = "F1";
            // Axis label decimals follow the product settings, so a VoltPoint of 2 gives the
            // format "F2".
            chart4.ChartAreas[0].AxisY.LabelStyle.Format = "F" + con.EXECUTE_PRODUCT.VoltPoint;
            chart5.ChartAreas[0].AxisY.LabelStyle.Format = "F" + con.EXECUTE_PRODUCT.CurrPoint;

            chart3.Series[0].ChartType = chart4.Series[0].ChartType = chart5.Series[0].ChartType = SeriesChartType.FastLine;
            chart3.Series[0].XValueType = chart4.Series[0].XValueType = chart5.Series[0].XValueType = ChartValueType.Double;
            chart3.Series[0].YValueType = chart4.Series[0].YValueType = chart5.Series[0].YValueType = ChartValueType.Double;
            chart3.Series[0].Color = Color.Lime;
            chart4.Series[0].Color = Color.Yellow;
            chart5.Series[0].Color = Color.Red;
            chart3.Series[0].BorderWidth = chart4.Series[0].BorderWidth = chart5.Series[0].BorderWidth = 2;

            chart3.ChartAreas[0].AxisX.LabelStyle.Format = chart4.ChartAreas[0].AxisX.LabelStyle.Format = chart5.ChartAreas[0].AxisX.LabelStyle.Format = "F0";

            // The strip charts are styled first and then emptied and re-seeded by the call below.
            DefaultRealChartParameter();
        }

        /// <summary>
        /// 量測初始時，RealChart的值
        /// </summary>
        private void DefaultRealChartParameter()
        {
            // Starts at 1 because X = 0 is taken by the (0,0) seed points added below;
            // DrawRealChart uses this value as the X of the next sample and then increments it.
            chartPointIndex = 1;

            //起始值
            chart3.ChartAreas[0].AxisY.Maximum = 500;
            // These are starting maxima only; DrawRealChart raises them and never lowers them, so
            // only this method brings them back down.
            chart4.ChartAreas[0].AxisY.Maximum = 100;
            chart5.ChartAreas[0].AxisY.Maximum = 1;
            chart3.Series[0].Points.Clear();
            chart4.Series[0].Points.Clear();
            chart5.Series[0].Points.Clear();
            chart3.ChartAreas[0].AxisX.Minimum = chart4.ChartAreas[0].AxisX.Minimum = chart5.ChartAreas[0].AxisX.Minimum = 0;
            // With just the seed point shown, X runs from 0 to 2 in steps of 1; DrawRealChart
            // takes over the maximum only once chartPointIndex is above 1.
            chart3.ChartAreas[0].AxisX.Maximum = chart4.ChartAreas[0].AxisX.Maximum = chart5.ChartAreas[0].AxisX.Maximum = 2;
            chart3.ChartAreas[0].AxisX.Interval = chart4.ChartAreas[0].AxisX.Interval = chart5.ChartAreas[0].AxisX.Interval = 1;
            chart3.Series[0].Points.AddXY(0, 0);
            chart4.Series[0].Points.AddXY(0, 0);
            chart5.Series[0].Points.AddXY(0, 0);
        }

        private void GetVI()
        {
            string[] VIC;

            // The reply is split on commas, with field 0 parsed as volt and field 1 as current; a
            // reply with fewer than two fields throws inside the try below and is swallowed, so
            // the labels keep their old values.
            VIC = con.ExecuteReadCommand("GDVC?", 0).Trim().Split(',');

            #region 負責收到AMB的資料 並且處理 & 資料轉換
            try
            {
                // double.Parse uses the current culture, which under de-DE expects a comma as the
                // decimal mark, so the instrument's dot is swapped first: "12.5" becomes "12,5"
                // and parses to 12.5.
                if (CultureInfo.CurrentUICulture.Name == "de-DE")
                {
                    VIC[0] = VIC[0].Replace('.', ',');
                    VIC[1] = VIC[1].Replace('.', ',');
                }

                double GV = double.Parse(VIC[0]);
                double GC = double.Parse(VIC[1]);
                double GP = GV * GC;
                #endregion

                lbVolt.Text = GV.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint);
                lbCurr.Text = GC.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint);
                lbPower.Text = GP.ToString("F2");

                if (con.isRunMppt)
                {
                    double mpptW = 0, ammpptW = 0;
                    // The ratio uses the number shown in lbMW as the divisor; text that does not
                    // parse throws, and the outer catch drops the whole MPPT update for this
                    // reading.
                    double IRR = double.Parse(lbMW.Text);

                    //計算MPP%
                    if (IRR != 0) mpptW = GP / IRR;
                    else mpptW = 0;
                    if (!double.IsInfinity(mpptW))
                    {
                        // The unclamped ratio goes into the running sum before the instant value
                        // is capped, and ++mpptCount counts this reading; both are form fields
                        // kept between calls. Example: ratios 1.02 then 0.98 give a sum of 2.00
                        // and a count of 2, so the average is 1.00, shown capped as "99.9".
                        sumMpptW += mpptW;
                        if (mpptW > 0.999) mpptW = 0.999;
                        ammpptW = sumMpptW / (++mpptCount);
                        if (ammpptW > 0.999) ammpptW = 0.999;

                        try
                        {
                            //MPPT標記
                            chart1.Series[2].Points.Clear();
                            // The markers sit at (V, I) on series 2 and (V, P) on series 3, over
                            // the current and power curves of chart1.
                            chart1.Series[2].Points.AddXY(GV, GC);
                            chart1.Series[3].Points.Clear();
                            chart1.Series[3].Points.AddXY(GV, GP);
                            lbMP.Text = (mpptW * 100).ToString("F1");
                            lbAMP.Text = (ammpptW * 100).ToString("F1");
                        }
                        catch (Exception x)
                        {
                            x.ToString();
                        }
                    }
                    else
                    {
                        mpptW = 0;
                        ammpptW = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void DrawRealChart(double volt, double curr, double pwr)
        {
            // Each strip chart keeps at most 1000 points. The three series are always added to and
            // trimmed together, so their counts stay equal; dropping the oldest point and moving
            // the X minimum to the new first X makes the view scroll.
            if (chart3.Series[0].Points.Count >= 1000)
            {
                chart3.Series[0].Points.RemoveAt(0);
                chart4.Series[0].Points.RemoveAt(0);
                chart5.Series[0].Points.RemoveAt(0);
                chart3.ChartAreas[0].AxisX.Minimum = chart4.ChartAreas[0].AxisX.Minimum = chart5.ChartAreas[0].AxisX.Minimum = chart5.Series[0].Points[0].XValue;
            }

            if (chartPointIndex > 1)
            {
                // X max follows the sample index; at index 1 the 0..2 range from
                // DefaultRealChartParameter is kept.
                chart3.ChartAreas[0].AxisX.Maximum = chart4.ChartAreas[0].AxisX.Maximum = chart5.ChartAreas[0].AxisX.Maximum = chartPointIndex;
            }
            // Y maxima grow in whole steps: power to the next multiple of 500, volt to the next
            // multiple of 100, current to the next integer. For example, 730 W gives 1000, 245 V
            // gives 300 and 3.2 A gives 4.
            if (chart3.ChartAreas[0].AxisY.Maximum < pwr) chart3.ChartAreas[0].AxisY.Maximum = Math.Ceiling(pwr / 500) * 500;
            if (chart4.ChartAreas[0].AxisY.Maximum < volt) chart4.ChartAreas[0].AxisY.Maximum = Math.Ceiling(volt / 100) * 100;
            if (chart5.ChartAreas[0].AxisY.Maximum < curr) chart5.ChartAreas[0].AxisY.Maximum = Math.Ceiling(curr);
            chart3.Series[0].Points.AddXY(chartPointIndex, pwr);
            chart4.Series[0].Points.AddXY(chartPointIndex, volt);
            chart5.Series[0].Points.AddXY(chartPointIndex, curr);

            // The interval is half the visible X span, which gives labels at the ends and the
            // middle: min 0 and max 10 give 5. It is taken from chart3 alone, which holds because
            // all three X ranges are set together.
            chart3.ChartAreas[0].AxisX.Interval = chart4.ChartAreas[0].AxisX.Interval = chart5.ChartAreas[0].AxisX.Interval = (chart3.ChartAreas[0].AxisX.Maximum - chart3.ChartAreas[0].AxisX.Minimum) / 2;
            chartPointIndex++;
        }

        /// <summary>
        /// 是否產生報告
        /// </summary>
        private void GenerateReport(double volt, double curr, double pwr)
        {
            //產生報告
            if (isGenReport)
            {
                bool isCreate = false;
                // An empty ReportName starts a new file named from the current time, and the
                // header is written only then. The else branch below clears the name while
                // reporting is off, so turning it on again opens a fresh file.
                if (String.IsNullOrEmpty(ReportName))
                {
                    isCreate = true;
                    // The time part uses hyphens because ':' is not allowed in Windows file names.
                    ReportName = "Report " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
                }

                Directory.CreateDirectory(Application.StartupPath + "\\Report");
                // FileMode.Append creates the file if it is absent. The file is opened and closed
                // on every call, so each line is on disk when the method returns.
                FileStream aFile = new FileStream(Application.StartupPath + "\\Report\\" + ReportName, FileMode.Append, FileAccess.Write);
                StreamWriter sWrite = new StreamWriter(aFile);

                if (isCreate)
                {
                    // The header widths (25, then 10, 10, 10, 13, 10) match the padding of the
                    // data rows below, which keeps the columns aligned.
                    sWrite.WriteLine("Time".PadRight(25, ' ') +
                                     "DCV".PadLeft(10, ' ') +
                                     "DCI".PadLeft(10, ' ') +
                                     "DCP".PadLeft(10, ' ') +
                                     "Max Power".PadLeft(13, ' ') +
                                     "MPPT(%)".PadLeft(10, ' '));
                }
                // Max Power and MPPT(%) are copied as text from lbMW and lbMP, so they carry
                // whatever those labels show at this moment.
                sWrite.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss").PadRight(25, ' ') +
                                 volt.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint).PadLeft(10, ' ') +
                                 curr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint).PadLeft(10, ' ') +
                                 pwr.ToString("F1").PadLeft(10,' ') +
                                 lbMW.Text.PadLeft(13, ' ') +
                                 lbMP.Text.PadLeft(10, ' '));


                sWrite.Close();
                aFile.Close();
                sWrite = null;
                aFile = null;
            }
            else
            {
                ReportName = string.Empty;
            }
        }

        /// <summary>
        /// Photovoltaic Cell Simulator 輸出關掉的連動版面
        /// </summary>
        private void OutputOff()
        {
            chart2.Titles[0].Text = "Irradiance";

            // OutputOff and OutputOn toggle the same set of controls in opposite directions,
            // including every child of gbxTF, gbxSCMC and gbxHEC, so a control added to one method
            // needs the same line in the other.
            nudPmax.Enabled = nudWaitingTime.Enabled = cbxMaterial.Enabled = nudSHour.Enabled = nudSMin.Enabled = nudSSec.Enabled = btnStaticIrrCurve.Enabled = true;
            nudDVmp.Enabled = true;
            btnSave.Enabled = true;
            btnRead.Enabled = true;
            for(int i = 0; i < gbxTF.Controls.Count; i++)gbxTF.Controls[i].Enabled = true;
            for (int i = 0; i < gbxSCMC.Controls.Count; i++) gbxSCMC.Controls[i].Enabled = true;
            for (int i = 0; i < gbxHEC.Controls.Count; i++) gbxHEC.Controls[i].Enabled = true;
            cbxTR.Enabled = cbxFR.Enabled = cbxSR.Enabled = true;

            lbOutput.Text = "OFF";
            lbOutput.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Photovoltaic Cell Simulator 輸出開啟的連動版面
        /// </summary>
        private void OutputOn()
        {
            nudPmax.Enabled = nudWaitingTime.Enabled = cbxMaterial.Enabled = nudSHour.Enabled = nudSMin.Enabled = nudSSec.Enabled = btnStaticIrrCurve.Enabled = false;
            nudDVmp.Enabled = false;
            btnSave.Enabled = false;
            btnRead.Enabled = false;
            for (int i = 0; i < gbxTF.Controls.Count; i++) gbxTF.Controls[i].Enabled = false;
            for (int i = 0; i < gbxSCMC.Controls.Count; i++) gbxSCMC.Controls[i].Enabled = false;
            for (int i = 0; i < gbxHEC.Controls.Count; i++) gbxHEC.Controls[i].Enabled = false;
            cbxTR.Enabled = cbxFR.Enabled = cbxSR.Enabled = false;

            lbOutput.Text = "ON";
            lbOutput.BackColor = Color.Green;
        }

        /// <summary>
        /// Irradiance距離更動時，執行Irradiance Curve
        /// </summary>
        private void TriggerChartUpdate()
        {
            // Tabs are matched by Name, not by reference.
            if (tab1.SelectedTab.Name == tabStatic.Name)
            {
                foreach (Control c in pStaticBtn.Controls)
                {
                    // Each button in pStaticBtn whose BackColor is Gray has its click handler run
                    // again, and then the irradiance curve is redrawn.
                    if (c.BackColor == Color.Gray) btnStaticTest_Click(c, null);
                }
                btnStaticIrrCurve_Click(null, null);
            }
            else if (tab1.SelectedTab.Name == tabDynamic.Name)
            {
                // Only the ramp whose tab is showing is re-run, through its checkbox click
                // handler.
                if (tab2.SelectedTab.Name == tabSlowRamp.Name) cbDynamic_Click(cbxSR, null);
                else if (tab2.SelectedTab.Name == tabFastRamp.Name) cbDynamic_Click(cbxFR, null);
                else if (tab2.SelectedTab.Name == tabTriangleRamp.Name) cbDynamic_Click(cbxTR, null);
            }
            // Each ramp box shows the base value in its Tag plus the waiting time: a Tag of "30"
            // and a waiting time of 5 give "35". A null Tag converts to 0, and a non-numeric Tag
            // throws.
            txtSR.Text = (Convert.ToInt32(txtSR.Tag) + nudWaitingTime.Value).ToString();
            txtFR.Text = (Convert.ToInt32(txtFR.Tag) + nudWaitingTime.Value).ToString();
            txtTR.Text = (Convert.ToInt32(txtTR.Tag) + nudWaitingTime.Value).ToString();
        }

        /// <summary>
        /// 還原電源、I/O、led部分
        /// </summary>
        private void RecoverObject()
        {
            OutputOff();
            con.isRunMppt = false;
            execIrraNum = 0;
            chart2.ChartAreas[0].CursorX.Position = -1;
            chart1.Series[2].Points.Clear();
            chart1.Series[3].Points.Clear();
            // Update repaints the form at once, so the reset state shows before the caller
            // continues.
            this.Update();
        }

        private void cmsText_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // An exact type match is used, so subclasses of TextBox or NumericUpDown are ignored.
            // Copy, Cut and Delete act only on TextBox; Copy and Cut skip an empty one, as
            // Clipboard.SetText refuses an empty string.
            Type so = cmsText.SourceControl.GetType();
            // Focus is given back to the source control so that a selection made below is visible.
            cmsText.SourceControl.Focus();
            // The menu item is chosen by its Text, so renaming an item in the designer stops its
            // branch from matching.
            if (e.ClickedItem.Text == "Copy")
            {
                if (so == typeof(TextBox) && cmsText.SourceControl.Text != "")
                {
                    // This takes the whole text, not just the selection.
                    Clipboard.SetText(((TextBox)cmsText.SourceControl).Text);
                }
            }
            else if (e.ClickedItem.Text == "Select All")
            {
                // NumericUpDown has no SelectAll, so the whole text range is selected with
                // Select(0, length).
                if (so == typeof(TextBox))
                {
                    ((TextBox)cmsText.SourceControl).SelectAll();
                }
                else if (so == typeof(NumericUpDown))
                {
                    ((NumericUpDown)cmsText.SourceControl).Select(0, ((NumericUpDown)cmsText.SourceControl).Text.Length);
                }
            }
            else if (e.ClickedItem.Text == "Paste")
            {
                // Paste replaces the whole text rather than inserting at the caret; for a
                // NumericUpDown the pasted text is checked by the control when it validates its
                // value.
                if (so == typeof(TextBox))
                {
                    ((TextBox)cmsText.SourceControl).Text = Clipboard.GetText();
                }else if (so == typeof(NumericUpDown))
                {
                    ((NumericUpDown)cmsText.SourceControl).Text = Clipboard.GetText();
                }
            }
            else if (e.ClickedItem.Text == "Cut")
            {
                if (so == typeof(TextBox) && cmsText.SourceControl.Text != "")
                {
                    Clipboard.SetText(((TextBox)cmsText.SourceControl).Text);
                    ((TextBox)cmsText.SourceControl).Text = string.Empty;
                }
            }
            else if (e.ClickedItem.Text == "Delete")
            {
                // Delete clears the whole text, not just the selection.
                if (so == typeof(TextBox))
                {
                    ((TextBox)cmsText.SourceControl).Text = string.Empty;
                }
            }
        }
        #endregion

    }
}
