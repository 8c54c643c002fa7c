/*
 * Animates a wait window: every 50 ms the green label slides 5 pixels right across the disabled
 * text box and jumps back to its start at the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MPPT
{
    public partial class WaitForm : Form
    {
        public WaitForm()
        {
            InitializeComponent();

            Load += new EventHandler(WaitForm_Load);

            // The designer position is kept so t_Tick can return the bar to it.
            p = this.lbProgram.Location;
        }

        void WaitForm_Load(object sender, EventArgs e)
        {
            this.textBox1.Enabled = false;
            this.t.Tick += new EventHandler(t_Tick);
            this.t.Interval = 50;
            this.t.Enabled = true;
        }

        void t_Tick(object sender, EventArgs e)
        {
            // Moves only while the bar would still end inside the text box.
            if (lbProgram.Location.X + 5 < (this.textBox1.Location.X + this.textBox1.Width) - lbProgram.Width)
                this.lbProgram.Location = new Point(lbProgram.Location.X + 5, lbProgram.Location.Y);
            else
                this.lbProgram.Location = p;
        }
    }
}
