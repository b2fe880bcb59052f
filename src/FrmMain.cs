using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// The main window: the EQ page above, the channel rows and the crossover page below.
    /// </summary>
    public class FrmMain : Form
    {
        ChControl[] _rows = new ChControl[8];

        public FrmMain()
        {
            Name = "FrmMain";
            Text = "AppClient";
            BackColor = Color.FromArgb(44, 48, 54);
            ClientSize = new Size(1107, 690);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;

            AddPage(new Frm002(), new Point(0, 0));
            AddPage(new Frm003(), new Point(494, 372));
            for (int i = 0; i < _rows.Length; i++)
            {
                ChControl row = new ChControl();
                row.Name = "Out" + i;
                row.Location = new Point(40, 420 + i * 28);
                row.ChnText = "CH" + (i + 1);
                row.InText = i % 2 == 0 ? "FL" : "FR";
                row.OutText = SpeakerName(dm.ChModeList[row.Name].ChMode.Speaker) + (i % 2 == 0 ? " L" : " R");
                row.MouseDown += new MouseEventHandler(row_MouseDown);
                Controls.Add(row);
                _rows[i] = row;
            }
            foreach (Form f in AppCommon.OpenForm.Values)
                (f as IForm).InitilFrom();

            // The device is optional: without it the pages work on the model alone.
            int port;
            int.TryParse(ConfigurationManager.AppSettings["DevPort"], out port);
            DataSend.Open(CSysMess.CurDevRow, ConfigurationManager.AppSettings["DevHost"], port);

            foreach (Form f in AppCommon.OpenForm.Values)
                (f as ILangForm).SetLanguage();
            SelectChannel(_rows[0]);
        }

        void AddPage(Form page, Point location)
        {
            page.TopLevel = false;
            page.Location = location;
            Controls.Add(page);
            page.Show();
            AppCommon.OpenForm[page.Name] = page;
        }

        static string SpeakerName(byte speaker)
        {
            switch (speaker)
            {
                case 4: return "Tweeter";
                case 2: return "Mid";
                case 1: return "Woofer";
                default: return "Subwoofer";
            }
        }

        void row_MouseDown(object sender, MouseEventArgs e)
        {
            SelectChannel(sender as ChControl);
        }

        /// <summary>
        /// Makes the row's output the channel of every page.
        /// </summary>
        void SelectChannel(ChControl row)
        {
            foreach (ChControl r in _rows)
                r.Activity = r == row;
            foreach (Form f in AppCommon.OpenForm.Values)
                (f as IForm).Chn = row.Name;
            RefreshForm();
        }

        /// <summary>
        /// Enables or disables the pages and rows; the progress bar stays as it is.
        /// </summary>
        public void SetEnable(bool enable)
        {
            foreach (Control c in Controls)
            {
                if (c.Name != "FrmBar") c.Enabled = enable;
            }
        }

        /// <summary>
        /// Redraws every page from the device model.
        /// </summary>
        public void RefreshForm()
        {
            foreach (Form f in AppCommon.OpenForm.Values)
                (f as IForm).RefreshForm();
        }
    }
}
