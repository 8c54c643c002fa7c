using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace MPPT.Tests
{
    public class SANDIATests
    {
        /// <summary>The SANDIA window as SAS opens it, with a connected Connect window.</summary>
        static SANDIA Open(Sim sim, out Connect c)
        {
            c = ConnectTests.Connected(sim);
            SAS sas = ConnectTests.Enter(c);
            Ui.Click(sas, "btnSANDIA");
            SANDIA f = Ui.Call(() => sas.OwnedForms.OfType<SANDIA>().Last());
            Ui.Pause(500);
            return f;
        }

        static void Close(SANDIA f, Connect c)
        {
            Ui.Do(() => f.Owner.Close());
            ConnectTests.Close(c);
        }

        static T Get<T>(SANDIA f, string name) { return Ui.Get<T>(f, name); }
        static string Text(SANDIA f, string name) { return Ui.Call(() => Get<Control>(f, name).Text); }
        static void Set(SANDIA f, string nud, decimal v) { Ui.Do(() => Get<NumericUpDown>(f, nud).Value = v); }
        static void Tab(SANDIA f, string tabs, string page) { Ui.Do(() => Get<TabControl>(f, tabs).SelectedTab = Get<TabPage>(f, page)); }

        static double[] Ys(SANDIA f, string chart, int series)
        {
            return Ui.Call(() => Get<Chart>(f, chart).Series[series].Points.Select(p => p.YValues[0]).ToArray());
        }

        /// <summary>Clicks a check box as the mouse does: it toggles, then raises Click.</summary>
        static void Tick(SANDIA f, string box)
        {
            Ui.Do(() => typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<CheckBox>(f, box), new object[] { EventArgs.Empty }));
        }

        /// <summary>Sends commands to the simulator over TCP and returns the reply to the last (a query).</summary>
        static string Ask(Sim sim, params string[] commands)
        {
            using (TcpClient t = new TcpClient("127.0.0.1", sim.TcpPort))
            {
                StreamWriter w = new StreamWriter(t.GetStream()) { AutoFlush = true };
                w.Write(string.Join("", commands.Select(s => s + "\r\n")));
                return new StreamReader(t.GetStream()).ReadLine();
            }
        }

        [Fact]
        public void StaticButtonSetsTheOperatingPointAndDrawsItsCurve()
        {
            using (Sim sim = new Sim())
            {
                SANDIA f = Open(sim, out Connect c);
                Set(f, "nudWaitingTime", 5);
                Set(f, "nudSMin", 0);
                Set(f, "nudSSec", 10);
                Ui.Click(f, "btnStaticIrrCurve");
                Assert.Equal(Enumerable.Repeat(1000.0, 15), Ys(f, "chart2", 0));
                Assert.Equal(Enumerable.Repeat(50.0, 15), Ys(f, "chart2", 1));

                // Vnom 350 V at sP6, 50 % of Pmax 1000 W: 250 W on each of the two units.
                Ui.Click(f, "btnVnomP6");
                Assert.Equal(Color.Gray, Ui.Call(() => Get<Button>(f, "btnVnomP6").BackColor));
                double[] p = Ys(f, "chart1", 1);
                Assert.Equal(1024, p.Length);
                Assert.Equal(p.Max().ToString("F2"), Text(f, "lbMW"));
                Assert.Equal("350.00,1.4286", Ask(sim, "GOUT 1", "GPVSTATE 1", "GDVC?"));
                Close(f, c);
            }
        }
    }
}
