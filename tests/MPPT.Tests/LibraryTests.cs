/*
 * Tests the library's helpers against real files and a simulator process: the module database, INI
 * reading and writing, file conversions, table building, the linear solver, the generated power
 * curves, the wait form's bar, and the Ethernet and GPIB links. Each test that touches files first
 * gets a fresh folder from TempDir, so tests never share files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanveTra;
using Xunit;

namespace MPPT.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no dashes, so each call gives a folder name
        /// no earlier run has used; the folders are left in place afterwards.
        /// </summary>
        private static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "sas-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void PVModuleDatabaseKeepsModulesBySupplier()
        {
            string dir = TempDir();
            // Works on a copy of the database shipped beside the test assembly, so the creates and
            // deletes below never change the shipped file.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PVModule.db"), Path.Combine(dir, "PVModule.db"));
            PVModel db = new PVModel(dir);
            Assert.False(db.CheckPVModuleExisted("Sun", "M1"));
            // As the asserts show, CheckIsDefault returns the inverse of IsUser: Sun/M1 (IsUser
            // true) is not default and Acme/A1 (IsUser false) is.
            db.CreatePVModule("Sun", new ModuleInfo { ModuleName = "M1", Voc = 37.5, Isc = 8.9, Vmp = 30.5, Imp = 8.2, Beta = -0.33, IsUser = true });
            db.CreatePVModule("Acme", new ModuleInfo { ModuleName = "A1", Voc = 40, Isc = 9, Vmp = 33, Imp = 8.5, Beta = -0.3, IsUser = false });
            Assert.True(db.CheckPVModuleExisted("Sun", "M1"));
            Assert.False(db.CheckIsDefault("Sun", "M1"));
            Assert.True(db.CheckIsDefault("Acme", "A1"));
            // Suppliers come back sorted, since Acme is listed before Sun although Sun was created
            // first.
            Assert.Equal(new[] { "Acme", "Sun" }, db.GetSuppliers());

            // IsUser is left at false here, yet M1 stays non-default afterwards, so an update
            // keeps that flag as it was.
            db.UpdatePVModule("Sun", new ModuleInfo { ModuleName = "M1", Voc = 38, Isc = 9.1, Vmp = 31, Imp = 8.4, Beta = -0.35 });
            ModuleInfo m = db.GetModuleInfos("Sun").Single();
            Assert.Equal(new[] { 38, 9.1, 31, 8.4, -0.35 }, new[] { m.Voc, m.Isc, m.Vmp, m.Imp, m.Beta });
            Assert.False(db.CheckIsDefault("Sun", "M1"));

            db.DeletePVModule("Sun", "M1");
            Assert.False(db.CheckPVModuleExisted("Sun", "M1"));
            // For a module that no longer exists, CheckIsDefault returns true, so only an existing
            // user module gives false.
            Assert.True(db.CheckIsDefault("Sun", "M1"));

            // A call that fails, here on a folder without the table, leaves the connection closed for the next.
            string empty = TempDir();
            db = new PVModel(empty);
            Assert.ThrowsAny<Exception>(() => db.CheckPVModuleExisted("Sun", "M1"));
            Assert.ThrowsAny<Exception>(() => db.CreatePVModule("Sun", new ModuleInfo { ModuleName = "M1" }));
            // The database arrives only after this PVModel was built, so the file is opened at
            // each call, not in the constructor.
            File.Copy(Path.Combine(dir, "PVModule.db"), Path.Combine(empty, "PVModule.db"), true);
            Assert.Equal(new[] { "Acme" }, db.GetSuppliers());
        }

        [Fact]
        public void IniFileRoundTrips()
        {
            string path = Path.Combine(TempDir(), "a.ini");
            File.WriteAllText(path, "; comment\n\n[Main]\nVmp = 100\nPmp=250\n[Other]\nx = a\n");
            IniFileClass ini = Library.ReadIniFile(path);
            Assert.Equal("100", ini.SectionList["Main"].NameValueList["Vmp"]);
            Assert.Equal("250", ini.SectionList["Main"].NameValueList["Pmp"]);
            ini.SectionList["Other"].NameValueList["y"] = "b";
            Library.WriteIniFile(path, ini);
            // Writing drops the comment and the blank line, puts " = " around every value, keeps
            // key order with the added key last, and ends each section with an empty line;
            // removing "\r" makes the comparison independent of line endings.
            Assert.Equal("[Main]\nVmp = 100\nPmp = 250\n\n[Other]\nx = a\ny = b\n\n", File.ReadAllText(path).Replace("\r", ""));
        }

        /// <summary>
        /// A key before any section gives NullReferenceException, a repeated section or key gives
        /// ArgumentException, and a line without "=" gives IndexOutOfRangeException.
        /// </summary>
        [Theory]
        [InlineData("x = 1\n[S]\n", typeof(NullReferenceException))]
        [InlineData("[S]\n[S]\n", typeof(ArgumentException))]
        [InlineData("[S]\nx = 1\nx = 2\n", typeof(ArgumentException))]
        [InlineData("[S]\nno value\n", typeof(IndexOutOfRangeException))]
        public void IniFileThrowsAsItsCommentSays(string text, Type exception)
        {
            string path = Path.Combine(TempDir(), "b.ini");
            File.WriteAllText(path, text);
            Assert.Throws(exception, () => Library.ReadIniFile(path));
        }

        [Fact]
        public void FileHelpers()
        {
            string dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "a.b.irtp"), "500\t25\n1000\t30\n250\t20\n");
            File.WriteAllText(Path.Combine(dir, "c"), "");
            // Only the last extension is cut ("a.b.irtp" becomes "a.b"), and a file with no
            // extension keeps its name; the directory order isn't fixed, hence the sort.
            Assert.Equal(new[] { "a.b", "c" }, Library.GetFileNames(dir + @"\").OrderBy(s => s));
            // A missing folder yields an empty result rather than an exception.
            Assert.Empty(Library.GetFileNames(Path.Combine(dir, "none")));

            Library.TransferIRTPFile(dir);
            // Each .irtp line becomes one .ira line holding the first column divided by 1000 to
            // two decimals (500 gives 0.50) in the same order; the second column is dropped.
            Assert.Equal(new[] { "0.50", "1.00", "0.25" }, File.ReadAllLines(Path.Combine(dir, "a.b.ira")));

            string vi = Path.Combine(dir, "vi.txt");
            Library.PrintVIData(vi, new List<PV_Data> { new PV_Data { Volt = 12.3, Curr = 1.2345 } });
            // Volt is padded to 0000.0, Curr has four decimals, and the third column is their
            // product: 12.3 × 1.2345 = 15.18435, written as 0015.1844.
            Assert.Equal("0012.3\t1.2345\t0015.1844", File.ReadAllLines(vi).Single());

            // A name with a colon and surrounding spaces returns true, while a plain name with an
            // inner space and an extension returns false.
            Assert.True(Library.CheckFileName(" a:b "));
            Assert.False(Library.CheckFileName("report 1.txt"));
        }

        [Fact]
        public void TableAndLinearSystem()
        {
            var table = Library.ToDataTable(new List<StaticMPPT> { new StaticMPPT { Tech = "Si", VMP = 100, PMP = 250 } });
            Assert.Equal(new[] { "Tech", "VMP", "PMP" }, table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            // Cells hold strings, so PMP reads back as "250", not as the number 250.
            Assert.Equal("250", table.Rows[0]["PMP"]);

            // 2x + y = 5, x + 3y = 10 gives x = 1, y = 3.
            double[] x = Library.GaussianElimination(new double[,] { { 2, 1 }, { 1, 3 } }, new double[] { 5, 10 });
            Assert.Equal(1, x[0], 9);
            Assert.Equal(3, x[1], 9);
        }

        /// <summary>
        /// Counts local maxima of power V·I: a point must be above its left neighbour and at least
        /// its right one (a flat top counts once), and above 5 % of the curve's largest power, so
        /// that small ripples near zero are ignored.
        /// </summary>
        private static int Peaks(List<PV_Data> curve)
        {
            double[] p = curve.Select(d => d.Volt * d.Curr).ToArray();
            int peaks = 0;
            for (int i = 1; i < p.Length - 1; i++)
                if (p[i] > p[i - 1] && p[i] >= p[i + 1] && p[i] > 0.05 * p.Max()) peaks++;
            return peaks;
        }

        [Fact]
        public void CurvesThroughTheVerifyLibrary()
        {
            List<PV_Data> curve = Library.GetCurveDataByRegulationAndMaterial(1, 1, 30, 250, 1000, 25);
            Assert.Equal(1024, curve.Count);
            // The maximum-power point must lie within 2 % of 250 W and between 29 and 31 V, and
            // the curve must have a single peak.
            PV_Data max = curve.OrderBy(d => d.Volt * d.Curr).Last();
            Assert.InRange(max.Volt * max.Curr, 245, 255);
            Assert.InRange(max.Volt, 29, 31);
            Assert.Equal(1, Peaks(curve));

            List<PV_Data> unshaded = Library.CalMultiPeakTest(37.5, 8.9, 30.5, 8.2, -0.33, 500, 1, new[] { 10, 0 }, new[] { 1000.0, 0 }, new[] { 25.0, 0 });
            Assert.Equal(1, Peaks(unshaded));
            max = unshaded.OrderBy(d => d.Volt * d.Curr).Last();
            // The expected 2501 W is 10 × 30.5 V × 8.2 A, the first group count times the Vmp and
            // Imp arguments, with 2 % tolerance either way.
            Assert.InRange(max.Volt * max.Curr, 0.98 * 2501, 1.02 * 2501);

            List<PV_Data> shaded = Library.CalMultiPeakTest(37.5, 8.9, 30.5, 8.2, -0.33, 500, 1, new[] { 5, 5, 0 }, new[] { 1000.0, 400, 0 }, new[] { 25.0, 25, 0 });
            // Two groups of 5 at 1000 and 400 must give more than one peak.
            Assert.True(Peaks(shaded) > 1);
        }

        [Fact]
        public void WaitFormBarMovesAndStartsOver()
        {
            // The form is built and shown on the shared UI thread, whose message loop drives the
            // form's own timer.
            WaitForm w = Ui.Call(() => { var f = new WaitForm(); f.Show(); return f; });
            Label bar = Ui.Get<Label>(w, "lbProgram");
            Point start = Ui.Call(() => bar.Location);
            Assert.True(Ui.WaitFor(() => bar.Location.X > start.X, 2000));
            // After moving right within 2 s, the bar must come back to exactly its starting point
            // within 10 s.
            Assert.True(Ui.WaitFor(() => bar.Location == start, 10000));
            Ui.Do(() => w.Close());
        }

        [Fact]
        public void EthernetAndGpibReachTheSimulator()
        {
            // BKEthernet is given only the address, so its port comes from its own code; the
            // simulator is also told port 5025 so that it listens there.
            using (Sim sim = new Sim("--tcp-port 5025"))
            {
                BKEthernet eth = new BKEthernet("127.0.0.1");
                eth.Open();
                eth.WriteString(StringUtil.AddEndSign("SYS:CS?"));
                Assert.Equal("0", eth.ReadString().Trim());
                eth.Close();

                BKGPIB gpib = new BKGPIB(0, 5);
                gpib.Open();
                gpib.WriteString(StringUtil.AddEndSign("GDEVICE?"));
                Assert.Equal("2", gpib.ReadString().Trim());
                // The GPIB link refuses raw bytes with NotSupportedException, while string writes
                // work.
                Assert.Throws<NotSupportedException>(() => gpib.WriteBytes(new byte[] { 1 }));
                gpib.Close();
            }
        }
    }
}
