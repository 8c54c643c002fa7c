/*
 * Drives the SANDIA window end to end: each test gets its own simulator process, a Connect window
 * connected to it, the SAS window entered from it, and the SANDIA form opened by clicking
 * btnSANDIA. Helpers read and set controls by their field names through reflection, always on Ui's
 * single thread, and raise clicks and menu items the way the mouse would. Tests then compare chart
 * points, labels, message box texts, written files and the simulator's own answers over TCP. xUnit
 * builds a new instance per test, and Dispose takes everything down in reverse order: dialog
 * handler, SAS window, Connect window, simulator.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace MPPT.Tests
{
    /// <summary>The SANDIA window as SAS opens it, with a connected Connect window and the simulator.</summary>
    public class SANDIATests : IDisposable
    {
        /// <summary>
        /// Built in the field initializer, so it is running before the constructor connects to it;
        /// each instance takes the next port.
        /// </summary>
        readonly Sim sim = new Sim();
        readonly Connect c;
        readonly SANDIA f;

        public SANDIATests()
        {
            c = ConnectTests.Connected(sim);
            SAS sas = ConnectTests.Enter(c);
            Ui.Click(sas, "btnSANDIA");
            // SAS can own several forms, so the newest SANDIA is taken.
            f = Ui.Call(() => sas.OwnedForms.OfType<SANDIA>().Last());
            // Lets the form's startup work on the UI thread finish before a test begins.
            Ui.Pause(500);
        }

        public void Dispose()
        {
            // DialogHandler is static and shared, so a handler left by Answer is cleared before
            // the next test's windows appear.
            Ui.DialogHandler = null;
            // Closing the owner, the SAS window, also closes SANDIA, because WinForms closes owned
            // forms with their owner.
            Ui.Do(() => f.Owner.Close());
            ConnectTests.Close(c);
            sim.Dispose();
        }

        T Get<T>(string name) { return Ui.Get<T>(f, name); }
        string Text(string name) { return Ui.Call(() => Get<Control>(name).Text); }
        decimal Value(string name) { return Ui.Call(() => Get<NumericUpDown>(name).Value); }
        void Set(string nud, decimal v) { Ui.Do(() => Get<NumericUpDown>(nud).Value = v); }
        void Tab(string tabs, string page) { Ui.Do(() => Get<TabControl>(tabs).SelectedTab = Get<TabPage>(page)); }
        double[] Ys(string chart, int series) { return Ui.Call(() => Get<Chart>(chart).Series[series].Points.Select(p => p.YValues[0]).ToArray()); }

        /// <summary>
        /// The method is looked up on the given type rather than the object's runtime type, so
        /// protected base methods such as CheckBox.OnClick can be reached; it takes exactly one
        /// argument.
        /// </summary>
        static void Call(Type t, object o, string method, object arg) { t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { arg }); }

        /// <summary>Clicks a check box as the mouse does: it toggles, then raises Click.</summary>
        void Tick(string box) { Ui.Do(() => Call(typeof(CheckBox), Get<CheckBox>(box), "OnClick", EventArgs.Empty)); }

        /// <summary>Clicks a context menu item over a control (Mono sets the menu's source on a right click).</summary>
        void Menu(string menu, string control, string item)
        {
            Ui.Do(() =>
            {
                ContextMenuStrip m = Get<ContextMenuStrip>(menu);
                // Sets the menu's source control first so that handlers asking which control was
                // clicked see this one.
                Call(typeof(ContextMenuStrip), m, "SetSourceControl", Get<Control>(control));
                // Raises the first item whose text matches; a missing item throws inside the UI
                // call.
                Call(typeof(ToolStrip), m, "OnItemClicked", new ToolStripItemClickedEventArgs(m.Items.Cast<ToolStripItem>().First(i => i.Text == item)));
            });
        }

        /// <summary>Answers the next file dialog with the path, and a question (caption Message) before it with Yes.</summary>
        static void Answer(string path)
        {
            // Ui's closer timer calls this every 100 ms for each open form that is not a message
            // box; the handler stays set until it is replaced or Dispose clears it.
            Ui.DialogHandler = d =>
            {
                // Called for the windows listed before the question, so its closing still becomes Yes.
                Form q = Application.OpenForms.Cast<Form>().FirstOrDefault(b => b.Text == "Message" && b.Tag == null);
                if (q != null)
                {
                    // The Tag marks the question as hooked so the handler is attached only once;
                    // on closing it replaces the OK that Ui's closer sets with Yes.
                    q.Tag = q;
                    q.FormClosing += (s, e) => q.DialogResult = DialogResult.Yes;
                }
                // Only a file dialog has the private owner field; any other window returns false
                // and is left alone.
                FieldInfo o = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                if (o == null) return false;
                Ui.Get<ComboBox>(o.GetValue(d), "fileNameComboBox").Text = path;
                Ui.Get<Button>(o.GetValue(d), "openSaveButton").PerformClick();
                return true;
            };
        }

        [Fact]
        public void StaticButtonSetsTheOperatingPointAndDrawsItsCurve()
        {
            // Chart2 gets 15 points, equal to the 5 s wait plus the 10 s static time set here.
            Set("nudWaitingTime", 5); Set("nudSMin", 0); Set("nudSSec", 10);
            Ui.Click(f, "btnStaticIrrCurve");
            Assert.Equal(Enumerable.Repeat(1000.0, 15), Ys("chart2", 0));
            Assert.Equal(Enumerable.Repeat(50.0, 15), Ys("chart2", 1));

            // Vnom 350 V at sP6, 50 % of Pmax 1000 W: 250 W on each of the two units.
            Ui.Click(f, "btnVnomP6");
            double[] p = Ys("chart1", 1);
            Assert.Equal(1024, p.Length);
            Assert.Equal(p.Max().ToString("F2"), Text("lbMW"));
            // The simulator's current is 500 W / 350 V = 1.4286 A; Ask skips the OK replies of the
            // first two commands and returns the reply to the query.
            Assert.Equal("350.00,1.4286", sim.Ask("GOUT 1;GPVSTATE 1;GDVC?"));
        }

        [Fact]
        public void RampBoxesBuildTheirProfilesAndMaterialRedrawsTheCurve()
        {
            Set("nudWaitingTime", 10);
            // These are the duration boxes' values once the waiting time is 10.
            Assert.Equal(new[] { "910", "310", "550" }, new[] { "txtSR", "txtFR", "txtTR" }.Select(Text));
            Tab("tab1", "tabDynamic");
            foreach (string r in new[] { "SlowRamp SR", "FastRamp FR", "TriangleRamp TR" })
            {
                // The first word names the tab page and the second is the suffix shared by that
                // ramp's check box and duration box.
                Tab("tab2", "tab" + r.Split()[0]);
                Tick("cbx" + r.Split()[1]);
                double[] g = Ys("chart2", 0);
                // Each profile has as many irradiance points as its duration box shows; it starts
                // at 100, peaks at 1000 and ends at 100, while temperature stays at 50.
                Assert.Equal(int.Parse(Text("txt" + r.Split()[1])), g.Length);
                Assert.Equal(new[] { 100.0, 1000, 100 }, new[] { g[0], g.Max(), g.Last() });
                Assert.All(Ys("chart2", 1), t => Assert.Equal(50, t));
            }
            string tf = Text("lbMW");
            Ui.Do(() => Get<ComboBox>("cbxMaterial").SelectedIndex = 2);
            // A different material must change the maximum power shown, so the curve is
            // recomputed.
            Assert.NotEqual(tf, Text("lbMW"));
        }

        [Fact]
        public void ExecuteRunsTheRampLiveAndStopsAgain()
        {
            Set("nudWaitingTime", 2);
            Tab("tab1", "tabDynamic"); Tab("tab2", "tabFastRamp");
            Tick("cbxFR");
            Ui.Click(f, "btnExecute");
            Assert.Equal("ON", Text("lbOutput"));
            // Vmp 350 V, Pmax 1000 W; after the waiting time the ramp climbs 30 W/㎡ a second from 100 W/㎡.
            Assert.True(Ui.WaitFor(() => Text("lbTestType") == "Test", 5000));
            Assert.True(Ui.WaitFor(() => double.Parse(Text("lbCurr")) > 0.4, 6000));
            string[] vi = sim.Ask("GDVC?").Split(',');
            Assert.Equal("350.00", vi[0]);
            // The power is current × 350 V; after removing the 100 start it must be a whole number
            // of 30 steps, for example 0.6286 A gives 220 W, which is 4 × 30 above 100.
            Assert.Equal(0, Math.Round(double.Parse(vi[1]) * 350 - 100) % 30);
            Assert.Equal(new[] { "350.00", "99.9", "99.9" }, new[] { "lbVolt", "lbMP", "lbAMP" }.Select(Text));
            Assert.True(Ys("chart3", 0).Length > 3);
            Ui.Click(f, "btnExecute");
            Assert.Equal("OFF", Text("lbOutput"));
            // The second click stops the run, and the simulator is back at 0 V and 0 A.
            Assert.Equal("0.00,0.0000", sim.Ask("GDVC?"));
        }

        [Fact]
        public void ExecuteAndGenerateRefuse()
        {
            // Each refusal must show exactly one message and leave the output off.
            Action<string, string> refused = (button, message) =>
            {
                Ui.ClearMessages();
                Ui.Click(f, button);
                Assert.Equal(new[] { message }, Ui.Messages);
                Assert.Equal("OFF", Text("lbOutput"));
            };
            refused("btnExecute", "Please select a test item to test.");
            Set("nudPmax", 5000);
            // With Pmax 5000 the static check fails first, quoting the 16.1500 A limit.
            refused("btnExecute", "Pmax / Vmin is more than max current(16.1500) at the static tab.");
            Tab("tab1", "tabDynamic");
            Set("nudDVmp", 250);
            refused("btnExecute", "Pmax / Vmp is more than max current(16.1500) at the dynamic tab.");
            Set("nudPmax", 1000);
            Tab("tab1", "tabReport");
            refused("btnGenerate", "Please select a test item at least.");
            c.isConnect = false;
            // Here no report item is ticked, yet only the reconnect message appears, so the
            // connection is checked before the items are; the flag is then restored for the rest
            // of the test.
            refused("btnExecute", "Please re-connect to PVS.");
            c.isConnect = true;
        }

        [Fact]
        public void LogSettingsAndMenus()
        {
            // Log: a header and an aligned line a second while the output is on.
            Ui.Do(() => Get<CheckBox>("ckbGenReport").Checked = true);
            Ui.Click(f, "btnVnomP8");
            Ui.Click(f, "btnExecute");
            Ui.Pause(3500);
            // ReportName is read straight by reflection to find the log under the program's Report
            // folder.
            string log = Path.Combine(Application.StartupPath, "Report", Get<string>("ReportName"));
            Ui.Click(f, "btnExecute");
            string[] lines = File.ReadAllLines(log);
            File.Delete(log);
            Assert.StartsWith("Time ", lines[0]);
            Assert.All(lines, l => Assert.Equal(78, l.Length));
            // The third line holds 350.00 V and 2.8571 A, which is 1000 W / 350 V rounded to four
            // decimals.
            Assert.EndsWith("350.00    2.8571    1000.0       955.37      99.9", lines[2]);

            // Save, then Read it back over a changed value; a broken file is refused.
            string file = Path.Combine(Path.GetTempPath(), "sandia-" + Guid.NewGuid() + ".txt");
            Ui.ClearMessages();
            Answer(file);
            Ui.Click(f, "btnSave");
            // Keys are padded to a fixed width before " = ".
            Assert.Equal("PMAX          = 1000", File.ReadAllLines(file)[0]);
            Set("nudPmax", 2000);
            Answer(file);
            Ui.Click(f, "btnRead");
            Assert.Equal(1000, Value("nudPmax"));
            // A line without "=" must be refused with "Data format error.".
            File.WriteAllText(file, "PMAX 1000");
            Answer(file);
            Ui.Click(f, "btnRead");
            File.Delete(file);
            string q = "The action will overwrite current values.\nAre you sure?";
            // Each Read asks before overwriting; the question is recorded like any message box,
            // though Answer's hook closes it as Yes.
            Assert.Equal(new[] { "Complelted.", q, "Complelted.", q, "Data format error." }, Ui.Messages);

            // Chart menu: Copy, Save Image As... in the format of the extension, Undo All Zoom.
            Ui.ClearMessages();
            Menu("cmsChart", "chart1", "Copy");
            Assert.Equal(new[] { "The image copied to clipboard." }, Ui.Messages);
            Answer(file = Path.ChangeExtension(file, "png"));
            Menu("cmsChart", "chart1", "Save Image As...");
            // These four bytes begin the PNG file signature, so the image format followed the .png
            // extension.
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(file).Take(4));
            File.Delete(file);
            Ui.Do(() => Get<Chart>("chart2").ChartAreas[0].AxisX.ScaleView.Zoom(1, 2));
            Menu("cmsChart", "chart2", "Undo All Zoom");
            Assert.False(Ui.Call(() => Get<Chart>("chart2").ChartAreas[0].AxisX.ScaleView.IsZoomed));

            // Text box menu on the duration boxes and a number box.
            Menu("cmsText", "txtSR", "Copy");
            Menu("cmsText", "txtTR", "Paste");
            // Pasting txtSR's copied text into txtTR gives 960, so txtSR held 960 at this point.
            Assert.Equal("960", Text("txtTR"));
            Menu("cmsText", "txtTR", "Select All");
            Assert.Equal(3, Ui.Call(() => Get<TextBox>("txtTR").SelectionLength));
            Menu("cmsText", "txtTR", "Delete");
            Menu("cmsText", "txtFR", "Cut");
            Assert.Equal(new[] { "", "" }, new[] { "txtTR", "txtFR" }.Select(Text));
            Menu("cmsText", "txtTR", "Copy");
            Menu("cmsText", "txtTR", "Cut");
            Menu("cmsText", "nudPmax", "Paste");
            // Paste on a NumericUpDown must set its Value; here it reads 360 afterwards.
            Assert.Equal(360, Value("nudPmax"));
        }

        [Fact]
        public void ReportRunsTheTickedTasksIntoTheWorkbook()
        {
            // Shortest settings, with a one-second minute, one run of the fast ramp and a fast timer; a
            // static time of 0 still gives each static level one minute.
            Set("nudWaitingTime", 1); Set("nudSMin", 0); Set("nudSSec", 0);
            // Set through reflection on the form's field, from the test thread.
            Ui.Set(f, "MinuteToSecond", 1);
            Get<DynamicMPPT>("FR").Run = 1;
            Tab("tab1", "tabReport");
            Ui.Do(() =>
            {
                Get<CheckBox>("cbxSCMCStatic").Checked = Get<CheckBox>("cbxSCMCFR").Checked = true;
                // The report timer is shortened to 10 ms so the ticked tasks follow one another
                // quickly.
                Get<Timer>("genReportTimer").Interval = 10;
            });
            // The template built beside the program goes where Mono's Application.StartupPath is: the test host's folder.
            string t = Path.Combine("Report", "ReportTemplate", "SANDIA.xlsx");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Application.StartupPath, t)));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, t), Path.Combine(Application.StartupPath, t), true);
            Ui.Click(f, "btnGenerate");
            Assert.Equal("ON", Text("lbOutput"));
            // The whole report run must end, with the output off, within 60 s.
            Assert.True(Ui.WaitFor(() => Text("lbOutput") == "OFF", 60000));
            Assert.Equal("0.00,0.0000", sim.Ask("GDVC?"));
            IWorkbook wb;
            // The form's fileName field holds the path of the workbook it wrote.
            using (FileStream fs = File.OpenRead(Get<string>("fileName"))) wb = new XSSFWorkbook(fs);
            File.Delete(Get<string>("fileName"));
            ISheet st = wb.GetSheet("SCMC Static MPPT");
            Assert.Equal(new[] { "Vmax: 450.00", "Vnom: 350.00", "Vmin: 250.00" }, new[] { 3, 4, 5 }.Select(r => st.GetRow(r).GetCell(0).StringCellValue));
            // Columns 2 to 9 of each static row must hold numbers, not text or blanks.
            Assert.All(new[] { 3, 4, 5 }.SelectMany(r => Enumerable.Range(2, 8).Select(k => st.GetRow(r).GetCell(k).CellType)), t => Assert.Equal(CellType.Numeric, t));
            Assert.Equal(CellType.Numeric, wb.GetSheet("SCMC Dynamic MPPT").GetRow(13).GetCell(7).CellType);
        }
    }
}
