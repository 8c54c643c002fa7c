/*
 * Static helpers that the program's forms share, grouped around photovoltaic voltage–current
 * curves. Thin wrappers call routines in the native Verify.dll, allocate the output arrays, and
 * turn the filled arrays into 1-based PV_Data lists. PrintVIData, CalculatorPVChartMax and
 * UpdateSeries take lists of that same type to write them to a file or to scale and bind a chart.
 * Other helpers read and write INI files in one matching layout, normalize irradiance files, solve
 * linear systems by Gaussian elimination, and handle chart context menus and message boxes. No
 * state is kept between calls except the public static Product1 field.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using NationalInstruments.NI4882;
using System.Runtime.InteropServices;
using System.Text;
using System.Data;

namespace MPPT
{
    public class Library
    {
        /// <summary>
        /// Native entry points called with the C calling convention. The double arrays in the last
        /// parameters are allocated by the wrappers below and read back after the call;
        /// StringBuilder parameters give the native side a character buffer it can write an error
        /// message into.
        /// </summary>
        [DllImport("Verify.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CalPVCurve(int Rule, int Material, double Vmp, double Pmp, double G, double T, double[] Volt, double[] Curr);

        [DllImport("Verify.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int Initialize(StringBuilder errMsg);

        [DllImport("Verify.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int Calculator(int num1, int num2, int num3, int num4, int num5, StringBuilder errMsg);

        [DllImport("Verify.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int MultiPeakTest(double Voc, double Isc, double Vmp, double Imp, double BETA, int points, int paraNum,
                                                int[] pvData, double[] G, double[] T, double[] VOLT, double[] CURR);

        public static Product Product1;


        /// <summary>
        /// Builds a table with one column per public instance property of T, named after the
        /// property; an empty list gives the columns with no rows.
        /// </summary>
        public static System.Data.DataTable ToDataTable<T>(List<T> items)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable(typeof(T).Name);
            //Get all the properties by using reflection   
            System.Reflection.PropertyInfo[] Props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            foreach (System.Reflection.PropertyInfo prop in Props)
                {
                     // Columns added by name alone default to the string type, so each property
                     // value is stored as text.
                     dataTable.Columns.Add(prop.Name); 
                }
            foreach (T item in items)
            {
                // Values are filled in the same Props order used for the columns, so each value
                // lands under its own property's column.
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows
                    values[i] = Props[i].GetValue(item, null);
                }
                dataTable.Rows.Add(values);
            }
            return dataTable;

        }

        /// <summary>
        /// Solves matrix·x = cst in place and returns cst holding x; both arguments are
        /// overwritten, and the size comes from cst.Length, so matrix must be at least that many
        /// rows and columns. Forward elimination scales each pivot row so its diagonal is 1 and
        /// clears the entries below it, then back substitution runs over the resulting unit
        /// upper-triangular matrix. Example: [[2,1],[1,3]] with cst [3,5] gives row 0 [1,0.5] and
        /// cst 1.5, then row 1 [0,2.5] and cst 3.5, which scales to 1.4; back substitution gives
        /// 1.5−0.5·1.4 = 0.8, so the result is [0.8,1.4].
        /// </summary>
        public static double[] GaussianElimination(double[,] matrix, double[] cst)
        {
            int size = cst.Length;
            for (int k = 0; k < size; k++)
            {
                if (matrix[k, k] != 1)
                {
                    double temp = matrix[k, k];
                    // Scaling starts at column k because the entries to its left were already
                    // cleared by earlier pivots.
                    for (int j = k; j < size; j++)
                        matrix[k, j] = double.Parse((matrix[k, j] / temp).ToString("0.0000000000000000"));
                    cst[k] = double.Parse((cst[k] / temp).ToString("0.0000000000000000"));
                }
                for (int j = k + 1; j < size; j++)
                {
                    double temp = -matrix[j, k];
                    for (int i = k; i < size; i++)
                        matrix[j, i] = double.Parse((matrix[j, i] + matrix[k, i] * temp).ToString("0.0000000000000000"));
                    cst[j] = double.Parse((cst[j] + cst[k] * temp).ToString("0.0000000000000000"));
                }
            }
            for (int i = size - 1; i >= 0; i--)
            {
                double temp = 0;
                for (int j = size - 1; j > i; j--)
                {
                    temp += matrix[i, j] * cst[j];
                }
                // No division is needed here because every diagonal entry was scaled to 1 during
                // elimination.
                cst[i] -= temp;
            }
            for (int i = 0; i < size; i++)
            {
                cst[i] = double.Parse(cst[i].ToString("0.0000000000000000"));
            }
            return cst;
        }

        public static string[] GetFileNames(string path)
        {
            List<string> file_list = new List<string>();
            // A missing directory returns an empty array rather than throwing.
            if (Directory.Exists(path))
            {
                file_list = Directory.GetFiles(path).ToList();
                string strTemp = "";
                for (int i = 0; i < file_list.Count; i++)
                {
                    // Keeps only the file name, then drops the extension, e.g. "C:\\data\\a.b.ini"
                    // becomes "a.b".
                    strTemp = file_list[i] = Path.GetFileName(file_list[i]);
                    int dotIndex = strTemp.LastIndexOf('.');
                    file_list[i] = dotIndex >= 0 ? strTemp.Remove(dotIndex) : strTemp;
                }
            }
            return file_list.ToArray();
        }

        /// <summary>
        /// Parses a simple INI file into sections of trimmed name/value pairs; blank lines and
        /// lines starting with ';' are skipped. A repeated section name, or a repeated key within
        /// one section, makes Dictionary.Add throw.
        /// </summary>
        public static IniFileClass ReadIniFile(string path)
        {
            IniFileClass iniFile = new IniFileClass();
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                StreamReader streamReader = new StreamReader(stream);
                string strLine = string.Empty;
                IniSection iniSection = null;
                iniFile.SectionList = new Dictionary<string, IniSection>();
                string strSectionKey = string.Empty, strNameValue = string.Empty; ;
                while ((strLine = streamReader.ReadLine()) != null)
                {
                    strLine = strLine.Trim();
                    if (strLine == string.Empty) continue;
                    if (strLine.Substring(0, 1) == ";") continue;
                    // A line counts as a section header only when it both starts with '[' and ends
                    // with ']'; the brackets are stripped to form the key.
                    if (strLine.Substring(0, 1) == "[" && strLine.Substring(strLine.Length - 1, 1) == "]")
                    {
                        strSectionKey = strLine.Substring(1, strLine.Length - 2);
                        iniSection = new IniSection();
                        iniSection.NameValueList = new Dictionary<string, string>();
                        iniFile.SectionList.Add(strSectionKey, iniSection);
                    }
                    else
                    {
                        // Only the text before the first '=' and the text between the first and
                        // second '=' are used as name and value.
                        string[] strArray = strLine.Split('=');
                        iniSection.NameValueList.Add(strArray[0].Trim(), strArray[1].Trim());
                    }
                }
                streamReader.Close();
                stream.Close();
            }
            return iniFile;
        }

        /// <summary>
        /// Writes sections in dictionary enumeration order as "[name]" followed by "key = value"
        /// lines and a blank line; ReadIniFile trims around '=' so it can read these files back.
        /// </summary>
        public static void WriteIniFile(string path, IniFileClass iniFile)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                StreamWriter streamWriter = new StreamWriter(stream);
                string strLine = string.Empty;
                for (int i = 0; i < iniFile.SectionList.Count; i++)
                {
                    KeyValuePair<string, IniSection> Section = iniFile.SectionList.ElementAt(i);
                    streamWriter.WriteLine("[" + Section.Key + "]");
                    for (int j = 0; j < Section.Value.NameValueList.Count; j++)
                    {
                        KeyValuePair<string, string> NameValue = Section.Value.NameValueList.ElementAt(j);
                        streamWriter.WriteLine(NameValue.Key + " = " + NameValue.Value);
                    }
                    streamWriter.WriteLine();
                }
                streamWriter.Close();
                stream.Close();
            }
        }

        /// <summary>
        /// For every file in the folder whose path contains ".irtp", writes a matching ".ira" file
        /// holding the first tab-separated column divided by that column's maximum. Example: values
        /// 500 and 1000 become "0.50" and "1.00".
        /// </summary>
        public static void TransferIRTPFile(string path)
        {
            string[] file_list = Directory.GetFiles(path);
            foreach (string s in file_list)
            {
                if (s.Contains(".irtp"))
                {
                    string[] data = File.ReadAllLines(s);
                    double[] irradiance = new double[data.Length];
                    for (int i = 0; i < data.Length; i++)
                        irradiance[i] = double.Parse(data[i].Split('\t')[0]);
                    double coefficient = irradiance.Max();
                    using (FileStream stream = new FileStream(s.Replace(".irtp", ".ira"), FileMode.Create, FileAccess.Write))
                    {
                        StreamWriter streamWriter = new StreamWriter(stream);
                        for (int i = 0; i < irradiance.Length; i++)
                            streamWriter.WriteLine((irradiance[i] / coefficient).ToString("F2"));
                        streamWriter.Close();
                        stream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one tab-separated line per point, e.g. volt 12.34 is written as "0012.3", current
        /// to four decimals and power padded to four integer digits.
        /// </summary>
        public static void PrintVIData(string path, List<PV_Data> pv_list)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                StreamWriter streamWriter = new StreamWriter(stream);
                for (int i = 0; i < pv_list.Count; i++)
                    streamWriter.WriteLine(pv_list[i].Volt.ToString("0000.0") + "\t" + pv_list[i].Curr.ToString("0.0000") + "\t" + pv_list[i].Pwr.ToString("0000.0000"));
                streamWriter.Close();
                stream.Close();
            }
        }

        /// <summary>
        /// Creates VOLT and CURR arrays of the given number of points for the native multi-peak
        /// routine to fill, then copies them into PV_Data items numbered from 1.
        /// </summary>
        public static List<PV_Data> CalMultiPeakTest(double Voc, double Isc, double Vmp, double Imp,
                                                     double BETA, int points, int paraNum,
                                                     int[] pvData, double[] G, double[] T)
        {

            List<PV_Data> pv_list = new List<PV_Data>();
            double[] VOLT = new double[points];
            double[] CURR = new double[points];
            int result = MultiPeakTest(Voc, Isc, Vmp, Imp, BETA, points, paraNum, pvData, G, T, VOLT, CURR);
            PV_Data pv = new PV_Data();
            for (int i = 0; i < points; i++)
            {
                pv = new PV_Data();
                pv.Index = i+1;
                pv.Curr = CURR[i];
                pv.Volt = VOLT[i];
                pv_list.Add(pv);
            }

            return pv_list;
        }



        /// <summary>
        /// Same pattern as CalMultiPeakTest but always with 1024 points, computed from the rule and
        /// material codes, Vmp, Pmp, G and T.
        /// </summary>
        public static List<PV_Data> GetCurveDataByRegulationAndMaterial(int Rule, int Material, double Vmp, double Pmp, double G, double T)
        {
            List<PV_Data> pv_list = new List<PV_Data>();
            double[] VOLT = new double[1024];
            double[] CURR = new double[1024];
            int result = CalPVCurve(Rule, Material, Vmp, Pmp, G, T, VOLT, CURR);
            PV_Data pv = new PV_Data();
            for (int i = 0; i < 1024; i++)
            {
                pv = new PV_Data();
                pv.Index = i + 1;
                pv.Curr = CURR[i];
                pv.Volt = VOLT[i];
                pv_list.Add(pv);
            }

            return pv_list;
        }

        /// <summary>
        /// Passes the caller's buffer straight to the native Initialize and returns its code
        /// unchanged.
        /// </summary>
        public static int SYS_Initialize(StringBuilder errMsg)
        {
            return Initialize(errMsg);
        }

        public static int CheckCalculator(int num1, int num2, int num3, int num4, int num5, StringBuilder errMsg)
        {
            return Calculator(num1, num2, num3, num4, num5, errMsg);
        }

        /// <summary>
        /// Returns true when the trimmed name contains any of the characters \ / : * ? " &lt; &gt;
        /// |, so true means the name is not usable.
        /// </summary>
        public static bool CheckFileName(string s)
        {
            string vcNotAllowFileName = "\\/:*?\"<>|";
            char[] filters = s.Trim().ToCharArray();
            bool is_has_invalid_char = false;
            foreach (char c in filters)
            {
                if (vcNotAllowFileName.Contains(c))
                {
                    is_has_invalid_char = true;
                    break;
                }
            }
            return is_has_invalid_char;
        }

        /// <summary>
        /// Sets axis maxima with one spare step above the data: X in steps of 2 for "V", Y in steps
        /// of 0.1 for "C", Y2 in steps of 10 for "P", each with five intervals. Example: max volt
        /// 37.3 gives ceil(18.65)=19, so X max 40 and interval 8; max power 305 gives
        /// ceil(30.5)=31, so Y2 max 320. An empty list makes Max throw.
        /// </summary>
        public static void CalculatorPVChartMax(Chart c, List<PV_Data> photo_list, string type)
        {
            double tmp;
            if (type.Contains("V"))
            {
                tmp = Math.Ceiling(photo_list.Max(t => t.Volt) / 2);
                c.ChartAreas[0].AxisX.Maximum = (tmp + 1) * 2;
                c.ChartAreas[0].AxisX.Interval = c.ChartAreas[0].AxisX.Maximum / 5;
            }

            if (type.Contains("C"))
            {
                tmp = Math.Ceiling(photo_list.Max(t => t.Curr) / 0.1);
                c.ChartAreas[0].AxisY.Maximum = (tmp + 1) * 0.1;
                c.ChartAreas[0].AxisY.Interval = c.ChartAreas[0].AxisY.Maximum / 5;
            }

            if (type.Contains("P"))
            {
                tmp = Math.Ceiling(photo_list.Max(t => t.Pwr) / 10);
                c.ChartAreas[0].AxisY2.Maximum = (tmp + 1) * 10;
                c.ChartAreas[0].AxisY2.Interval = c.ChartAreas[0].AxisY2.Maximum / 5;
            }
        }

        /// <summary>
        /// Temperature scales Y2 and irradiance scales Y, each rounded up to a multiple of 10 plus
        /// one spare step; X is the point count rounded up to a multiple of 10 with no spare step.
        /// Example: 95 points give X max 100 and interval 20; peak irradiance 1000 gives Y max
        /// 1010.
        /// </summary>
        public static void CalculatorIRTPChartMax(Chart c, List<IRTP_Data> irtp_list)
        {
            double tmp = Math.Ceiling(irtp_list.Max(t => t.Temperature) / 10);
            c.ChartAreas[0].AxisY2.Maximum = (int)((tmp + 1) * 10);
            tmp = Math.Ceiling(irtp_list.Max(t => t.Irradiance) / 10);
            c.ChartAreas[0].AxisY.Maximum = (int)((tmp + 1) * 10);
            tmp = Math.Ceiling(irtp_list.Count / 10.0);
            c.ChartAreas[0].AxisX.Maximum = (int)((tmp) * 10);
            c.ChartAreas[0].AxisY.Interval = c.ChartAreas[0].AxisY.Maximum / 5;
            c.ChartAreas[0].AxisY2.Interval = c.ChartAreas[0].AxisY2.Maximum / 5;
            c.ChartAreas[0].AxisX.Interval = c.ChartAreas[0].AxisX.Maximum / 5;
        }

        public static void UpdateSeries<T>(Series s, List<T> list, string x, string y, string tooltip)
        {
            // x and y name the members used for the point positions, and tooltip names the member
            // bound to each point's Tooltip property.
            s.Points.DataBind(list, x, y, "Tooltip=" + tooltip);
        }

        public static void ShowInformationMessageBox(string s)
        {
            MessageBox.Show(s, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void ShowWarningMessageBox(string s)
        {
            MessageBox.Show(s, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static string StringReverse(string s)
        {
            char[] ch = s.ToCharArray();
            Array.Reverse(ch);
            return new string(ch);
        }

        /// <summary>
        /// Shared handler for chart context menus; it picks the action by the clicked item's exact
        /// text and acts on the chart that opened the menu.
        /// </summary>
        public static void ContextMenuStripItemClickFromChart(Object sender, ToolStripItemClickedEventArgs e)
        {
            Chart chart = (sender as ContextMenuStrip).SourceControl as Chart;
            (sender as ContextMenuStrip).Close();
            if (e.ClickedItem.Text.Equals("Copy"))
            {
                //剪貼圖片至剪貼簿
                MemoryStream s = new MemoryStream();
                chart.SaveImage(s, ChartImageFormat.Jpeg);
                // The stream is rewound after saving so Image.FromStream reads the JPEG from its
                // start.
                s.Position = 0;
                Clipboard.SetImage(Image.FromStream(s));
                ShowInformationMessageBox("The image copied to clipboard.");
            }
            else if (e.ClickedItem.Text.Equals("Save Image As..."))
            {
                //儲存圖片
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "EMF Format(*.emf)|*.emf|JPEG format(*.jpeg)|*.jpg|PNG Format(*.png)|*.png|BMP Format(*.bmp)|*.bmp|GIF Format(*.gif)|*.gif";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FileStream fs = (FileStream)sfd.OpenFile();
                    // The format is chosen from the text after the last '.' in the chosen name;
                    // any extension not listed leaves the file created by OpenFile empty.
                    string ext = sfd.FileNames[0].Split('.').Last();
                    if (ext.Equals("emf"))
                        chart.SaveImage(fs, ChartImageFormat.Emf);
                    else if (ext.Equals("jpg"))
                        chart.SaveImage(fs, ChartImageFormat.Jpeg);
                    else if (ext.Equals("png"))
                        chart.SaveImage(fs, ChartImageFormat.Png);
                    else if (ext.Equals("gif"))
                        chart.SaveImage(fs, ChartImageFormat.Gif);
                    else if (ext.Equals("bmp"))
                        chart.SaveImage(fs, ChartImageFormat.Bmp);

                    fs.Close();
                    fs = null;
                }
            }
            else if (e.ClickedItem.Text.Equals("Undo All Zoom"))
            {
                // ZoomReset(0) clears every stored zoom step, returning both axes to the full
                // view.
                chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                chart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                chart.Update();
            }
        }

        public static void ShowDisconnectMsg(object msg)
        {
            // The last character of the message text is dropped before it is shown as the address.
            MessageBox.Show("Address " + msg.ToString().Substring(0, msg.ToString().Length - 1) + " connection has been lose.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void UpdateTitle(Form form)
        {
            form.Text = "EVRILIX Precision SAS Software";
            form.Icon = MPPT.Properties.Resources.SAS;
        }
    }
}
