/*
 * Reads a range of stored PV curves from the power supply into pvList, one curve per timer tick,
 * and then lets the user edit and save one curve at a time. Choosing a range in cbCurve clears the
 * list, disables the editors and starts the timer. Each tick reads curve CurveStartIndex and
 * appends it, until CurveEndIndex is reached. Clicking a row copies that curve into the editors
 * and the group box title. Save parses the curve number back from that title and writes the values
 * to the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MPPT
{
    public partial class Config : Form
    {
        public Config(Connect con)
        {
            InitializeComponent();

            this.con = con;
            this.groupBox1.Enabled = false;

            this.Load += new EventHandler(Config_Load);
            this.FormClosing += new FormClosingEventHandler(Config_FormClosing);
        }

        /// <summary>
        /// Selecting the first range in InitialValue starts the timer through
        /// cbCurve_SelectedIndexChanged; attaching Tick afterwards still works because timer ticks
        /// only arrive once this handler returns to the message loop.
        /// </summary>
        void Config_Load(object sender, EventArgs e)
        {
            Library.UpdateTitle(this);
            this.Text += " - Curve Config";

            con.ExecuteReadCommand("CADR " + con.CONNECT_ADDRESS, 0);
            InitialValue();
            // Binds the grid straight to pvList, so each Add in timer_Tick appears as a new row.
            this.dataGridView1.DataSource = pvList;
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Selects the curve on the device, waits 150 ms, then queries four comma-separated fields:
        /// regulation, Vmp, Pmp and material. At 200 ms per tick, all 101 curves take about twenty
        /// seconds.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            //Request Curve Data (30202)
            con.ExecuteReadCommand("CPVCURV " + this.CurveStartIndex.ToString(), 150);

            //Read Back Current Definition (30208,30214)
            string[] Data = con.ExecuteReadCommand("CPVPARM?", 0).Trim().Split(',');

            // A reply without exactly four fields gets one write of the parameters 1,100,250,1 and
            // one re-read, and is not checked again.
            if (Data.Length != 4)
            {
                con.ExecuteReadCommand("GPVPARM 1,100,250,1", 500);
                Data = con.ExecuteReadCommand("CPVPARM?", 0).Trim().Split(',');
            }

            PV_Curve curv = new PV_Curve();
            // The device sends a decimal point, but the parse calls follow the current culture, so
            // under de-DE "12.5" is first turned into "12,5".
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "de-DE")
            {
                if (double.Parse(Data[0].Trim().Replace('.', ',')) <= 0 ||
                    double.Parse(Data[3].Trim().Replace('.', ',')) <= 0)
                {
                    con.ExecuteReadCommand("GPVPARM 1,100,250,1", 500);
                    Data = con.ExecuteReadCommand("CPVPARM?", 0).Trim().Split(',');
                }

                // Regulation and material must lie in 1 to 3, Vmp must be at most MaxVolt and Pmp
                // at most PMAX. A value outside these limits gets one default write and re-read
                // before parsing.
                if ((double.Parse(Data[0].Trim().Replace('.', ',')) > 3 ||
                    double.Parse(Data[1].Trim().Replace('.', ',')) > this.con.EXECUTE_PRODUCT.MaxVolt ||
                    double.Parse(Data[2].Trim().Replace('.', ',')) > this.con.EXECUTE_PRODUCT.PMAX) ||
                    double.Parse(Data[3].Trim().Replace('.', ',')) > 3)
                {
                    con.ExecuteReadCommand("GPVPARM 1,100,250,1", 500);
                    Data = con.ExecuteReadCommand("CPVPARM?", 0).Trim().Split(',');
                }

                curv.Index = CurveStartIndex;
                curv.Regulation = int.Parse(Data[0].Replace('.', ','));
                curv.Vmp = decimal.Parse(Data[1].Replace('.', ','));
                // The read value is multiplied by PARALLEL_NUMBER for display, and
                // btnSaveCurve_Click divides it again. With two units, 250 shows as 500.
                curv.Pmp = decimal.Parse(Data[2].Replace('.', ',')) * this.con.PARALLEL_NUMBER;
                curv.Material = int.Parse(Data[3].Replace('.', ','));
            }
            else
            {
                if (double.Parse(Data[0].Trim()) <= 0 || double.Parse(Data[3].Trim()) <= 0)
                {
                    con.ExecuteReadCommand("GPVPARM 1,100,250,1", 500);
                    Data = con.ExecuteReadCommand("CPVPARM?", 0).Trim().Split(',');
                }

                // Same limits as the de-DE branch, parsed in the current culture.
                if ((double.Parse(Data[0].Trim()) > 3 ||
                    double.Parse(Data[1].Trim()) > this.con.EXECUTE_PRODUCT.MaxVolt ||
                    double.Parse(Data[2].Trim()) > this.con.EXECUTE_PRODUCT.PMAX) ||
                    double.Parse(Data[3].Trim()) > 3)
                {
                    con.ExecuteReadCommand("GPVPARM 1,100,250,1", 500);
                    Data = con.ExecuteReadCommand("CPVPARM?", 0).Trim().Split(',');
                }

                curv.Index = CurveStartIndex;
                curv.Regulation = int.Parse(Data[0]);
                curv.Vmp = decimal.Parse(Data[1]);
                curv.Pmp = decimal.Parse(Data[2]) * this.con.PARALLEL_NUMBER;
                curv.Material = int.Parse(Data[3]);
            }

            pvList.Add(curv);

            dataGridView1.FirstDisplayedScrollingRowIndex = pvList.Count - 1;
            // On the last curve, the first row fills the editors and becomes the current row, so
            // Save targets it. Otherwise the next tick reads the following curve.
            if (CurveStartIndex == CurveEndIndex)
            {
                // Stopped first, so a stored value the editor refuses does not read the range again.
                timer.Enabled = false;
                try
                {
                    this.cbCurve.Enabled = true;
                    this.groupBox1.Enabled = true;
                    this.dataGridView1.Enabled = true;
                    this.cbFormula.SelectedIndex = pvList[0].Regulation - 1;
                    // Called explicitly because setting cbFormula to the index it already holds
                    // raises no SelectedIndexChanged, and cbMaterial needs the right list before
                    // its index is set.
                    this.MaterialModify(pvList[0].Regulation);
                    this.cbMaterial.SelectedIndex = pvList[0].Material - 1;
                    this.txtVmp.Value = pvList[0].Vmp;
                    this.txtPmp.Value = pvList[0].Pmp;
                    this.groupBox1.Text = "Edit Curve " + pvList[0].Index.ToString();
                    dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                    dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
                CurveStartIndex += 1;
        }

        /// <summary>
        /// btnSaveCurve sits inside groupBox1, so its Enabled reads false while the group box is
        /// disabled, which is the whole time a range is loading.
        /// </summary>
        void Config_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSaveCurve.Enabled == false)
            {
                e.Cancel = true;
                Library.ShowWarningMessageBox("This window cannot be closed while data is transmitting from the power supply.");
            }
        }

        /// <summary>
        /// vp and ip become runs of zeros, one per voltage or current decimal, so VoltPoint 2 gives
        /// the format "0.00". Vmp may reach 95% of MaxVolt and Pmp 90% of PMAX.
        /// </summary>
        void InitialValue()
        {
            for (int i = 0; i < con.EXECUTE_PRODUCT.VoltPoint; i++)
                vp += "0";
            for (int i = 0; i < con.EXECUTE_PRODUCT.CurrPoint; i++)
                ip += "0";
            this.txtVmp.DecimalPlaces = con.EXECUTE_PRODUCT.VoltPoint;
            this.txtPmp.DecimalPlaces = 1;
            this.txtVmp.Maximum = (decimal)(con.EXECUTE_PRODUCT.MaxVolt * 0.95);
            this.txtPmp.Maximum = (decimal)(con.EXECUTE_PRODUCT.PMAX * 0.90);
            this.txtVmp.Minimum = (decimal)con.EXECUTE_PRODUCT.MinVolt;
            this.txtPmp.Minimum = (decimal)(con.EXECUTE_PRODUCT.MinCurr * con.EXECUTE_PRODUCT.MinVolt * con.PARALLEL_NUMBER);
            this.cbCurve.SelectedIndex = 0;
        }

        /// <summary>
        /// With MaxCurr 10 and two units, the limit is 19 A, so 400 W at 20 V (20 A) is refused.
        /// </summary>
        void btnSaveCurve_Click(object sender, EventArgs e)
        {
            decimal vmp = Convert.ToDecimal(txtVmp.Text);
            decimal pmp = Convert.ToDecimal(txtPmp.Text);
            if ((double)(pmp / vmp) > con.EXECUTE_PRODUCT.MaxCurr * con.PARALLEL_NUMBER * 0.95)
            {
                Library.ShowWarningMessageBox("Pmp / Vmp must be less than max current (" + (con.EXECUTE_PRODUCT.MaxCurr * con.PARALLEL_NUMBER * 0.95).ToString() + " A).");
                return;
            }
            // "Edit Curve 12" splits into three words, and the third, "12", is the curve number.
            int index = int.Parse(this.groupBox1.Text.Split(' ')[2]);
            // The parameters are written only if selecting the curve answers OK.
            string cr = con.ExecuteReadCommand("GPVCURV " + index.ToString(), 0).Trim();
            if (cr == "OK")
            {
                // Regulation and material go out as 1-based positions, numbers use en-US so the
                // device gets a decimal point, and Pmp is divided back by PARALLEL_NUMBER.
                string cr2 = con.ExecuteReadCommand("GPVPARM " + (cbFormula.SelectedIndex + 1).ToString() + "," + vmp.ToString(US_culture) + "," + ((decimal)(pmp / (decimal)con.PARALLEL_NUMBER)).ToString(US_culture) + "," + (cbMaterial.SelectedIndex + 1).ToString(), 200).Trim();
                if (cr2 != "OK")
                {
                    Library.ShowInformationMessageBox("Save Failure.");
                    return;
                }
            }
            else
            {
                Library.ShowInformationMessageBox("Save Failure.");
                return;
            }
            // The list entry changes only after both commands answered OK.
            pvList[dataGridView1.SelectedRows[0].Index].Regulation = cbFormula.SelectedIndex + 1;
            pvList[dataGridView1.SelectedRows[0].Index].Material = cbMaterial.SelectedIndex + 1;
            pvList[dataGridView1.SelectedRows[0].Index].Vmp = vmp;
            pvList[dataGridView1.SelectedRows[0].Index].Pmp = pmp;
            dataGridView1.Refresh();
            Library.ShowInformationMessageBox("Save Successfully.");
        }

        /// <summary>
        /// A stored Vmp or Pmp outside the control's Minimum to Maximum makes the Value setter
        /// throw, and the control then shows its Maximum instead.
        /// </summary>
        void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PV_Curve curv = dataGridView1.SelectedRows[0].DataBoundItem as PV_Curve;
            this.cbFormula.SelectedIndex = curv.Regulation - 1;
            this.MaterialModify(curv.Regulation);
            this.cbMaterial.SelectedIndex = curv.Material - 1;
            try
            {
                this.txtVmp.Value = curv.Vmp;
            }
            catch (Exception) 
            {
                this.txtVmp.Value = this.txtVmp.Maximum; 
            }
            try
            {
                this.txtPmp.Value = curv.Pmp;
            }
            catch (Exception) 
            {
                this.txtPmp.Value = this.txtPmp.Maximum; 
            }
            this.groupBox1.Text = "Edit Curve " + curv.Index.ToString();
        }

        #region "Limit NumericUpDown Accuracy"

        /*
         * 2016/6/8 For German formatting
         * */
        void ndV_Leave(object sender, EventArgs e)
        {
            // Value.ToString follows the current culture, so 12.5 with vp "00" shows as "12.50" or
            // "12,50".
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "de-DE")
            {
                ((NumericUpDown)sender).Text = ((NumericUpDown)sender).Value.ToString("0." + vp);
            }
            else
            {
                ((NumericUpDown)sender).Text = ((NumericUpDown)sender).Value.ToString("0." + vp);
            }
        }

        /*
         * 2016/6/8 For German formatting
         * */
        void ndI_Leave(object sender, EventArgs e)
        {
           // Same as ndV_Leave, using the current decimals in ip.
           if (System.Globalization.CultureInfo.CurrentUICulture.Name == "de-DE")
            {
                ((NumericUpDown)sender).Text = ((NumericUpDown)sender).Value.ToString("0." + ip);
            }
            else
            {
                ((NumericUpDown)sender).Text = ((NumericUpDown)sender).Value.ToString("0." + ip);
            }
        }
        #endregion
        private string GetParaData(string cmd)
        {
            if (con != null)
                return con.ExecuteReadCommand(cmd, 0);
            return string.Empty;
        }

        void cbFormula_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.MaterialModify(this.cbFormula.SelectedIndex + 1);
        }

        /// <summary>
        /// Regulations 1 and 3 offer two materials and 2 offers three. A curve's Material is its
        /// 1-based position in this list.
        /// </summary>
        void MaterialModify(int formula)
        {
            this.cbMaterial.Items.Clear();
            switch (formula)
            {
                case 1://EN50530
                case 3://NB/T32004(376)
                    this.cbMaterial.Items.AddRange(new object[] { "cSi", "TF" });
                    break;
                case 2://SANDIA
                    this.cbMaterial.Items.AddRange(new object[] { "TF", "SCMC", "HEC" });
                    break;
                default:
                    break;
            }
            this.cbMaterial.SelectedIndex = 0;
        }

        /// <summary>
        /// Item 3 gives curves 31 to 40, item 9 gives 91 to 101, and item 10 (All Curve) gives 1 to
        /// 101.
        /// </summary>
        void cbCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pvList.Clear();
            if (cbCurve.SelectedIndex <= 9)
            {
                CurveStartIndex = 10 * cbCurve.SelectedIndex + 1;
                if (cbCurve.SelectedIndex < 9)
                    CurveEndIndex = 10 * cbCurve.SelectedIndex + 10;
                else
                    CurveEndIndex = 101;
            }
            else
            {
                CurveStartIndex = 1;
                CurveEndIndex = 101;
            }
            this.cbCurve.Enabled = false;
            this.groupBox1.Enabled = false;
            this.dataGridView1.Enabled = false;
            this.timer.Enabled = true;
        }
    }
}
