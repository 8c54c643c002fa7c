/*
 * Tests for the EN50530 window, opened once for EN50530 and once for NB/T 32004, driven through
 * its controls, timers and private fields. Win builds the whole chain: a simulator, a connected
 * Connect window, SAS, and the rule's button. It also copies the report templates next to the
 * program. Its Dispose stops the window's timers before closing SAS, Connect and the simulator,
 * and every test runs inside one Win. Handlers are reached by reflection (OnClick, OnItemClicked,
 * WndProc) so they run as for a user, and Fast shortens timer intervals so runs of minutes end in
 * seconds. Results are read from labels, chart points, the simulator's state through Ask, log
 * files, and workbooks read with NPOI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace MPPT.Tests
{
    public class EN50530Tests
    {
        /// <summary>The window as SAS opens it for a rule, with a connected Connect window and the simulator.</summary>
        sealed class Win : IDisposable
        {
            /// <summary>
            /// Fast speeds up and Dispose stops exactly these three timers. A window timer missing
            /// from this list keeps its normal interval and is not stopped.
            /// </summary>
            static readonly string[] Timers = { "pollingTimer", "unitTestTimer", "genReportTimer" };
            /// <summary>
            /// A field initializer, so the simulator is running before the constructor body
            /// connects to it.
            /// </summary>
            readonly Sim Sim = new Sim();
            readonly Connect C;
            readonly SAS Sas;
            public readonly EN50530 F;

            public Win(string rule = "EN50530")
            {
                C = ConnectTests.Connected(Sim);
                Sas = ConnectTests.Enter(C);
                // The rule names the button, btnEN50530 or btnNBT32004; both open an EN50530 form,
                // which the next line fetches.
                Ui.Click(Sas, "btn" + rule);
                F = Ui.Call(() => Sas.OwnedForms.OfType<EN50530>().Last());
                Ui.Pause(300);
                // Under Mono, Application.StartupPath is the test host's folder: the templates go there too.
                string to = Path.Combine(Application.StartupPath, "Report", "ReportTemplate");
                Directory.CreateDirectory(to);
                // Copying with overwrite set means templates already there from an earlier run do
                // not make File.Copy throw.
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "ReportTemplate")))
                    File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            }

            public T Get<T>(string name) { return Ui.Get<T>(F, name); }
            public string Text(string name) { return Ui.Call(() => Get<Control>(name).Text); }
            /// <summary>
            /// double.Parse uses the current culture, so it expects the dot-decimal text that the
            /// en-US culture gives.
            /// </summary>
            public double Num(string name) { return double.Parse(Text(name)); }
            public void Set(string nud, decimal v) { Ui.Do(() => Get<NumericUpDown>(nud).Value = v); }

            /// <summary>A click as the user gives it (check boxes are toggled by it).</summary>
            public void Click(string name) { Ui.Do(() => Call(Get<Control>(name), typeof(Control), "OnClick", EventArgs.Empty)); }

            public void Tab(string tabControl, int index) { Ui.Do(() => Get<TabControl>(tabControl).SelectedIndex = index); }

            /// <summary>Every timer of the window ticks each ms instead of each second.</summary>
            public void Fast(int ms) { Ui.Do(() => { foreach (string t in Timers) Get<Timer>(t).Interval = ms; }); }

            /// <summary>
            /// Y values of the first series only, one per point. For chart2 the point count is the
            /// profile length the tests compare with seconds.
            /// </summary>
            public double[] Points(string chart) { return Ui.Call(() => Get<Chart>(chart).Series[0].Points.Select(p => p.YValues[0]).ToArray()); }

            /// <summary>A command to the simulator over its TCP port, which shares the serial line's state.</summary>
            public string Ask(string commands) { return Sim.Ask(commands); }

            public void Dispose()
            {
                // The handler is cleared first, so it cannot act on the boxes and dialogs shown
                // while the windows close.
                Ui.DialogHandler = null;
                // The timers are stopped before SAS and Connect close, so no tick of this window
                // runs after the windows it talks through are gone.
                Ui.Do(() => { foreach (string t in Timers) Get<Timer>(t).Stop(); });
                Ui.Do(() => Sas.Close());
                ConnectTests.Close(C);
                // The simulator goes last, after every window that talks to it has closed.
                Sim.Dispose();
            }
        }

        static void Call(object o, Type t, string method, object arg)
        {
            // Only non-public instance methods are looked up, which fits the protected OnClick,
            // WndProc and OnItemClicked passed in here.
            t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { arg });
        }

        /// <summary>
        /// A Guid name keeps files from different tests or runs apart in the shared temp folder.
        /// </summary>
        static string Temp(string ext) { return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext); }

        /// <summary>Types the file into Mono's file dialog and accepts it.</summary>
        static bool FileDialog(Form f, string file)
        {
            // Only a form whose type is named DialogForm is handled. Any other form returns false,
            // so a DialogHandler built on this declines it.
            if (f.GetType().Name != "DialogForm") return false;
            // The name box is the first ComboBox of exactly that type with DropDown style; the
            // type check skips subclasses.
            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // A save dialog shows "Save" and an open dialog shows "Open", so one search serves
            // both btnSave and btnRead.
            f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            return true;
        }

        /// <summary>
        /// Presses a button whose box needs Yes: inside the closer's tick (which then waits), with a timer
        /// of its own that answers Yes to every box and fills the file dialog. Returns the boxes' texts.
        /// </summary>
        static string[] PressAnsweringYes(Win w, string button, string file)
        {
            List<string> seen = new List<string>();
            bool pressed = false;
            // Every 20 ms the timer walks the open forms: message boxes get Yes and have their
            // text recorded, and file dialogs get the file.
            Timer t = Ui.Call(() => new Timer { Interval = 20 });
            t.Tick += (s, e) =>
            {
                // A copy of OpenForms is walked, so boxes closing during the loop do not change
                // the collection being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    string text = Ui.MessageText(f);
                    if (text != null) { seen.Add(text); f.DialogResult = DialogResult.Yes; }
                    else FileDialog(f, file);
                }
            };
            Ui.Do(t.Start);
            Ui.DialogHandler = f =>
            {
                // pressed makes the handler act once: it ignores every other form and any later
                // call for w.F, so the button is not pressed a second time.
                if (f != w.F || pressed) return false;
                w.Get<Button>(button).PerformClick();
                pressed = true;
                return true;
            };
            // Waits until the press has happened; seen then holds the texts of the boxes in the
            // order they were answered.
            Assert.True(Ui.WaitFor(() => pressed));
            Ui.DialogHandler = null;
            // Disposing the timer stops it, so nothing answers boxes shown after this call.
            Ui.Do(t.Dispose);
            return seen.ToArray();
        }

        [Fact]
        public void StaticButtonSetsTheSimulatorAndDrawsTheCurve()
        {
            using (Win w = new Win())
            {
                // A 5 s wait and a static level of 0 min 10 s give 5 + 10 = 15 points on the
                // irradiance chart, all at 1000 W/m².
                w.Set("nudWaitingTime", 5); w.Set("nudSMin", 0); w.Set("nudSSec", 10);
                w.Click("btnStaticIrrCurve");
                Assert.Equal(Enumerable.Repeat(1000.0, 15), w.Points("chart2"));
                // Vnom 300 V at 50 % of 3000 W: each of the two units gets 750 W.
                w.Click("btnVnomP6");
                // GDVC? gives voltage and current, read after GOUT 1 and GPVSTATE 1 select the
                // first unit and its state.
                Assert.Equal("300.00,5.0000", w.Ask("GOUT 1;GPVSTATE 1;GDVC?"));
                Assert.InRange(w.Num("lbMW"), 1450, 1550);
                Assert.InRange(w.Num("lbVmp"), 290, 310);
                Assert.InRange(w.Num("lbImp"), 4.8, 5.2);
            }
        }

        [Theory]
        [InlineData(0, "rb1050_11", 100, 500, 363)]
        [InlineData(1, "rb30100_6", 300, 1000, 343)]
        [InlineData(2, "cbxSS", 10, 100, 203)]
        public void DynamicProfileIsDrawnAndRedrawnForTheMaterial(int page, string control, double from, double peak, int seconds)
        {
            using (Win w = new Win())
            {
                w.Set("nudWaitingTime", 3);
                w.Tab("tab1", 1); w.Tab("tab2", page);
                w.Click(control);
                double[] irr = w.Points("chart2");
                Assert.Equal(new[] { from, peak, seconds }, new[] { irr[0], irr.Max(), irr.Length });
                double[] cSi = w.Points("chart1");
                // Material index 1 must redraw the curve in chart1 while leaving the irradiance
                // profile in chart2 as it was.
                Ui.Do(() => w.Get<ComboBox>("cbxMaterial").SelectedIndex = 1);
                Assert.NotEqual(cSi, w.Points("chart1"));
                Assert.Equal(irr, w.Points("chart2"));
            }
        }

        [Fact]
        public void ExecuteRunsTheProfileWithLiveReadingsAndTurnsOff()
        {
            using (Win w = new Win())
            {
                w.Set("nudWaitingTime", 2);
                w.Tab("tab1", 1); w.Tab("tab2", 1);
                w.Click("rb30100_6");
                // Every timer ticks each 100 ms, so the 2 s wait and the ramp pass quickly.
                w.Fast(100);
                w.Click("btnExecute");
                Assert.Equal("ON", w.Text("lbOutput"));
                // lbTestType turns to "Test" once the waiting time is over and the profile starts.
                Assert.True(Ui.WaitFor(() => w.Get<Label>("lbTestType").Text == "Test"));
                // 300 W/m² gives 3 A; the ramp's steps reach the simulator as they come.
                Assert.True(Ui.WaitFor(() => double.Parse(w.Get<Label>("lbCurr").Text) > 5));
                Assert.Equal("300.00", w.Text("lbVolt"));
                Assert.InRange(w.Num("lbMP"), 95, 100);
                Assert.InRange(w.Num("lbAMP"), 95, 100);
                Assert.True(w.Points("chart3").Length > 5);
                // The cursor on chart2 follows the running profile, so it lies inside rb30100_6's
                // 343 points.
                Assert.InRange(Ui.Call(() => w.Get<Chart>("chart2").ChartAreas[0].CursorX.Position), 4, 343);
                w.Click("btnExecute");
                Assert.Equal("OFF", w.Text("lbOutput"));
                // Turning off leaves the simulator at zero volts and zero amps, not at the last
                // step.
                Assert.Equal("0.00,0.0000", w.Ask("GDVC?"));
            }
        }

        [Fact]
        public void StoppedRampLeavesNoStepForTheNextRun()
        {
            using (Win w = new Win())
            {
                // The default waiting time of 60 s passes in 3 s.
                w.Tab("tab1", 1); w.Tab("tab2", 1);
                w.Click("rb30100_6");
                w.Fast(50);
                // Polling alone is kept at 1000 so that a ramp step stays pending long enough to
                // be caught.
                Ui.Do(() => w.Get<Timer>("pollingTimer").Interval = 1000);
                w.Click("btnExecute");
                // Stopped while a ramp step below 1000 W/m² waits for the polling tick that sends it.
                Assert.True(Ui.WaitFor(() =>
                {
                    // isSendGT together with ValueG below 1000 marks a step waiting to be sent.
                    // Stop is pressed inside the predicate, so it lands at exactly that moment.
                    if (!w.Get<bool>("isSendGT") || w.Get<double>("ValueG") == 1000) return false;
                    w.Get<Button>("btnExecute").PerformClick();
                    return true;
                }));
                w.Tab("tab1", 0);
                w.Click("btnStaticIrrCurve");
                w.Click("btnVmaxP8");
                w.Click("btnExecute");
                Ui.Pause(2500);
                // Vmax 400 V at 1000 W/m² and Pmax 3000 W.
                Assert.Equal("400.00,7.5000", w.Ask("GDVC?"));
            }
        }

        [Theory]
        [InlineData(0, 3000, "Please select a test item to test.")]
        [InlineData(0, 5000, "Pmax / Vnom is more than max current(16.1500) at the static tab.")]
        [InlineData(1, 5000, "Pmax / Vmp is more than max current(16.1500) at the dynamic tab.")]
        [InlineData(2, 3000, "Please select a test item at least.")]
        public void ExecuteRefuses(int tab, int pmax, string message)
        {
            using (Win w = new Win())
            {
                w.Set("nudPmax", pmax);
                w.Tab("tab1", tab);
                // The dynamic tab needs a profile picked for its Pmax / Vmp check to be reached.
                if (tab == 1) w.Click("rb1050_11");
                Ui.ClearMessages();
                w.Click("btnExecute");
                Assert.True(Ui.WaitMessage(message));
                Assert.Equal("OFF", w.Text("lbOutput"));
            }
        }

        [Fact]
        public void LogFileGrowsOneAlignedLineATick()
        {
            using (Win w = new Win())
            {
                w.Click("btnStaticIrrCurve");
                w.Click("btnVnomP8");
                // Only with ckbGenReport checked does Execute write the log named by ReportName.
                Ui.Do(() => w.Get<CheckBox>("ckbGenReport").Checked = true);
                w.Fast(200);
                w.Click("btnExecute");
                string log = null;
                // At least four lines means the header plus three data lines, so lines[3] below
                // exists.
                Assert.True(Ui.WaitFor(() => File.Exists(log = Path.Combine(Application.StartupPath, "Report", w.Get<string>("ReportName"))) && File.ReadAllLines(log).Length >= 4));
                w.Click("btnExecute");
                string[] lines = File.ReadAllLines(log);
                File.Delete(log);
                Assert.Equal("Time                            DCV       DCI       DCP    Max Power   MPPT(%)", lines[0]);
                // Each data line is exactly 78 characters, so columns stay under the header
                // whatever the values.
                Assert.All(lines.Skip(1), l => Assert.Equal(78, l.Length));
                string[] v = lines[3].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // The time takes the first two tokens, so fields 3 to 5 are the volts, amps and
                // watts of Vnom at full power.
                Assert.Equal(new[] { "300.00", "10.0000", "3000.0" }, v.Skip(2).Take(3));
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            using (Win w = new Win())
            {
                string file = Temp(".txt");
                w.Set("nudPmax", 4321); w.Set("sP3", 22); w.Set("nudDVmp", 250.5m);
                Ui.ClearMessages();
                // The handler fills the save dialog with the temp file when it opens.
                Ui.DialogHandler = f => FileDialog(f, file);
                w.Click("btnSave");
                Assert.True(Ui.WaitMessage("Complelted."));
                // The saved file holds six fixed-width "name = value" lines, including the edited
                // Pmax, sP3 and Dynamic Vmp.
                Assert.Equal(new[] { "PMAX          = 4321", "Waiting Time  = 60", "Static ET     = 0,10,0", "Static PL     = 5,10,22,25,30,50,75,100",
                    "Static VMP    = 400,300,200", "Dynamic VMP   = 250.5" }, File.ReadAllLines(file));
                w.Set("nudPmax", 1000); w.Set("sP3", 20);
                // Reading first asks to overwrite the current values and then confirms, so both
                // answered texts are expected in that order.
                Assert.Equal(new[] { "The action will overwrite current values.\nAre you sure?", "Complelted." }, PressAnsweringYes(w, "btnRead", file));
                Assert.Equal(new[] { 4321m, 22m }, Ui.Call(() => new[] { w.Get<NumericUpDown>("nudPmax").Value, w.Get<NumericUpDown>("sP3").Value }));
                // A value that is not a number must end with "Data format error." as the last box.
                File.WriteAllLines(file, new[] { "PMAX = 4000", "Waiting Time = x" });
                Assert.Equal("Data format error.", PressAnsweringYes(w, "btnRead", file).Last());
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData("EN50530", "Si", "c-Si", "EN 50530 ")]
        [InlineData("NBT32004", "TF", "TF", "NB/T 32004 ")]
        public void ReportRunWritesEachTaskToItsSheet(string rule, string material, string sheet, string title)
        {
            using (Win w = new Win(rule))
            {
                // Short runs: one second of waiting, three a static level, one-second ramps once.
                w.Set("nudWaitingTime", 1); w.Set("nudSMin", 0); w.Set("nudSSec", 3);
                // Ui.Set writes the window's private MinuteToSecond field, shortening every
                // minute-based time in the run.
                Ui.Set(w.F, "MinuteToSecond", 1);
                // Every dynamic step, in both lists and in the start-up and shut-down test, is cut
                // to one unit of ramp, run and dwell.
                foreach (string l in new[] { "dynamicMPPT_1050_List", "dynamicMPPT_30100_List" })
                    foreach (DynamicMPPT d in w.Get<List<DynamicMPPT>>(l).Concat(new[] { w.Get<DynamicMPPT>("ssMPPT") }))
                        d.Ramp = d.Run = d.Dwell = 1;
                w.Fast(30);
                w.Tab("tab1", 2);
                // Checks the four test items for the material: ckbSi1–4 for EN50530, ckbTF1–4 for
                // NB/T 32004.
                for (int i = 1; i <= 4; i++) Ui.Do(() => w.Get<CheckBox>("ckb" + material + i).Checked = true);
                w.Click("btnGenerate");
                Assert.True(Ui.WaitFor(() => w.Get<Button>("btnGenerate").Enabled, 180000));
                Assert.Equal("OFF", w.Text("lbOutput"));
                Assert.Equal("0.00,0.0000", w.Ask("GDVC?"));

                string file = w.Get<string>("fileName");
                // Backslashes become slashes so the stored name compares with Path.Combine's
                // result.
                Assert.StartsWith(Path.Combine(Application.StartupPath, "Report", rule + "_"), file.Replace('\\', '/'));
                HSSFWorkbook wb;
                using (FileStream fs = File.OpenRead(file)) wb = new HSSFWorkbook(fs);
                File.Delete(file);
                IFormulaEvaluator ev = wb.GetCreationHelper().CreateFormulaEvaluator();
                // Reads a cell on the sheet named by the material prefix plus name, evaluating
                // formulas so computed results are compared as numbers.
                Func<string, int, int, double> at = (name, r, c) =>
                {
                    ICell cell = wb.GetSheet(sheet + name).GetRow(r).GetCell(c);
                    return cell.CellType == CellType.Formula ? ev.Evaluate(cell).NumberValue : cell.NumericCellValue;
                };
                Assert.StartsWith(title, wb.GetSheetAt(0).GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Vmin = 200.00", wb.GetSheet(sheet + " Static MPPT").GetRow(5).GetCell(0).StringCellValue);
                // 24 static results fill rows 3–5 and columns 2–9: for example, i = 9 gives row 3
                // + 9 / 8 = 4 and column 2 + 9 % 8 = 3.
                Assert.All(Enumerable.Range(0, 24), i => Assert.InRange(at(" Static MPPT", 3 + i / 8, 2 + i % 8), 90, 100));
                Assert.All(new[] { 9, 10, 11, 14, 15, 16 }, r => Assert.InRange(at(" Static MPPT", r, 1), 90, 100));
                Assert.All(Enumerable.Range(4, 11).Concat(Enumerable.Range(25, 6)), r => Assert.InRange(at(" Dynamic MPPT", r, 7), 90, 100));
                Assert.All(new[] { 18, 34 }, r => Assert.InRange(at(" Dynamic MPPT", r, 2), 90, 100));
                Assert.InRange(at(" Start-up & Shut-down MPPT", 3, 1), 90, 100);
            }
        }

        [Fact]
        public void ReportRunWithNoStaticTimeKeepsOneMinuteALevelAndTurnsOff()
        {
            using (Win w = new Win())
            {
                // A static time of 0 min 0 s, so the run has to fall back to its own level length
                // and still finish.
                w.Set("nudWaitingTime", 1); w.Set("nudSMin", 0); w.Set("nudSSec", 0);
                Ui.Set(w.F, "MinuteToSecond", 1);
                w.Fast(30);
                w.Tab("tab1", 2);
                Ui.Do(() => w.Get<CheckBox>("ckbSi1").Checked = true);
                w.Click("btnGenerate");
                Assert.True(Ui.WaitFor(() => w.Get<Button>("btnGenerate").Enabled, 60000));
                Assert.Equal("OFF", w.Text("lbOutput"));
                Assert.Equal("0.00,0.0000", w.Ask("GDVC?"));
                File.Delete(w.Get<string>("fileName"));
            }
        }

        [Fact]
        public void StopEndsTheReportRun()
        {
            using (Win w = new Win())
            {
                w.Fast(100);
                w.Tab("tab1", 2);
                Ui.Do(() => w.Get<CheckBox>("ckbSi4").Checked = true);
                w.Click("btnGenerate");
                // Stop is pressed only once the test phase has started, so it ends a running task
                // and not the waiting time.
                Assert.True(Ui.WaitFor(() => w.Get<Label>("lbTestType").Text == "Test"));
                w.Click("btnStop");
                Assert.True(Ui.WaitFor(() => w.Get<Button>("btnGenerate").Enabled));
                Assert.Equal("OFF", w.Text("lbOutput"));
                Assert.Equal("0.00,0.0000", w.Ask("GDVC?"));
            }
        }

        [Fact]
        public void ChartMenuCopiesSavesAndUndoesZoom()
        {
            using (Win w = new Win())
            {
                w.Click("btnVnomP8");
                ContextMenuStrip m = w.Get<ContextMenuStrip>("cmsChart");
                Chart c = w.Get<Chart>("chart1");
                // A right click on the chart (WM_CONTEXTMENU), then a left click on the item.
                Action<int> item = i => Ui.Do(() =>
                {
                    Call(c, typeof(Control), "WndProc", Message.Create(c.Handle, 0x7B, c.Handle, (IntPtr)0x00140014));
                    // OnItemClicked is protected on ToolStrip, so the item is clicked by
                    // reflection after the menu has been opened.
                    Call(m, typeof(ToolStrip), "OnItemClicked", new ToolStripItemClickedEventArgs(m.Items[i]));
                });
                Ui.ClearMessages();
                item(0);
                Assert.True(Ui.WaitMessage("The image copied to clipboard."));
                string file = Temp(".jpg");
                Ui.DialogHandler = f => FileDialog(f, file);
                item(1);
                // A saved JPEG starts with the bytes FF D8, so only the format of the file is
                // checked.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(file).Take(2));
                File.Delete(file);
                // A zoom is set first, so the third item has a zoom to undo.
                Ui.Do(() => c.ChartAreas[0].AxisX.ScaleView.Zoom(100, 200));
                item(2);
                Assert.False(Ui.Call(() => c.ChartAreas[0].AxisX.ScaleView.IsZoomed));
            }
        }
    }
}
