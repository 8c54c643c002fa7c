using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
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
            public readonly Sim Sim = new Sim();
            public readonly Connect C;
            public readonly SAS Sas;
            public readonly EN50530 F;

            public Win(string rule = "EN50530")
            {
                C = ConnectTests.Connected(Sim);
                Sas = ConnectTests.Enter(C);
                Ui.Click(Sas, "btn" + rule);
                F = Ui.Call(() => Sas.OwnedForms.OfType<EN50530>().Last());
                Ui.Pause(300);
            }

            public T Get<T>(string name) { return Ui.Get<T>(F, name); }
            public string Text(string name) { return Ui.Call(() => Get<Control>(name).Text); }
            public double Num(string name) { return double.Parse(Text(name)); }
            public void Set(string nud, decimal v) { Ui.Do(() => Get<NumericUpDown>(nud).Value = v); }

            /// <summary>A click as the user gives it (check boxes are toggled by it).</summary>
            public void Click(string name)
            {
                Ui.Do(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(name), new object[] { EventArgs.Empty }));
            }

            public void Tab(string tabControl, int index) { Ui.Do(() => Get<TabControl>(tabControl).SelectedIndex = index); }

            /// <summary>Every timer of the window ticks each ms instead of each second.</summary>
            public void Fast(int ms)
            {
                Ui.Do(() => { foreach (string t in new[] { "pollingTimer", "unitTestTimer", "genReportTimer" }) Get<Timer>(t).Interval = ms; });
            }

            public double[] Points(string chart, int series, int y = 0)
            {
                return Ui.Call(() => Get<Chart>(chart).Series[series].Points.Select(p => y < 0 ? p.XValue : p.YValues[0]).ToArray());
            }

            /// <summary>A command to the simulator over its TCP port, which shares the serial line's state.</summary>
            public string Ask(string command)
            {
                using (TcpClient t = new TcpClient("127.0.0.1", Sim.TcpPort))
                {
                    StreamWriter wr = new StreamWriter(t.GetStream()) { AutoFlush = true };
                    wr.Write(command + "\r\n");
                    return new StreamReader(t.GetStream()).ReadLine();
                }
            }

            public void Dispose()
            {
                Ui.DialogHandler = null;
                Ui.Do(() => { foreach (string t in new[] { "pollingTimer", "unitTestTimer", "genReportTimer" }) Get<Timer>(t).Stop(); });
                Ui.Do(() => Sas.Close());
                ConnectTests.Close(C);
                Sim.Dispose();
            }
        }

        static string Dir { get { return Path.Combine(Application.StartupPath, "Report"); } }

        [Fact]
        public void StaticButtonSetsTheSimulatorAndDrawsTheCurve()
        {
            using (Win w = new Win())
            {
                w.Set("nudWaitingTime", 5);
                w.Set("nudSMin", 0);
                w.Set("nudSSec", 10);
                w.Click("btnStaticIrrCurve");
                Assert.Equal(Enumerable.Repeat(1000.0, 15), w.Points("chart2", 0));
                w.Click("btnVnomP6");
                Assert.Equal("300.00,5.0000", string.Join("", w.Ask("GOUT 1"), w.Ask("GPVSTATE 1")) == "OKOK" ? w.Ask("GDVC?") : "");
                Assert.Equal(1024, w.Points("chart1", 0).Length);
                Assert.InRange(w.Num("lbMW"), 1450, 1550);
                Assert.InRange(w.Num("lbVmp"), 290, 310);
                Assert.InRange(w.Num("lbImp"), 4.8, 5.2);
            }
        }
    }
}
