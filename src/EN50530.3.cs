/*
 * Draws a photovoltaic current and power curve, compares live voltage and current readings against
 * that curve's peak to give an instant and a running-average MPPT percentage, plots rolling live
 * charts, appends readings to a text report and locks or unlocks the setup controls.
 * StartMPPTAction clears the accumulators and sets con.isRunMppt, after which each GetVI call adds
 * to sumMpptW and mpptCount. The label lbMW carries state: DrawPhotovoltaicCurve writes the curve
 * peak into it, GetVI parses it back as the divisor, and GenerateReport copies it into the report.
 * chartPointIndex is the shared x position of the three live charts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MPPT
{
    public partial class EN50530 : Form
    {
        /// <summary>
        /// Fetches the curve points into photo_list and takes the point with the largest Pwr as the
        /// maximum power point. First() throws if the list comes back empty. Series 0 plots current
        /// against voltage and series 1 plots power against voltage.
        /// </summary>
        private void DrawPhotovoltaicCurve(int formula, int material, double vmp, double pmp, double irra, double temp)
        {
            photo_list = Library.GetCurveDataByRegulationAndMaterial(formula, material, vmp, pmp, irra, temp);
            // OrderByDescending is a stable sort, so when several points share the top power, the
            // earliest one in the list wins.
            PV_Data pmax = photo_list.OrderByDescending(t => t.Pwr).First();
            lbVmp.Text = pmax.Volt.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint);
            lbImp.Text = pmax.Curr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint);
            lbMW.Text = pmax.Pwr.ToString("F2");
            Library.UpdateSeries(chart1.Series[0], photo_list, "Volt", "Curr", "PointTooltip");
            Library.UpdateSeries(chart1.Series[1], photo_list, "Volt", "Pwr", "PwrTooltip");
        }

        /// <summary>
        /// Zeroes the sum and count so the running average covers only this run. It also zeroes
        /// lbMW, so until a curve is drawn GetVI parses a peak of 0 and reports 0 %.
        /// </summary>
        private void StartMPPTAction()
        {
            con.isRunMppt = true;
            sumMpptW = 0; mpptCount = 0;
            lbVolt.Text = lbVmp.Text = 0.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint);
            lbCurr.Text = lbImp.Text = 0.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint);
            lbPower.Text = lbMW.Text = 0.ToString("F2");
            lbMP.Text = lbAMP.Text = "0.0";
            // Series 2 and 3 are the live operating-point markers drawn by GetVI.
            chart1.Series[2].Points.Clear(); chart1.Series[3].Points.Clear();
            chart1.Series[2].IsVisibleInLegend = chart1.Series[3].IsVisibleInLegend = true;
        }

        /// <summary>
        /// For type 0, resets the irradiance step counter and redraws the curve with formula 1 at
        /// irradiance 1000 and temperature 25. Any other type only clears the run flag.
        /// </summary>
        private void FinishMPPTAction(int type)
        {
            if (type == 0)
            {
                execIrraNum = 0;
                chart2.ChartAreas[0].CursorX.Position = -1;
                chart1.Series[2].Points.Clear(); chart1.Series[3].Points.Clear();
                DrawPhotovoltaicCurve(1, cbxMaterial.SelectedIndex + 1, VMP, PMP, 1000, 25);
            }
            con.isRunMppt = false;
        }
        
        /// <summary>
        /// Loads a single placeholder point (1000, 4.5) and one irradiance point so the
        /// axis-scaling helpers have data to work from. It then styles the three live charts: power
        /// on chart3, voltage on chart4 and current on chart5.
        /// </summary>
        private void DefaultChart()
        {
            VMP = 0; PMP = 0;

            photo_list.Clear(); irtp_list.Clear();
            photo_list.Add(new PV_Data() { Volt = 1000, Curr = 4.5 });
            irtp_list.Add(new IRTP_Data() { Irradiance = 1000, Temperature = 25, Sec = 60 });
            Library.UpdateSeries(chart1.Series[0], photo_list, "Volt", "Curr", "PointTooltip");
            Library.UpdateSeries(chart1.Series[1], photo_list, "Volt", "Pwr", "PwrTooltip");
            Library.UpdateSeries(chart2.Series[0], irtp_list, "Sec", "Irradiance", "IrraTooltip");
            Library.UpdateSeries(chart2.Series[1], irtp_list, "Sec", "Temperature", "TempTooltip");

            Library.CalculatorPVChartMax(chart1, photo_list, "VCP");
            Library.CalculatorIRTPChartMax(chart2, irtp_list);

            chart1.Titles[0].Text = "Photovoltaic";
            chart2.Titles[0].Text = "Irradiance";

            chart1.Series[2].Points.Clear(); chart1.Series[3].Points.Clear();
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            chart3.ChartAreas[0].AxisY.Minimum = chart4.ChartAreas[0].AxisY.Minimum = chart5.ChartAreas[0].AxisY.Minimum = 0;

            chart3.ChartAreas[0].AxisX.MajorGrid.LineColor = chart3.ChartAreas[0].AxisY.MajorGrid.LineColor = chart4.ChartAreas[0].AxisX.MajorGrid.LineColor = chart4.ChartAreas[0].AxisY.MajorGrid.LineColor = chart5.ChartAreas[0].AxisX.MajorGrid.LineColor = chart5.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart3.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = chart3.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = chart4.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = chart4.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = chart5.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = chart5.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;

            // Power labels use one decimal place. Voltage and current labels follow the product's
            // configured decimal counts, matching the text labels.
            chart3.ChartAreas[0].AxisY.LabelStyle.Format = "F1"; chart4.ChartAreas[0].AxisY.LabelStyle.Format = "F" + con.EXECUTE_PRODUCT.VoltPoint; chart5.ChartAreas[0].AxisY.LabelStyle.Format = "F" + con.EXECUTE_PRODUCT.CurrPoint;

            chart3.Series[0].ChartType = chart4.Series[0].ChartType = chart5.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chart3.Series[0].XValueType = chart4.Series[0].XValueType = chart5.Series[0].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            chart3.Series[0].YValueType = chart4.Series[0].YValueType = chart5.Series[0].YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            chart3.Series[0].Color = Color.Lime; chart4.Series[0].Color = Color.Yellow; chart5.Series[0].Color = Color.Red;
            chart3.Series[0].BorderWidth = chart4.Series[0].BorderWidth = chart5.Series[0].BorderWidth = 2;
            chart3.ChartAreas[0].AxisX.LabelStyle.Format = chart4.ChartAreas[0].AxisX.LabelStyle.Format = chart5.ChartAreas[0].AxisX.LabelStyle.Format = "F0";
            DefaultRealChartParameter();
        }

        /// <summary>
        /// Resets the live charts to y maxima of 500, 100 and 1, an x range of 0–2 and a seed point
        /// at (0,0). With chartPointIndex reset to 1, the first real sample lands at x = 1.
        /// </summary>
        private void DefaultRealChartParameter()
        {
            chartPointIndex = 1;
            chart3.ChartAreas[0].AxisY.Maximum = 500;
            chart4.ChartAreas[0].AxisY.Maximum = 100;
            chart5.ChartAreas[0].AxisY.Maximum = 1;
            chart3.Series[0].Points.Clear(); chart4.Series[0].Points.Clear(); chart5.Series[0].Points.Clear();
            chart3.ChartAreas[0].AxisX.Minimum = chart4.ChartAreas[0].AxisX.Minimum = chart5.ChartAreas[0].AxisX.Minimum = 0;
            chart3.ChartAreas[0].AxisX.Maximum = chart4.ChartAreas[0].AxisX.Maximum = chart5.ChartAreas[0].AxisX.Maximum = 2;
            chart3.ChartAreas[0].AxisX.Interval = chart4.ChartAreas[0].AxisX.Interval = chart5.ChartAreas[0].AxisX.Interval = 1;
            chart3.Series[0].Points.AddXY(0, 0); chart4.Series[0].Points.AddXY(0, 0); chart5.Series[0].Points.AddXY(0, 0);
        }

        /// <summary>
        /// Expects a reply of the form "volt,curr". Only the parsing and display steps are inside
        /// the try block. A reply with a missing field or bad number is swallowed there, and the
        /// labels keep their previous values.
        /// </summary>
        private void GetVI()
        {
            string[] str = con.ExecuteReadCommand("GDVC?", 0).Trim().Split(',');
            try
            {
                // Under de-DE the decimal separator is a comma, so the instrument's dots are
                // swapped before double.Parse, which reads using the current culture.
                if (System.Globalization.CultureInfo.CurrentCulture.Name == "de-DE")
                {
                    str[0] = str[0].Replace('.', ',');
                    str[1] = str[1].Replace('.', ',');
                }
                double volt = double.Parse(str[0]), curr = double.Parse(str[1]), pwr = volt * curr;

                lbVolt.Text = volt.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint);
                lbCurr.Text = curr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint);
                lbPower.Text = pwr.ToString("F2");

                if (con.isRunMppt)
                {
                    double mpptW = 0.0, mpptKw = 0.0;
                    // The peak is read back from the label text that DrawPhotovoltaicCurve
                    // formatted, so it carries only two decimals.
                    double pmax = double.Parse(lbMW.Text);
                    // For example, pwr 180 against pmax 200 gives 0.9, which shows as "90.0".
                    if (pmax != 0) mpptW = pwr / pmax; else mpptW = 0.0;
                    if (!double.IsInfinity(mpptW))
                    {
                        // The raw ratio is summed before clamping, so the average uses unclamped
                        // values while the display caps at 99.9. For example, samples of 1.02 and
                        // then 0.96 show 99.9 and then an average of 1.98 / 2 = 0.99, shown as
                        // 99.0.
                        sumMpptW += mpptW;
                        if (mpptW > 0.999) mpptW = 0.999;
                        // The pre-increment counts this sample before dividing, so the divisor is
                        // at least 1.
                        mpptKw = sumMpptW / (++mpptCount);
                        if (mpptKw > 0.999) mpptKw = 0.999;

                        try
                        {
                            // Each marker series holds only the latest operating point.
                            chart1.Series[2].Points.Clear();
                            chart1.Series[2].Points.AddXY(volt, curr);
                            chart1.Series[3].Points.Clear();
                            chart1.Series[3].Points.AddXY(volt, pwr);
                            lbMP.Text = (mpptW * 100).ToString("F1");
                            lbAMP.Text = (mpptKw * 100).ToString("F1");
                        }
                        catch (Exception ex) { ex.ToString(); }

                    }
                    else { mpptW = 0.0; mpptKw = 0.0; }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        
        /// <summary>
        /// Keeps a rolling window of 1000 samples per chart, with x being the sample index. The y
        /// maxima only grow, rounding up to a step: power 730 becomes 1000, voltage 245 becomes
        /// 300, current 3.2 becomes 4. They shrink only when DefaultRealChartParameter runs again.
        /// </summary>
        private void DrawRealChart(double volt, double curr, double pwr)
        {
            // chart3's count stands for all three charts because points are added and removed from
            // them together. The x minimum then follows the new oldest point.
            if (chart3.Series[0].Points.Count >= 1000)
            {
                chart3.Series[0].Points.RemoveAt(0); chart4.Series[0].Points.RemoveAt(0); chart5.Series[0].Points.RemoveAt(0);
                chart5.ChartAreas[0].AxisX.Minimum = chart4.ChartAreas[0].AxisX.Minimum = chart3.ChartAreas[0].AxisX.Minimum = chart5.Series[0].Points[0].XValue;
            }
            // At index 1 the default maximum of 2 is kept, so the first sample is not drawn at the
            // right edge.
            if (chartPointIndex > 1) chart3.ChartAreas[0].AxisX.Maximum = chart4.ChartAreas[0].AxisX.Maximum = chart5.ChartAreas[0].AxisX.Maximum = chartPointIndex;
            if (chart3.ChartAreas[0].AxisY.Maximum < pwr) chart3.ChartAreas[0].AxisY.Maximum = Math.Ceiling(pwr / 500) * 500;
            if (chart4.ChartAreas[0].AxisY.Maximum < volt) chart4.ChartAreas[0].AxisY.Maximum = Math.Ceiling(volt / 100) * 100;
            if (chart5.ChartAreas[0].AxisY.Maximum < curr) chart5.ChartAreas[0].AxisY.Maximum = Math.Ceiling(curr);
            chart3.Series[0].Points.AddXY(chartPointIndex, pwr); chart4.Series[0].Points.AddXY(chartPointIndex, volt); chart5.Series[0].Points.AddXY(chartPointIndex, curr);
            // Half the visible range as the interval gives labels at the start, middle and end.
            chart5.ChartAreas[0].AxisX.Interval = chart4.ChartAreas[0].AxisX.Interval = chart3.ChartAreas[0].AxisX.Interval = (chart3.ChartAreas[0].AxisX.Maximum - chart3.ChartAreas[0].AxisX.Minimum) / 2;
            chartPointIndex += 1;
        }

        /// <summary>
        /// While reporting is on, the first call creates a timestamped file name and writes the
        /// column header. Later calls reuse ReportName and append one line each. Turning reporting
        /// off clears the name, so the next run starts a new file.
        /// </summary>
        private void GenerateReport(double volt, double curr, double pwr)
        {
            if (isGenReport)
            {
                bool isCreateFileName = false;
                if (String.IsNullOrEmpty(ReportName))
                {
                    isCreateFileName = true;
                    // Hyphens replace colons in the time because Windows file names cannot contain
                    // colons.
                    ReportName = "Report " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
                }
                Directory.CreateDirectory(Application.StartupPath + @"\Report");
                FileStream fs = new FileStream(Application.StartupPath + @"\Report\" + ReportName, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                if (isCreateFileName)
                {
                    sw.WriteLine("Time".PadRight(25, ' ') + "DCV".PadLeft(10, ' ') + "DCI".PadLeft(10, ' ') + "DCP".PadLeft(10, ' ') + "Max Power".PadLeft(13, ' ') + "MPPT(%)".PadLeft(10, ' '));
                }
                // Max Power and MPPT(%) are copied from the label text, so they are whatever GetVI
                // last displayed.
                sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss").PadRight(25, ' ') + volt.ToString("F" + con.EXECUTE_PRODUCT.VoltPoint).PadLeft(10, ' ') + curr.ToString("F" + con.EXECUTE_PRODUCT.CurrPoint).PadLeft(10, ' ') + pwr.ToString("F1").PadLeft(10, ' ') + lbMW.Text.PadLeft(13, ' ') + lbMP.Text.PadLeft(10, ' '));
                sw.Close();
                fs.Close(); sw = null; fs = null;
            }
            else
            {
                ReportName = string.Empty;
            }
        }

        /// <summary>
        /// Re-enables every setup control locked by OutputOn and shows the output state as OFF.
        /// </summary>
        private void OutputOff()
        {
            chart1.Titles[0].Text = " Photovoltaic";
            chart2.Titles[0].Text = "Irradiance";
            nudPmax.Enabled = cbxMaterial.Enabled = nudWaitingTime.Enabled = true;
            nudSHour.Enabled = nudSMin.Enabled = nudSSec.Enabled = btnStaticIrrCurve.Enabled = true;
            nudDVmp.Enabled = btnSave.Enabled = btnRead.Enabled = true;
            // Looks the radio buttons up by name, so rb1050_1 through rb1050_11 and rb30100_1
            // through rb30100_6 must exist on their tabs.
            for (int i = 1; i <= 11; i++) tab1050.Controls["rb1050_" + i].Enabled = true;
            for (int i = 1; i <= 6; i++) tab30100.Controls["rb30100_" + i].Enabled = true;
            for (int i = 0; i < gbxSi.Controls.Count; i++) gbxSi.Controls[i].Enabled = true;
            for (int i = 0; i < gbxTF.Controls.Count; i++) gbxTF.Controls[i].Enabled = true;
            cbxSS.Enabled = true; lbOutput.Text = "OFF"; lbOutput.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Disables the same controls that OutputOff enables, so settings cannot change while
        /// output is on.
        /// </summary>
        private void OutputOn()
        {
            nudPmax.Enabled = cbxMaterial.Enabled = nudWaitingTime.Enabled = false;
            nudSHour.Enabled = nudSMin.Enabled = nudSSec.Enabled = btnStaticIrrCurve.Enabled = false;
            nudDVmp.Enabled = btnSave.Enabled = btnRead.Enabled = false;
            for (int i = 1; i <= 11; i++) tab1050.Controls["rb1050_" + i].Enabled = false;
            for (int i = 1; i <= 6; i++) tab30100.Controls["rb30100_" + i].Enabled = false;
            for (int i = 0; i < gbxSi.Controls.Count; i++) gbxSi.Controls[i].Enabled = false;
            for (int i = 0; i < gbxTF.Controls.Count; i++) gbxTF.Controls[i].Enabled = false;
            cbxSS.Enabled = false; lbOutput.Text = "ON"; lbOutput.BackColor = Color.Green;
        }
    }
}
