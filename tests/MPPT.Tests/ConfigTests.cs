/*
 * Drives the Curve Config window against the simulator, checking how it reads a range of PV
 * curves, refuses to close during a read, saves an edit, and refuses or repairs bad values. Every
 * test builds the same chain: a Sim, a Connect window connected to it, SAS entered from Connect,
 * and Config opened through SAS's btnConfig. Close tears the chain down in the reverse order. Open
 * treats an enabled cbCurve as the sign that a range read is over. Messages are cleared before
 * each action so that Ui.WaitMessage only matches boxes shown after it.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MPPT.Tests
{
    public class ConfigTests
    {
        /// <summary>Curve Config as SAS opens it, once its first range (curves 1–10) has been read.</summary>
        static Config Open(SAS sas)
        {
            Ui.Click(sas, "btnConfig");
            // Last() picks the newest Config owned by SAS, so a window reopened after an earlier
            // one was closed is the one returned.
            Config f = Ui.Call(() => sas.OwnedForms.OfType<Config>().Last());
            // cbCurve is disabled while a range is being read, so waiting for it to be enabled
            // means the grid already holds curves 1–10 when the caller reads it.
            Assert.True(Ui.WaitFor(() => Ui.Get<ComboBox>(f, "cbCurve").Enabled, 20000));
            return f;
        }

        static PV_Curve[] Rows(Config f)
        {
            // Each row's DataBoundItem is cast to PV_Curve, so the grid has to be bound to
            // PV_Curve items for the cast to succeed.
            return Ui.Call(() => Ui.Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => (PV_Curve)r.DataBoundItem).ToArray());
        }

        /// <summary>Clicks a grid row, then sets the editor and presses Save.</summary>
        static void Save(Config f, int row, int regulation, int material, decimal vmp, decimal pmp)
        {
            Ui.Do(() =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "dataGridView1");
                g.CurrentCell = g.Rows[row].Cells[0];
                // Setting CurrentCell does not raise a cell click by itself. The protected
                // OnCellClick is invoked by reflection, so the form's click handling loads the row
                // into the editor as a user's click would.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(g, new object[] { new DataGridViewCellEventArgs(0, row) });
                // regulation and material are 1-based: in EditedCurveIsSavedAndReadBack, 2 and 3
                // select indexes 1 and 2, which read back as SANDIA and HEC.
                Ui.Get<ComboBox>(f, "cbFormula").SelectedIndex = regulation - 1;
                Ui.Get<ComboBox>(f, "cbMaterial").SelectedIndex = material - 1;
                Ui.Get<NumericUpDown>(f, "txtVmp").Value = vmp;
                Ui.Get<NumericUpDown>(f, "txtPmp").Value = pmp;
            });
            // Cleared just before Save is pressed, so that the only boxes seen afterwards are the
            // reply to this save.
            Ui.ClearMessages();
            Ui.Click(f, "btnSaveCurve");
        }

        static void Close(SAS sas, Connect c)
        {
            // SAS is closed first; ConnectTests.Close then disconnects Connect and stops its timer
            // before closing it.
            Ui.Do(() => sas.Close());
            ConnectTests.Close(c);
        }

        [Fact]
        public void ReadsARangeAndRefusesToCloseMeanwhile()
        {
            using (Sim sim = new Sim())
            {
                Connect c = ConnectTests.Connected(sim);
                SAS sas = ConnectTests.Enter(c);
                Config f = Open(sas);
                Assert.Equal(Enumerable.Range(1, 10), Rows(f).Select(r => r.Index));
                Assert.Equal("Edit Curve 1", Ui.Call(() => Ui.Get<GroupBox>(f, "groupBox1").Text));
                Assert.Equal(101m, Ui.Call(() => Ui.Get<NumericUpDown>(f, "txtVmp").Value));
                Assert.Equal(0, Ui.Call(() => Ui.Get<DataGridView>(f, "dataGridView1").SelectedRows[0].Index));

                Ui.ClearMessages();
                // Index 9 starts a read of another range. Calling f.Close() in the same Ui.Do
                // lands while that read is running, so the form has to refuse to close.
                Ui.Do(() => { Ui.Get<ComboBox>(f, "cbCurve").SelectedIndex = 9; f.Close(); });
                Assert.True(Ui.WaitMessage("cannot be closed while data is transmitting"));
                Assert.True(Ui.WaitFor(() => Ui.Get<ComboBox>(f, "cbCurve").Enabled, 20000));
                Assert.False(f.IsDisposed);
                PV_Curve last = Rows(f).Last();
                // After the read the grid holds 11 rows ending with curve 101. Index 9 is the
                // tenth range, so it starts at 9 × 10 + 1 = 91, which is why the editor shows
                // curve 91.
                Assert.Equal(new object[] { 11, 101, "EN50530", "cSi", 201m, 2520m },
                    new object[] { Rows(f).Length, last.Index, last.Regulation_S, last.Material_S, last.Vmp, last.Pmp });
                Assert.Equal("Edit Curve 91", Ui.Call(() => Ui.Get<GroupBox>(f, "groupBox1").Text));
                Close(sas, c);
            }
        }

        [Fact]
        public void EditedCurveIsSavedAndReadBack()
        {
            using (Sim sim = new Sim())
            {
                Connect c = ConnectTests.Connected(sim);
                SAS sas = ConnectTests.Enter(c);
                Config f = Open(sas);
                // Row 4 is curve 5, as the Index of 5 checked below shows.
                Save(f, 4, 2, 3, 250.5m, 3000.4m);
                Assert.True(Ui.WaitMessage("Save Successfully."));
                PV_Curve edited = Rows(f)[4];
                Ui.Do(() => f.Close());
                // The row taken right after saving and the same row in a freshly opened Config,
                // which reads its range again, must both carry the saved values.
                foreach (PV_Curve r in new[] { edited, Rows(Open(sas))[4] })
                    Assert.Equal(new object[] { 5, "SANDIA", "HEC", 250.5m, 3000.4m },
                        new object[] { r.Index, r.Regulation_S, r.Material_S, r.Vmp, r.Pmp });
                Close(sas, c);
            }
        }

        [Theory]
        [InlineData("", 2000, "Pmp / Vmp must be less than max current (16.15 A).")]
        [InlineData("--refuse-save", 1000, "Save Failure.")]
        public void SaveIsRefused(string simArgs, decimal pmp, string message)
        {
            // With no options, the check is 2000 W over 100 V = 20 A, above 16.15 A, so the form
            // itself refuses. With --refuse-save, 1000 W over 100 V = 10 A passes that check, and
            // the simulator rejects the save instead.
            using (Sim sim = new Sim(simArgs))
            {
                Connect c = ConnectTests.Connected(sim);
                SAS sas = ConnectTests.Enter(c);
                Config f = Open(sas);
                Save(f, 2, 1, 1, 100m, pmp);
                Assert.True(Ui.WaitMessage(message));
                // Curve 3 keeps its stored 560 W in both cases, so a refused save leaves the grid
                // row unchanged.
                Assert.Equal(560m, Rows(f)[2].Pmp);
                Close(sas, c);
            }
        }

        [Fact]
        public void StoredCurveOutOfRangeIsRewrittenWithDefaults()
        {
            // Curve 3 is the curve the simulator is told about here, and it is the row checked
            // below.
            using (Sim sim = new Sim("--bad-curve 3"))
            {
                Connect c = ConnectTests.Connected(sim);
                SAS sas = ConnectTests.Enter(c);
                // Curve 1 holds 5000 W a station: 10000 W for two is more than the editor takes (90% of
                // 10400 W). The refusal is shown once, and the range is not read again.
                Assert.Equal("1,100,5000,1", sim.Ask("GPVCURV 1;GPVPARM 1,100,5000,1;CPVCURV 1;CPVPARM?"));
                Ui.ClearMessages();
                Config f = Open(sas);
                // The pause gives any second read or second box time to appear before the count is
                // checked.
                Ui.Pause(1000);
                Assert.Single(Ui.Messages);
                // Still ten rows, so the range read went through once despite the refusal.
                Assert.Equal(10, Rows(f).Length);
                PV_Curve r = Rows(f)[2];
                // GPVPARM 1,100,250,1: 250 W per station shows 500 W for two.
                Assert.Equal(new object[] { 3, "EN50530", "cSi", 100m, 500m },
                    new object[] { r.Index, r.Regulation_S, r.Material_S, r.Vmp, r.Pmp });
                Close(sas, c);
            }
        }
    }
}
