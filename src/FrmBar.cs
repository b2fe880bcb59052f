using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Progress of a preset load, shown inside the main window.
    /// </summary>
    public class FrmBar : Form
    {
        ProgressBar bar;

        public FrmBar()
        {
            Name = "FrmBar";
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.FromArgb(58, 58, 58);
            ClientSize = new Size(320, 56);
            Label lbl = new Label();
            lbl.Name = "lbl_Load";
            lbl.ForeColor = Color.White;
            lbl.Location = new Point(10, 6);
            lbl.Size = new Size(300, 18);
            lbl.Text = "Loading preset...";
            bar = new ProgressBar();
            bar.Location = new Point(10, 28);
            bar.Size = new Size(300, 18);
            Controls.Add(lbl);
            Controls.Add(bar);
            AppCommon.SetText(this);
        }

        public int Maximum
        {
            get { return bar.Maximum; }
            set { bar.Maximum = value; }
        }

        public int BarValue
        {
            get { return bar.Value; }
            set { bar.Value = value; }
        }
    }
}
