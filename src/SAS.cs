using System;
using System.Windows.Forms;

namespace MPPT
{
    /// <summary>
    /// The main window, opened by Connect's Enter; version 2 is for main firmware 1.BB and later.
    /// Each entry opens its window with the Connect window's connection, owned by this one so it
    /// closes with it.
    /// </summary>
    public partial class SAS : Form
    {
        private Connect con;
        public int Version { get; private set; }

        public SAS(int version, Connect con)
        {
            InitializeComponent();
            this.Version = version;
            this.con = con;
            this.Load += new EventHandler(SAS_Load);
        }

        void SAS_Load(object sender, EventArgs e)
        {
            Library.UpdateTitle(this);
        }

        private void btnEN50530_Click(object sender, EventArgs e)
        {
            new EN50530(con, "EN50530").Show(this);
        }

        private void btnNBT32004_Click(object sender, EventArgs e)
        {
            new EN50530(con, "NBT32004").Show(this);
        }

        private void btnSANDIA_Click(object sender, EventArgs e)
        {
            new SANDIA(con).Show(this);
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            new Config(con).Show(this);
        }
    }
}
