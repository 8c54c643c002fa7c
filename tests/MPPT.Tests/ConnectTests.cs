/*
 * Helpers and tests for the Connect window, which scans a GPIB address chain on the simulator,
 * reports what it found, and opens SAS. Connected chains Open, Scan and a wait for the "Detected"
 * box to be answered, and Enter clicks btnEnter and returns the newest SAS. ConfigTests and
 * EN50530Tests build every window they test on these two helpers. Close has to end each test that
 * opened a Connect window, since it disconnects and stops com_timer before closing. The tests
 * cover the trial gate and its stored record under HKCU, refused scans, reconnecting, a station
 * falling silent, and the decimal culture choice.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MPPT.Tests
{
    public class ConnectTests
    {
        /// <summary>Shows the Connect window as Program.Main does and returns it.</summary>
        public static Connect Open()
        {
            Connect c = Ui.Call(() => { var f = new Connect(); f.Show(); return f; });
            // The pause lets what the window does as it is shown run before the caller acts on it
            // or looks for its boxes.
            Ui.Pause(1200);
            return c;
        }

        /// <summary>Closes a window; a Connect window is disconnected first and its timer stopped.</summary>
        public static void Close(Form f)
        {
            Connect c = f as Connect;
            // btnConnect toggles: while isConnect is true, a click disconnects, as
            // DisconnectClosesThePort checks.
            if (c != null && c.isConnect) Ui.Click(c, "btnConnect");
            if (c != null) Ui.Do(() => Ui.Get<Timer>(c, "com_timer").Stop());
            // IsDisposed is checked first because a window may already have closed itself, as
            // Connect does when the trial has expired.
            Ui.Do(() => { if (!f.IsDisposed) f.Close(); });
        }

        /// <summary>Types the port, sets Scan Max Address and presses Connect.</summary>
        public static void Scan(Connect c, string port, int maxAddress)
        {
            Ui.Do(() =>
            {
                // Text is set rather than a list item, so any port name can be typed, including
                // the empty name ConnectRefuses sends.
                Ui.Get<ComboBox>(c, "cbComport").Text = port;
                Ui.Get<NumericUpDown>(c, "nudMaxAddress").Value = maxAddress;
            });
            Ui.Click(c, "btnConnect");
        }

        /// <summary>A Connect window connected to the simulator, as a user leaves it after Connect.</summary>
        public static Connect Connected(Sim sim, int maxAddress = 2)
        {
            Connect c = Open();
            Ui.ClearMessages();
            Scan(c, sim.Link, maxAddress);
            // isConnect is set just before the "Detected …" box opens: wait until it has been shown and closed.
            Assert.True(Ui.WaitMessage("Detected", 15000));
            Assert.True(Ui.WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => Ui.MessageText(f) != null)));
            Assert.True(c.isConnect);
            return c;
        }

        /// <summary>Enter: opens SAS and returns it.</summary>
        public static SAS Enter(Connect c)
        {
            Ui.Click(c, "btnEnter");
            // Last() returns the newest SAS, so a SAS left from an earlier Enter is not returned.
            return Ui.Call(() => Application.OpenForms.OfType<SAS>().Last());
        }

        [Fact]
        public void StartsBehindTheTrialGate()
        {
            Ui.ClearMessages();
            Connect c = Open();
            Assert.True(Ui.WaitMessage("This is a 30-day trial version."));
            Assert.True(Ui.Call(() => c.Visible && !c.IsDisposed));
            Close(c);
        }

        /// <summary>Sets a value of the stored trial record through a key of its own, returning the old one.</summary>
        private static object SetTrialValue(string name, object value)
        {
            // CreateSubKey opens the key when it already exists. The value is therefore
            // overwritten in place, and the old one is returned so the caller can write it back.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\PRIDANIA\SAS"))
            {
                object old = key.GetValue(name);
                key.SetValue(name, value);
                return old;
            }
        }

        [Fact]
        public void TrialRefusesAStartDateLaterThanNow()
        {
            // The window is opened and closed once before the stored value is replaced.
            Close(Open());
            // The value is a moment two days ahead, written with this format string and year
            // offset. A start later than now must count as expired, so the window closes itself.
            object stored = SetTrialValue("n", DateTime.Now.AddDays(2).AddYears(-1911).ToString("ssyyymmMMHHdd"));
            try
            {
                Ui.ClearMessages();
                Connect c = Open();
                Assert.True(Ui.WaitMessage("The trial period has expired."));
                Assert.True(Ui.Call(() => c.IsDisposed));
            }
            finally
            {
                SetTrialValue("n", stored);
            }
        }

        [Fact]
        public void ConnectScansTheChain()
        {
            using (Sim sim = new Sim("--stations 2"))
            {
                Ui.ClearMessages();
                Connect c = Open();
                // Addresses up to 3 are scanned with two stations present, so address 3 is listed
                // as "Time out". PMAX is the sum of the two stations' 5200 W each.
                Scan(c, sim.Link, 3);
                Assert.True(Ui.WaitMessage("Detected 2 PVS60085", 15000));
                string idn = Ui.Call(() => Ui.Get<TextBox>(c, "txtIDN").Text);
                Assert.Contains("Address 01 : SIM,PVS60085", idn);
                Assert.Contains("Address 03 : Time out", idn);
                Assert.True(Ui.Call(() => Ui.Get<Button>(c, "btnEnter").Enabled));
                Assert.Equal(5200 * 2, c.EXECUTE_PRODUCT.PMAX);
                Close(c);
            }
        }

        [Theory]
        [InlineData("", "The comport name can not be null.")]
        [InlineData("--models PVS60085,PVS10005", "The model names are not consistent.")]
        [InlineData("--firmware 1.B6", "Main firmware version must be 1.B7 or more")]
        [InlineData("--model XYZ100", "The software does not support this model.")]
        public void ConnectRefuses(string simArgs, string message)
        {
            using (Sim sim = new Sim(simArgs))
            {
                Ui.ClearMessages();
                Connect c = Open();
                // The first case types an empty port to reach the empty-name refusal. The others
                // connect and are refused on what the simulator reports.
                Scan(c, simArgs == "" ? "" : sim.Link, 2);
                Assert.True(Ui.WaitMessage(message, 15000));
                Assert.False(c.isConnect);
                // After a refusal the button reads Connect again, so the next click scans rather
                // than disconnects.
                Assert.Equal("Connect", Ui.Call(() => Ui.Get<Button>(c, "btnConnect").Text));
                Close(c);
            }
        }

        [Fact]
        public void EnterOpensSASAndClosingItShowsConnectAgain()
        {
            using (Sim sim = new Sim("--firmware 1.B8"))
            {
                Connect c = Connected(sim);
                SAS sas = Enter(c);
                // Firmware 1.B8 is above the 1.B7 minimum that ConnectRefuses checks, so Enter
                // succeeds, and SAS.Version reads 1 for it.
                Assert.Equal(1, sas.Version);
                // Connect stays hidden while SAS is open and is shown again when SAS closes.
                Assert.False(Ui.Call(() => c.Visible));
                Ui.Do(() => sas.Close());
                Assert.True(Ui.Call(() => c.Visible));
                Close(c);
            }
        }

        [Fact]
        public void DisconnectClosesThePort()
        {
            using (Sim sim = new Sim())
            using (Sim other = new Sim("--model XYZ100"))
            {
                Connect c = Connected(sim);
                Ui.Click(c, "btnConnect");
                Assert.False(c.isConnect);
                // The private icom field is read directly: after a disconnect it must be null, not
                // just closed.
                Assert.Null(Ui.Get<object>(c, "icom"));
                Assert.Equal("Connect", Ui.Call(() => Ui.Get<Button>(c, "btnConnect").Text));

                // Connecting again counts the two stations afresh, and a model that is not supported is
                // refused after a supported one.
                Ui.ClearMessages();
                Scan(c, sim.Link, 2);
                Assert.True(Ui.WaitMessage("Detected 2 PVS60085", 15000));
                Assert.Equal(150 + 6, c.GlobalCmdDelayTime);
                // The first chain is disconnected before the second simulator's link is scanned.
                Ui.Click(c, "btnConnect");
                Scan(c, other.Link, 2);
                Assert.True(Ui.WaitMessage("The software does not support this model.", 15000));
                Assert.False(c.isConnect);
                Close(c);
            }
        }

        [Fact]
        public void LostStationClosesSASAndIsReported()
        {
            // The options make station 2 stop answering partway through. SAS then has to close on
            // its own within the 40000 wait, and Connect is shown again with the loss in red.
            using (Sim sim = new Sim("--stations 2 --silent 2 --silent-after 4"))
            {
                Connect c = Connected(sim);
                SAS sas = Enter(c);
                Assert.True(Ui.WaitFor(() => sas.IsDisposed, 40000));
                Assert.True(Ui.Call(() => c.Visible));
                TextBox idn = Ui.Get<TextBox>(c, "txtIDN");
                Assert.Equal("Address 2 connection has been lose.", Ui.Call(() => idn.Text));
                Assert.Equal(System.Drawing.Color.Red, Ui.Call(() => idn.ForeColor));
                Close(c);
            }
        }

        [Fact]
        public void DecimalChoiceSetsTheCulture()
        {
            using (Sim sim = new Sim())
            {
                Connect c = Open();
                try
                {
                    // Index 1 of cbculture is the choice that shows up as "EU" in UI_CULTURE and
                    // as de-DE as the default thread culture once connected.
                    Ui.Do(() => Ui.Get<ComboBox>(c, "cbculture").SelectedIndex = 1);
                    Scan(c, sim.Link, 2);
                    Assert.True(Ui.WaitFor(() => c.isConnect, 15000));
                    Assert.Equal("EU", c.UI_CULTURE);
                    Assert.Equal("de-DE", CultureInfo.DefaultThreadCurrentCulture.Name);
                }
                finally
                {
                    // The default thread culture is process-wide, so it is set back to en-US for
                    // the tests that follow. EN50530Tests parses labels with double.Parse in the
                    // current culture.
                    CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CreateSpecificCulture("en-US");
                    Close(c);
                }
            }
        }
    }
}
