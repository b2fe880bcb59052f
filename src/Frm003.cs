/*
 * Edits one output channel's crossover: the high-pass and low-pass filters' cutoff, family, slope
 * and bypass. It also saves device presets and loads them back. Every edit goes into the shared
 * device model taken from CSysMess.CurDevRow["mess"], is turned into frames by
 * FrameBuild.BuildFrame, and is copied to the channel that AppCommon.FindOtherChannel pairs with
 * the current one, if there is one; Frm002 is then told to redraw. InitilFrom must run before
 * RefreshForm or any handler that looks up a filter type, because types are stored as indexes into
 * the list it builds. Gain and delay are edited by two embedded child forms, which get the
 * channel, refresh, color and language calls from here. A preset load is a queue of frames sent
 * one at a time, each only after the device acknowledges the one before.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// Implements IForm, IColorForm and ILangForm so the host can set its channel, refresh, recolor
    /// and relabel it the same way it handles the child forms this class forwards those calls to.
    /// </summary>
    public class Frm003 : BaseForm, IForm, IColorForm, ILangForm
    {
        /// <summary>
        /// Channel key used to index the model's HpfList, LpfList and ChModeList; it starts at
        /// "Out0".
        /// </summary>
        private string _chn = "Out0";

        /// <summary>
        /// Every filter type as "Family_Slope", in the order read from the definition table. A
        /// filter's Type byte is an index into this list, so that order decides which byte means
        /// which filter.
        /// </summary>
        List<string> hltpList = new List<string>();
        /// <summary>
        /// Slopes of each family in list order, for ButterWorth, Linkwitz and Bessel. type_Click
        /// falls back to the first entry when a family lacks the current slope.
        /// </summary>
        List<string> bwList = new List<string>();
        List<string> lwList = new List<string>();
        List<string> bsList = new List<string>();
        List<string> EqhltpList = new List<string>();
        /// <summary>
        /// True after READ is pressed. Preset buttons then load instead of save, empty slots are
        /// disabled, and the boot preset shows the load image.
        /// </summary>
        bool _readMode = false;
        /// <summary>
        /// Set while a preset load runs; ReadForAck ignores every ack while it is false.
        /// </summary>
        bool _loading = false;
        /// <summary>
        /// Frames still to send for a preset load. The head is sent on each ack, so the device gets
        /// one frame at a time.
        /// </summary>
        Queue<DataFrame> _loadFrames = new Queue<DataFrame>();
        /// <summary>
        /// Slot being loaded; it is written back to BootPreset when the load ends.
        /// </summary>
        int PresetLoadNo { get; set; }

        private System.ComponentModel.IContainer components = null;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyPanel myPanel3;
        private AppControl.MyPanel pnl_Main;
        private AppControl.MyPanel myPanel4;
        private AppControl.MyPanel pnl_Cro;
        private SelectButton btn_Hp;
        private SelectButton btn_Lp;
        private SelectButton btn_Bp;
        private HlpControl hlp_L;
        private HlpControl hlp_H;
        private AppControl.MyTimer tmHlp;
        private AppControl.MyPanel pnl_Type;
        private SelectButton btn_Bessel;
        private SelectButton btn_ButterWorth;
        private SelectButton btn_Linkwitz;
        private AppControl.MyPanel pnl_H;
        private AppControl.MyPanel pnl_L;
        private SelectButton btnL_48dB;
        private SelectButton btnL_42dB;
        private SelectButton btnL_36dB;
        private SelectButton btnL_30dB;
        private SelectButton btnL_24dB;
        private SelectButton btnL_18dB;
        private SelectButton btnL_12dB;
        private SelectButton btnL_06dB;
        private SelectButton btnH_48dB;
        private SelectButton btnH_42dB;
        private SelectButton btnH_36dB;
        private SelectButton btnH_30dB;
        private SelectButton btnH_24dB;
        private SelectButton btnH_18dB;
        private SelectButton btnH_12dB;
        private SelectButton btnH_06dB;
        private AppControl.MyPanel pnl_preset;
        private SelectButton P_9;
        private SelectButton P_8;
        private SelectButton P_7;
        private SelectButton P_6;
        private SelectButton P_5;
        private SelectButton P_4;
        private SelectButton P_3;
        private SelectButton P_2;
        private SelectButton btn_Read;
        private SelectButton btn_Write;
        private System.Windows.Forms.PictureBox plog;
        private AppControl.MyPanel pnl_color;
        private SelectButton btn_c4;
        private SelectButton btn_c3;
        private SelectButton btn_c2;
        private SelectButton btn_c1;
        private SelectButton btn_Delay;
        private SelectButton btn_Gain;
        private AppControl.MyImageButton btn_Del;
        private SelectButton btn_OFF;

        public string Chn
        {
            get { return _chn; }
            // Setting a new channel passes it to every embedded child form but redraws nothing, so
            // RefreshForm must follow to show the new channel's values.
            set
            {
                if (_chn == value) return;
                _chn = value;
                foreach (Control item in pnl_Main.Controls)
                {
                    if (!(item is IForm)) continue;
                    IForm f = item as IForm;
                    f.Chn = _chn;
                }
            }
        }
        /// <summary>
        /// Embeds the gain and delay forms as non-top-level children of pnl_Main. It then hooks one
        /// shared click handler per button panel, so each handler serves every SelectButton in its
        /// panel and tells them apart by Name or Text.
        /// </summary>
        public Frm003()
        {
            InitializeComponent();
            Frm004 frm4 = new Frm004();
            frm4.TopLevel = false;
            frm4.BackColor = Color.Transparent;
            // Frm004 is added first and so stays in front of Frm005, which matches GAIN being
            // selected at start.
            pnl_Main.Controls.Add(frm4);
            frm4.Show();
            Frm005 frm5 = new Frm005();
            frm5.TopLevel = false;
            frm5.BackColor = Color.Transparent;
            pnl_Main.Controls.Add(frm5);
            frm5.Show();

            foreach (var item in pnl_Type.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                btn.Click += new EventHandler(type_Click);
            }
            foreach (var item in pnl_H.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                btn.Click += new EventHandler(hpSlope_Click);
            }
            foreach (var item in pnl_L.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                btn.Click += new EventHandler(lpSlope_Click);
            }
            foreach (var item in pnl_Cro.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                btn.Click += new EventHandler(mode_Click);
            }
            foreach (var item in pnl_preset.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                btn.Click += new EventHandler(preset_Click);
            }
            foreach (var item in pnl_color.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                btn.Click += new EventHandler(color_Click);
            }
            // tmHlp's SynchronizingObject is this form, so tmHlp_Elapsed runs on the UI thread.
            tmHlp.Elapsed += new System.Timers.ElapsedEventHandler(tmHlp_Elapsed);
            // Subscribes to every device ack; Dispose removes the handler.
            DataReceive.RecAckEvents += ReadForAck;
        }
        /// <summary>
        /// Builds the type lists from the device definition table. The HPF/Out/Type row's fixedval
        /// has its newlines removed, is split at '|', and its first part is split at ',' into
        /// hltpList. It throws if no such row exists or the value has no '|'.
        /// </summary>
        public void InitilFrom()
        {
            // Assigns the field rather than Chn, so child forms keep their old channel until
            // RefreshForm passes it on.
            _chn = "Out0";
            hltpList.Clear();
            bwList.Clear();
            lwList.Clear();
            bsList.Clear();
            DataTable dt = (CSysMess.CurDevRow["defdt"] as DataTable);
            DataRow[] rows = dt.Select("module='HPF' and chntype='Out' and parmname='Type' ");
            string[] typeLists = rows[0]["fixedval"].ToString().Replace("\n", "").Split(new char[] { '|' });
            string[] hltps = typeLists[0].Split(new char[] { ',' });
            hltpList = hltps.ToList<string>();
            EqhltpList = typeLists[1].Split(new char[] { ',' }).ToList<string>();
            foreach (var t in hltps)
            {
                // Each entry is sorted by its family prefix; for example "Bessel_12dB" adds "12dB"
                // to bsList. Entries of any other family go only into hltpList.
                string[] familyAndSlope = t.Split(new char[] { '_' });
                if (familyAndSlope[0].Equals("ButterWorth"))
                {
                    bwList.Add(familyAndSlope[1]);
                }
                else if (familyAndSlope[0].Equals("Bessel"))
                {
                    bsList.Add(familyAndSlope[1]);
                }
                else if (familyAndSlope[0].Equals("Linkwitz"))
                {
                    lwList.Add(familyAndSlope[1]);
                }
            }
        }
        /// <summary>
        /// Redraws the whole view for the current channel from the model: sliders and type buttons,
        /// mode buttons, child forms, then preset buttons.
        /// </summary>
        public void RefreshForm()
        {
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            
            RefreshHlp();

            // The mode is inferred from the two bypass flags. Only HP bypassed shows LP, only LP
            // bypassed shows HP, and neither bypassed shows BP; both bypassed shows OFF through
            // the separate check below.
            if (dev.HpfList[_chn].Hlpf.Bypass == 1 && dev.LpfList[_chn].Hlpf.Bypass != 1)
            {
                btn_Bp.Selected = false;
                btn_Hp.Selected = false;
                btn_Lp.Selected = true;
                btn_OFF.Selected = false;
            }
            else if (dev.HpfList[_chn].Hlpf.Bypass != 1 && dev.LpfList[_chn].Hlpf.Bypass == 1)
            {
                btn_Bp.Selected = false;
                btn_Hp.Selected = true;
                btn_Lp.Selected = false;
                btn_OFF.Selected = false;
            }
            else if (dev.HpfList[_chn].Hlpf.Bypass != 1 && dev.LpfList[_chn].Hlpf.Bypass != 1)
            {
                btn_Bp.Selected = true;
                btn_Hp.Selected = false;
                btn_Lp.Selected = false;
                btn_OFF.Selected = false;
            }
            if (dev.HpfList[_chn].Hlpf.Bypass == 1 && dev.LpfList[_chn].Hlpf.Bypass == 1)
            {
                btn_Bp.Selected = false;
                btn_Hp.Selected = false;
                btn_Lp.Selected = false;
                btn_OFF.Selected = true;
            }
            // Each child gets the channel before its own refresh, so it reads the right entries.
            foreach (Control item in pnl_Main.Controls)
            {
                if (!(item is IForm)) continue;
                IForm f = item as IForm;
                f.Chn = _chn;
                f.RefreshForm();
            }
            foreach (Control item in pnl_preset.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                // Disabled preset buttons are skipped, so slots disabled in read mode stay
                // disabled until WRITE re-enables them.
                if (!btn.IsEnabled) continue;
                // The slot number comes from the button name: P_2 gives 2. The eight buttons
                // therefore use PresetFlag indexes 2 to 9, while their captions read POS1 to POS8.
                string[] nameParts = btn.Name.Split(new char[] { '_' });
                int i = int.Parse(nameParts[1]);
                if (!_readMode)
                {
                    btn.Selected = (dev.PresetFlag[i] == 1);
                    btn.SelectedImage = Properties.Resources.save;
                    btn.SelectHoverImage = Properties.Resources.save;
                }
                else
                {
                    btn.Selected = (dev.PresetFlag[i] == 1);
                    // In read mode the slot the device boots from shows the load image, and other
                    // used slots show the save image.
                    if (dev.BootPreset == i)
                    {
                        btn.SelectedImage = Properties.Resources.load;
                        btn.SelectHoverImage = Properties.Resources.load;
                    }
                    else
                    {
                        btn.SelectedImage = Properties.Resources.save;
                        btn.SelectHoverImage = Properties.Resources.save;
                    }
                    // In read mode a slot whose flag is 0 is disabled, since there is nothing to
                    // load.
                    btn.IsEnabled = dev.PresetFlag[i] != 0;
                }
            }
        }
        /// <summary>
        /// Sets both sliders to their cutoffs. It selects the type and slope buttons that match
        /// each filter's hltpList entry and enables only the slopes the family offers.
        /// </summary>
        public void RefreshHlp()
        {
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            hlp_H.Value = dev.HpfList[_chn].Hlpf.Fc;
            hlp_L.Value = dev.LpfList[_chn].Hlpf.Fc;
            // A Type byte of 3 picks hltpList[3]; if that entry were "Linkwitz_24dB", it would
            // split into family "Linkwitz" and slope "24dB". A Type past the end of the list
            // throws.
            string[] hpParts = hltpList[dev.HpfList[_chn].Hlpf.Type].Split(new char[] { '_' });
            string[] lpParts = hltpList[dev.LpfList[_chn].Hlpf.Type].Split(new char[] { '_' });
            foreach (var item in pnl_Type.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                // Matching is by substring of the button name, so "btn_Linkwitz" is selected for
                // family "Linkwitz" and "btnH_24dB" for slope "24dB".
                if (btn.Name.Contains(hpParts[0]))
                {
                    btn.Selected = true;
                }
                else
                {
                    btn.Selected = false;
                }
            }
            foreach (var item in pnl_H.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                if (btn.Name.Contains(hpParts[1]))
                {
                    btn.Selected = true;
                }
                else
                {
                    btn.Selected = false;
                }
                // "btnH_42dB" yields "42dB", and the button is enabled only if the family joined
                // with it, such as "Linkwitz_42dB", is in hltpList.
                string t = btn.Name.Split(new char[] { '_' })[1];
                string h = hpParts[0] + "_" + t;
                btn.IsEnabled = hltpList.IndexOf(h) >= 0;
            }
            foreach (var item in pnl_L.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                if (btn.Name.Contains(lpParts[1]))
                {
                    btn.Selected = true;
                }
                else
                {
                    btn.Selected = false;
                }
                string t = btn.Name.Split(new char[] { '_' })[1];
                // The LP slopes are checked against the HP filter's family; type_Click and
                // mode_Click both set the two filters to one family.
                string h = hpParts[0] + "_" + t;
                btn.IsEnabled = hltpList.IndexOf(h) >= 0;
            }
            // A bypassed filter's slider and slope panel are disabled, while the type panel stays
            // enabled.
            hlp_H.Enabled = dev.HpfList[_chn].Hlpf.Bypass == 0;
            hlp_L.Enabled = dev.LpfList[_chn].Hlpf.Bypass == 0;
            pnl_H.Enabled = dev.HpfList[_chn].Hlpf.Bypass == 0;
            pnl_L.Enabled = dev.LpfList[_chn].Hlpf.Bypass == 0;
        }
        /// <summary>
        /// Updates only the two sliders from the model, leaving every button as it is.
        /// </summary>
        public void RefreshFc()
        {
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            hlp_H.Value = dev.HpfList[_chn].Hlpf.Fc;
            hlp_L.Value = dev.LpfList[_chn].Hlpf.Fc;
        }
        private void hlp_H_ValueChanged(object sender, EventArgs e)
        {
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            Frm002 frm = (AppCommon.OpenForm["Frm002"] as Frm002);
            // Keeps the HP cutoff at or below the LP cutoff. Dragging HP to 6000 while LP is 5000
            // snaps the slider back to 5000 before the model is written.
            if (hlp_H.Value > dev.LpfList[_chn].Hlpf.Fc) hlp_H.Value = dev.LpfList[_chn].Hlpf.Fc;
            dev.HpfList[_chn].Hlpf.Fc = hlp_H.Value;
            // An empty string means the channel has no pair; otherwise the pair gets the same
            // cutoff.
            string ch = AppCommon.FindOtherChannel(_chn);
            if(ch!="")
            {
                dev.HpfList[ch].Hlpf.Fc= dev.HpfList[_chn].Hlpf.Fc;
            }
            frm.RefreshHlp();
            // No frame is built here. The timer records which filter moved, and tmHlp_Elapsed
            // later sends the model's cutoff as it stands then, so values changed between timer
            // ticks go out as one frame.
            tmHlp.HlpfType = "H";
            tmHlp.Enabled = true;
        }
        private void hlp_L_ValueChanged(object sender, EventArgs e)
        {
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            Frm002 frm = (AppCommon.OpenForm["Frm002"] as Frm002);
            // Mirror of the HP rule: the LP cutoff is never left below the HP cutoff.
            if (hlp_L.Value < dev.HpfList[_chn].Hlpf.Fc) hlp_L.Value = dev.HpfList[_chn].Hlpf.Fc;
            dev.LpfList[_chn].Hlpf.Fc = hlp_L.Value;
            string ch = AppCommon.FindOtherChannel(_chn);
            if (ch != "")
            {
                dev.LpfList[ch].Hlpf.Fc = dev.LpfList[_chn].Hlpf.Fc;
            }
            frm.RefreshHlp();
            tmHlp.HlpfType = "L";
            tmHlp.Enabled = true;
        }
        /// <summary>
        /// Sends the filter named by HlpfType for this channel and its pair, using the model's
        /// current values.
        /// </summary>
        void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            string ch = AppCommon.FindOtherChannel(_chn);
            if (tmHlp.HlpfType == "H")
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[_chn]);
                if (ch != "")
                {
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[ch]);
                }
            }
            else
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[_chn]);
                if (ch != "")
                {
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[ch]);
                }
            }
            // Disabling here makes the timer fire once per arming; the next slider change arms it
            // again.
            tmHlp.Enabled = false;
        }
        private void hlp_H_MouseDown(object sender, MouseEventArgs e)
        {
            SetActivity("H");
        }
        private void hlp_L_MouseDown(object sender, MouseEventArgs e)
        {
            SetActivity("L");
        }
        /// <summary>
        /// Marks one slider active and the other inactive; the mouse-down handlers call it with "H"
        /// or "L", and any other string counts as "L".
        /// </summary>
        public void SetActivity(string HorL)
        {
            if (HorL == "H")
            {
                hlp_H.Activity = true;
                hlp_L.Activity = false;
            }
            else
            {
                hlp_H.Activity = false;
                hlp_L.Activity = true;
            }
        }
        /// <summary>
        /// Changes the family of both filters. Each filter keeps its slope, read from its selected
        /// slope button, when the new family has that slope.
        /// </summary>
        void type_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            foreach (var item in pnl_Type.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton tbtn = item as SelectButton;
                tbtn.Selected = (btn.Name == tbtn.Name);
            }
            // The family comes from the button name: "btn_Bessel" splits into "btn" and "Bessel".
            string[] nameParts = btn.Name.Split(new char[] { '_' });
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            string hpSlope = "";
            foreach (var item in pnl_H.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton tbtn = item as SelectButton;
                if (!tbtn.Selected) continue;
                hpSlope = tbtn.Name.Split(new char[] { '_' })[1];
                break;
            }
            string hpType = nameParts[1] + "_" + hpSlope;
            int hpIndex = hltpList.IndexOf(hpType);
            // If the family lacks the current slope, its first listed slope is used. With 42dB
            // selected and no "Bessel_42dB" in the list, hpType becomes "Bessel_" plus bsList[0].
            if (hpIndex < 0)
            {
                switch (nameParts[1])
                {
                    case "ButterWorth":
                        hpType = nameParts[1] + "_" + bwList[0];
                        break;
                    case "Bessel":
                        hpType = nameParts[1] + "_" + bsList[0];
                        break;
                    case "Linkwitz":
                        hpType = nameParts[1] + "_" + lwList[0];
                        break;
                }
            }
            hpIndex = hltpList.IndexOf(hpType);
            dev.HpfList[_chn].Hlpf.Type = (byte)hpIndex;
            string lpSlope = "";
            foreach (var item in pnl_L.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton tbtn = item as SelectButton;
                if (!tbtn.Selected) continue;
                lpSlope = tbtn.Name.Split(new char[] { '_' })[1];
                break;
            }
            string lpType = nameParts[1] + "_" + lpSlope;
            int lpIndex = hltpList.IndexOf(lpType);
            if (lpIndex < 0)
            {
                switch (nameParts[1])
                {
                    case "ButterWorth":
                        lpType = nameParts[1] + "_" + bwList[0];
                        break;
                    case "Bessel":
                        lpType = nameParts[1] + "_" + bsList[0];
                        break;
                    case "Linkwitz":
                        lpType = nameParts[1] + "_" + lwList[0];
                        break;
                }
            }
            lpIndex = hltpList.IndexOf(lpType);
            dev.LpfList[_chn].Hlpf.Type = (byte)lpIndex;
            // Frames for this channel are built before the pair's Type is copied and sent.
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[_chn]);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[_chn]);
            string ch = AppCommon.FindOtherChannel(_chn);
            if (ch != "")
            {
                // The pair gets only the Type values, not cutoff or bypass.
                dev.HpfList[ch].Hlpf.Type = dev.HpfList[_chn].Hlpf.Type;
                dev.LpfList[ch].Hlpf.Type = dev.LpfList[_chn].Hlpf.Type;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[ch]);
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[ch]);
            }
            Frm002 frm = (AppCommon.OpenForm["Frm002"] as Frm002);
            frm.RefreshHlp();
            // RefreshHlp redraws the slope buttons, so only the slopes of the new family stay
            // enabled.
            RefreshHlp();
        }
        /// <summary>
        /// Sets the LP slope. The clicked button's suffix is joined to the selected family, e.g.
        /// "ButterWorth" + "_" + "24dB", and its index in hltpList becomes the LP Type, which is
        /// sent and copied to the pair.
        /// </summary>
        void lpSlope_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            foreach (var item in pnl_L.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton sbtn = item as SelectButton;
                // Disabled slope buttons keep their Selected state.
                if (!sbtn.IsEnabled) continue;
                sbtn.Selected = (btn.Name == sbtn.Name);
            }
            string t = btn.Name.Split(new char[] { '_' })[1];
            foreach (var item in pnl_Type.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton sbtn = item as SelectButton;
                if (!sbtn.Selected) continue;
                t = sbtn.Name.Split(new char[] { '_' })[1] + "_" + t;
                break;
            }
            int i = hltpList.IndexOf(t);
            dev.LpfList[_chn].Hlpf.Type = (byte)i;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[_chn]);
            string ch = AppCommon.FindOtherChannel(_chn);
            if (ch != "")
            {
                dev.LpfList[ch].Hlpf.Type = dev.LpfList[_chn].Hlpf.Type;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[ch]);
            }
            Frm002 frm = (AppCommon.OpenForm["Frm002"] as Frm002);
            frm.RefreshHlp();
        }
        /// <summary>
        /// Same steps as lpSlope_Click, but only the HP Type changes and is copied to the pair.
        /// </summary>
        void hpSlope_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            foreach (var item in pnl_H.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton sbtn = item as SelectButton;
                if (!sbtn.IsEnabled) continue;
                sbtn.Selected = (btn.Name == sbtn.Name);
            }
            string t = btn.Name.Split(new char[] { '_' })[1];
            foreach (var item in pnl_Type.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton sbtn = item as SelectButton;
                if (!sbtn.Selected) continue;
                t =sbtn.Name.Split(new char[] { '_' })[1] + "_" + t;
                break;
            }
            int i = hltpList.IndexOf(t);
            dev.HpfList[_chn].Hlpf.Type = (byte)i;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[_chn]);
            string ch = AppCommon.FindOtherChannel(_chn);
            if (ch != "")
            {
                dev.HpfList[ch].Hlpf.Type = dev.HpfList[_chn].Hlpf.Type;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[ch]);
            }
            Frm002 frm = (AppCommon.OpenForm["Frm002"] as Frm002);
            frm.RefreshHlp();
        }
        /// <summary>
        /// Sets the bypass flags, and for some Speaker values default cutoffs, from the clicked
        /// mode button's Text. It then resets both filters' types and resends both filters for this
        /// channel and its pair.
        /// </summary>
        void mode_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            foreach (var item in pnl_Cro.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton sbtn = item as SelectButton;
                sbtn.Selected = (btn.Name == sbtn.Name);
            }
            // The cases match the button Text set in the designer, so those captions must stay
            // exactly "HP", "LP", "BP" and "OFF".
            switch (btn.Text)
            {
                case "HP":
                    // With Speaker 4, HP mode also sets HP to 4000 and LP to 20000. Otherwise only
                    // the bypassed LP goes to 20000 and the HP cutoff is kept.
                    if (dev.ChModeList[_chn].ChMode.Speaker == 4)
                    {
                        dev.LpfList[_chn].Hlpf.Bypass = 1;
                        dev.HpfList[_chn].Hlpf.Bypass = 0;
                        dev.HpfList[_chn].Hlpf.Fc = 4000;
                        dev.LpfList[_chn].Hlpf.Fc = 20000;
                    }
                    else
                    {
                        dev.LpfList[_chn].Hlpf.Bypass = 1;
                        dev.HpfList[_chn].Hlpf.Bypass = 0;
                        dev.LpfList[_chn].Hlpf.Fc = 20000;
                    }
                    break;
                case "LP":
                    if (dev.ChModeList[_chn].ChMode.Speaker == 8)
                    {
                        dev.HpfList[_chn].Hlpf.Bypass = 1;
                        dev.LpfList[_chn].Hlpf.Bypass = 0;
                        // With Speaker 8 the LP cutoff is capped at 80: 500 becomes 80, while 60
                        // stays 60. Other Speaker values instead move the bypassed HP to 20.
                        if (dev.LpfList[_chn].Hlpf.Fc > 80)
                            dev.LpfList[_chn].Hlpf.Fc = 80;
                    }
                    else
                    {
                        dev.HpfList[_chn].Hlpf.Bypass = 1;
                        dev.LpfList[_chn].Hlpf.Bypass = 0;
                        dev.HpfList[_chn].Hlpf.Fc = 20;
                    }
                    break;
                case "BP":
                    // BP enables both filters. Speaker 2 gets the band 500 to 4000, Speaker 1 gets
                    // 80 to 500, and any other value keeps its cutoffs.
                    if (dev.ChModeList[_chn].ChMode.Speaker == 2)
                    {
                        dev.HpfList[_chn].Hlpf.Bypass = 0;
                        dev.LpfList[_chn].Hlpf.Bypass = 0;
                        dev.HpfList[_chn].Hlpf.Fc = 500;
                        dev.LpfList[_chn].Hlpf.Fc = 4000;
                    }
                    else if (dev.ChModeList[_chn].ChMode.Speaker == 1)
                    {
                        dev.HpfList[_chn].Hlpf.Bypass = 0;
                        dev.LpfList[_chn].Hlpf.Bypass = 0;
                        dev.HpfList[_chn].Hlpf.Fc = 80;
                        dev.LpfList[_chn].Hlpf.Fc = 500;
                    }
                    else
                    {
                        dev.HpfList[_chn].Hlpf.Bypass = 0;
                        dev.LpfList[_chn].Hlpf.Bypass = 0;
                    }
                    break;
                case "OFF":
                    // OFF bypasses both filters and leaves their cutoffs unchanged.
                    dev.HpfList[_chn].Hlpf.Bypass = 1;
                    dev.LpfList[_chn].Hlpf.Bypass = 1;
                    break;
            }
            // Any mode change resets both filters to ButterWorth_12dB.
            // If that entry is missing, IndexOf gives -1, which the byte cast turns into 255.
            int hi = hltpList.IndexOf("ButterWorth_12dB");
            dev.HpfList[_chn].Hlpf.Type = (byte)hi;
            dev.LpfList[_chn].Hlpf.Type = (byte)hi;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[_chn]);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[_chn]);
            string ch = AppCommon.FindOtherChannel(_chn);
            if (ch != "")
            {
                // Unlike the other handlers, the pair receives a clone of each whole filter, so
                // its cutoff, bypass and type all match this channel.
                dev.HpfList[ch].Hlpf = (Hlpf)dev.HpfList[_chn].Hlpf.Clone();
                dev.LpfList[ch].Hlpf = (Hlpf)dev.LpfList[_chn].Hlpf.Clone();
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.HpfList[ch]);
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dev.LpfList[ch]);
            }
            Frm002 frm = (AppCommon.OpenForm["Frm002"] as Frm002);
            frm.RefreshHlp();
            RefreshHlp();
        }
        /// <summary>
        /// Switches the preset row to save mode. Every slot button is enabled again, Selected shows
        /// which slots hold data, and the delete button is hidden.
        /// </summary>
        private void btn_Write_Click(object sender, EventArgs e)
        {
            _readMode = false;
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            btn_Read.Selected = false;
            btn_Write.Selected = true;
            btn_Del.Visible = false;
            foreach (Control item in pnl_preset.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                btn.IsEnabled = true;
                string[] nameParts = btn.Name.Split(new char[] { '_' });
                int i = int.Parse(nameParts[1]);
                btn.Selected = (dev.PresetFlag[i] == 1);
                btn.SelectedImage = Properties.Resources.save;
                btn.SelectHoverImage = Properties.Resources.save;
                btn.NormalHoverImage = Properties.Resources.normal;
                btn.NormalImage = Properties.Resources.normal;
            }
        }
        /// <summary>
        /// Switches to load mode. Slots with flag 0 are disabled, the boot preset shows the load
        /// image, and the delete button is shown.
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            _readMode = true;
            btn_Write.Selected = false;
            btn_Read.Selected = true;
            btn_Del.Visible = true;
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            foreach (Control item in pnl_preset.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                // Buttons that are already disabled are skipped and stay disabled.
                if (!btn.IsEnabled) continue;
                string[] nameParts = btn.Name.Split(new char[] { '_' });
                int i = int.Parse(nameParts[1]);
                btn.IsEnabled = dev.PresetFlag[i] != 0;
                if (!btn.IsEnabled) continue;
                btn.Selected = (dev.PresetFlag[i] == 1);
                if (dev.BootPreset == i)
                {
                    btn.SelectedImage = Properties.Resources.load;
                    btn.SelectHoverImage = Properties.Resources.load;
                }
                else
                {
                    btn.SelectedImage = Properties.Resources.save;
                    btn.SelectHoverImage = Properties.Resources.save;
                }
            }
        }
        /// <summary>
        /// Saves the current settings to the clicked slot in write mode, or loads that slot from
        /// the device in read mode. When the device is offline it only shows a warning.
        /// </summary>
        private void preset_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            // The button is marked selected at once; the offline and cancel paths undo that.
            btn.Selected = true;
            string[] nameParts = btn.Name.Split(new char[] { '_' });
            int i = int.Parse(nameParts[1]);
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            if (!dev.Online)
            {
                btn.Selected = false;
                AppCommon.ShowTips("M0008");
                return;
            }
            if (!_readMode)
            {
                // Overwriting a slot whose flag is 1 needs confirmation. On refusal the row is
                // redrawn from PresetFlag, which also resets the clicked button.
                if (dev.PresetFlag[i] == 1)
                {
                    if (AppCommon.ShowYesNoQuestion("M0052") != DialogResult.Yes)
                    {
                        foreach (Control ctr in pnl_preset.Controls)
                        {
                            if (!(ctr is SelectButton)) continue;
                            SelectButton b = ctr as SelectButton;
                            if (!b.IsEnabled) continue;
                            string[] otherParts = b.Name.Split(new char[] { '_' });
                            int slot = int.Parse(otherParts[1]);
                            b.Selected = (dev.PresetFlag[slot] == 1);
                            b.SelectedImage = Properties.Resources.save;
                            b.SelectHoverImage = Properties.Resources.save;
                        }
                        return;
                    }
                }
                ProPresetSave save = new ProPresetSave();
                save.PresetNo = (byte)i;
                // The preset name is the button caption encoded as UTF-8.
                save.PresetName = System.Text.Encoding.GetEncoding("utf-8").GetBytes(btn.Text);
                // A local snapshot of the current settings and the caption are kept under the slot
                // number, and the save frame carries the slot number and the name.
                dev.Aarhive[i] = AppCommon.BuildArchive(CSysMess.CurDevRow);
                dev.ArchiveNames[i] = btn.Text;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, save, 0x0009, false);
                // The slot is marked used right after the save frame is built, without waiting for
                // an ack.
                dev.PresetFlag[i] = 1;
                AppCommon.ShowTips("M0010");
            }
            else
            {
                if (AppCommon.ShowYesNoQuestion("M0011") != DialogResult.Yes)
                {
                    foreach (Control ctr in pnl_preset.Controls)
                    {
                        if (!(ctr is SelectButton)) continue;
                        SelectButton b = ctr as SelectButton;
                        if (!b.IsEnabled) continue;
                        string[] otherParts = b.Name.Split(new char[] { '_' });
                        int slot = int.Parse(otherParts[1]);
                        b.Selected = (dev.PresetFlag[slot] == 1);
                        if (dev.BootPreset == slot)
                        {
                            b.SelectedImage = Properties.Resources.load;
                            b.SelectHoverImage = Properties.Resources.load;
                        }
                        else
                        {
                            b.SelectedImage = Properties.Resources.save;
                            b.SelectHoverImage = Properties.Resources.save;
                        }
                    }
                    return;
                }
                // Slot 20 holds the settings in effect before the load; ReadForAck rebuilds the
                // model from it if the device refuses a frame.
                dev.Aarhive[20] = AppCommon.BuildArchive(CSysMess.CurDevRow);

                _loadFrames.Clear();
                PresetLoadNo = i;
                // PresetIndex is the loaded slot only while GetPresetParam builds the queue, and
                // goes back to 0 right after. BootPreset is set now, and again by ReadForAck when
                // the load ends.
                dev.PresetIndex = (byte)PresetLoadNo;
                dev.BootPreset = (uint)i;
                _loadFrames = AppCommon.GetPresetParam(CSysMess.CurDevRow, 6, (byte)i);

                ProPresetLoad load = new ProPresetLoad();
                load.LoadNo = (uint)i;
                // The load command is queued last, so the device sees it only after every
                // parameter frame has been acked.
                _loadFrames.Enqueue(FrameBuild.BuildFrame(CSysMess.CurDevRow, load, 0x000a));

                dev.PresetIndex = 0;

                FrmMain frm = null;
                foreach (Form item in Application.OpenForms)
                {
                    if (item.Name != "FrmMain") continue;
                    frm = item as FrmMain;
                    break;
                }
                if (dev.Online)
                {
                    AppCommon.SetBar(frm);
                    FrmBar frmBar = frm.Controls["FrmBar"] as FrmBar;
                    // Maximum counts every queued frame, the load command included. The main form
                    // stays disabled until ReadForAck sees the queue empty.
                    frmBar.Maximum = _loadFrames.Count;
                    _loading = true;
                    frm.SetEnable(false);
                    // Only the first frame is handed to the send queue here; ReadForAck hands over
                    // each next frame when the previous one is acked.
                    DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_loadFrames.Dequeue());
                }
                else
                {
                    // When offline, the main form is simply redrawn from the model.
                    frm.RefreshForm();
                }
            }
        }
        /// <summary>
        /// 设置界面上的滑动条轨迹颜色。
        /// </summary>
        public void SetColor(Color c)
        {
            hlp_H.TrackBarColor = c;
            hlp_L.TrackBarColor = c;
            // Embedded child forms that implement IColorForm get the same color.
            foreach (Control item in pnl_Main.Controls)
            {
                if (!(item is IColorForm)) continue;
                IColorForm cf = item as IColorForm;
                cf.SetColor(c);
            }
        }
        /// <summary>
        ///下面颜色按钮公用事件，通过IColorForm接口回传消息到界面。
        /// </summary>
        private void color_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            // Tag holds "r,g,b": "167,117,175" gives Color.FromArgb(167, 117, 175), the sliders'
            // designer color. A Tag without three integers throws.
            string[] rgb = btn.Tag.ToString().Split(new char[] { ',' });
            int r = int.Parse(rgb[0]);
            int g = int.Parse(rgb[1]);
            int b = int.Parse(rgb[2]);
            Color c = Color.FromArgb(r, g, b);
            // Every form in AppCommon.OpenForm that implements IColorForm gets the color.
            foreach (var item in AppCommon.OpenForm.Keys)
            {
                if (!(AppCommon.OpenForm[item] is IColorForm)) continue;
                IColorForm f = AppCommon.OpenForm[item] as IColorForm;
                f.SetColor(c);
            }
            // Only the clicked color button stays selected.
            foreach (var item in pnl_color.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton b1 = item as SelectButton;
                b1.Selected = (b1.Name == btn.Name);
            }
        }
        /// <summary>
        /// Called for each device ack with the device key and an error code. Invoke moves the work
        /// onto the UI thread, and nothing happens before the window handle exists.
        /// </summary>
        void ReadForAck(string key, uint err)
        {
            if (!this.IsHandleCreated) return;
            this.Invoke(new MethodInvoker(delegate
            {
                // This handler receives every ack of the device, including those for slider, type
                // and save frames. It acts only while a preset load started in preset_Click is running.
                if (!_loading) return;
                DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
                FrmMain frm = null;
                foreach (Form item in Application.OpenForms)
                {
                    if (item.Name != "FrmMain") continue;
                    frm = item as FrmMain;
                    break;
                }
                // The main form is found by Name, as in preset_Click, to reach its progress bar.
                FrmBar frmBar = frm.Controls["FrmBar"] as FrmBar;
                // An ack with a non-zero error ends the load at that frame: nothing further is
                // sent and the model takes back the settings of slot 20 (PresetIndex keeps their
                // frames out of the send queue).
                if (err != 0)
                {
                    _loadFrames.Clear();
                    dev.PresetIndex = 20;
                    AppCommon.GetPresetParam(CSysMess.CurDevRow, 6, 20);
                }
                // An empty queue means the ack of the last frame, the load command, has arrived,
                // or the load has ended at a refused frame. The main form is then re-enabled and
                // redrawn from the device model.
                if (_loadFrames.Count == 0)
                {
                    dev.PresetIndex = 0;
                    dev.BootPreset = (uint)PresetLoadNo;
                    frm.SetEnable(true);
                    _loading = false;
                    frm.RefreshForm();
                    // The progress bar is closed after the main form has been re-enabled and
                    // redrawn.
                    frmBar.Close();
                    return;
                }
                else
                {
                    // Progress counts acked frames. With Maximum 5, the first ack finds 4 queued
                    // and shows 1, and the last ack finds 0 and ends the load; each next frame
                    // goes to the device named by key.
                    frmBar.BarValue = frmBar.Maximum - _loadFrames.Count;
                    DataSend.DevFrameList[key].Enqueue(_loadFrames.Dequeue());
                }
            }));
        }

        /// <summary>
        /// Shows the gain child form by bringing it in front of the delay form; the child is found
        /// by its control Name.
        /// </summary>
        private void btn_Gain_Click(object sender, EventArgs e)
        {
            btn_Gain.Selected = true;
            btn_Delay.Selected = false;
            pnl_Main.Controls["Frm004"].BringToFront();
        }

        private void btn_Delay_Click(object sender, EventArgs e)
        {
            btn_Gain.Selected = false;
            btn_Delay.Selected = true;
            pnl_Main.Controls["Frm005"].BringToFront();
        }

        /// <summary>
        /// Works only while online. It opens the modal Frm009 dialog, then rereads PresetFlag so
        /// any slot whose flag is now 0 is disabled in the row.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            DevMess dev = (CSysMess.CurDevRow["mess"] as DevMess);
            if (!dev.Online) return;
            Frm009 frm009 = new Frm009();
            frm009.ShowDialog();
            foreach (var item in pnl_preset.Controls)
            {
                if (!(item is SelectButton)) continue;
                SelectButton btn = item as SelectButton;
                if (!btn.IsEnabled) continue;
                string[] nameParts = btn.Name.Split(new char[] { '_' });
                int i = int.Parse(nameParts[1]);
                btn.IsEnabled = dev.PresetFlag[i] != 0;
                if (!btn.IsEnabled) continue;
                btn.Selected = (dev.PresetFlag[i] == 1);
                if (dev.BootPreset == i)
                {
                    btn.SelectedImage = Properties.Resources.load;
                    btn.SelectHoverImage = Properties.Resources.load;
                }
                else
                {
                    btn.SelectedImage = Properties.Resources.save;
                    btn.SelectHoverImage = Properties.Resources.save;
                }
            }
        }
        /// <summary>
        /// Relabels this form through AppCommon.SetText and passes the call to embedded children
        /// that implement ILangForm.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
            foreach (Control item in pnl_Main.Controls)
            {
                if (!(item is ILangForm)) continue;
                ILangForm f = item as ILangForm;
                f.SetLanguage();
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, so Windows paints the form and its children
                // double-buffered in one pass.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The ack event is static, so without this the disposed form would stay referenced and
            // keep receiving acks.
            DataReceive.RecAckEvents -= ReadForAck;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the designer layout. The handlers above depend on it: P_n names give slot
        /// numbers, btnH_/btnL_ names give slopes, type button names give families, mode button
        /// Text picks the mode, color button Tags hold RGB values, and tmHlp fires after 150 ms on
        /// this form's thread.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm003));
            this.myPanel2 = new AppControl.MyPanel();
            this.hlp_L = new HlpControl();
            this.hlp_H = new HlpControl();
            this.pnl_Cro = new AppControl.MyPanel();
            this.btn_OFF = new SelectButton();
            this.btn_Lp = new SelectButton();
            this.btn_Hp = new SelectButton();
            this.btn_Bp = new SelectButton();
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_Del = new AppControl.MyImageButton();
            this.btn_Read = new SelectButton();
            this.btn_Write = new SelectButton();
            this.pnl_preset = new AppControl.MyPanel();
            this.P_9 = new SelectButton();
            this.P_8 = new SelectButton();
            this.P_7 = new SelectButton();
            this.P_6 = new SelectButton();
            this.P_5 = new SelectButton();
            this.P_4 = new SelectButton();
            this.P_3 = new SelectButton();
            this.P_2 = new SelectButton();
            this.pnl_L = new AppControl.MyPanel();
            this.btnL_48dB = new SelectButton();
            this.btnL_42dB = new SelectButton();
            this.btnL_36dB = new SelectButton();
            this.btnL_30dB = new SelectButton();
            this.btnL_24dB = new SelectButton();
            this.btnL_18dB = new SelectButton();
            this.btnL_12dB = new SelectButton();
            this.btnL_06dB = new SelectButton();
            this.pnl_H = new AppControl.MyPanel();
            this.btnH_48dB = new SelectButton();
            this.btnH_42dB = new SelectButton();
            this.btnH_36dB = new SelectButton();
            this.btnH_30dB = new SelectButton();
            this.btnH_24dB = new SelectButton();
            this.btnH_18dB = new SelectButton();
            this.btnH_12dB = new SelectButton();
            this.btnH_06dB = new SelectButton();
            this.pnl_Type = new AppControl.MyPanel();
            this.btn_Bessel = new SelectButton();
            this.btn_ButterWorth = new SelectButton();
            this.btn_Linkwitz = new SelectButton();
            this.myPanel3 = new AppControl.MyPanel();
            this.pnl_Main = new AppControl.MyPanel();
            this.myPanel4 = new AppControl.MyPanel();
            this.btn_Delay = new SelectButton();
            this.btn_Gain = new SelectButton();
            this.plog = new System.Windows.Forms.PictureBox();
            this.pnl_color = new AppControl.MyPanel();
            this.btn_c4 = new SelectButton();
            this.btn_c3 = new SelectButton();
            this.btn_c2 = new SelectButton();
            this.btn_c1 = new SelectButton();
            this.tmHlp = new AppControl.MyTimer();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlp_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlp_H)).BeginInit();
            this.pnl_Cro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Lp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Hp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bp)).BeginInit();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Del)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Read)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Write)).BeginInit();
            this.pnl_preset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_2)).BeginInit();
            this.pnl_L.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_48dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_42dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_36dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_30dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_24dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_18dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_12dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_06dB)).BeginInit();
            this.pnl_H.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_48dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_42dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_36dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_30dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_24dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_18dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_12dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_06dB)).BeginInit();
            this.pnl_Type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bessel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ButterWorth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Linkwitz)).BeginInit();
            this.myPanel3.SuspendLayout();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plog)).BeginInit();
            this.pnl_color.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_c4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_c3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_c2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_c1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.BorderWith = 0F;
            this.myPanel2.Controls.Add(this.hlp_L);
            this.myPanel2.Controls.Add(this.hlp_H);
            this.myPanel2.Controls.Add(this.pnl_Cro);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(97, 232);
            this.myPanel2.TabIndex = 3;
            // 
            // hlp_L
            // 
            this.hlp_L.Activity = false;
            this.hlp_L.BarLeft = 16;
            this.hlp_L.HlpText = "LP";
            this.hlp_L.Location = new System.Drawing.Point(47, 69);
            this.hlp_L.Name = "hlp_L";
            this.hlp_L.Size = new System.Drawing.Size(44, 156);
            this.hlp_L.TabIndex = 5;
            this.hlp_L.TabStop = false;
            this.hlp_L.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.hlp_L.Value = 20000U;
            this.hlp_L.ValueChanged += new System.EventHandler(this.hlp_L_ValueChanged);
            this.hlp_L.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hlp_L_MouseDown);
            // 
            // hlp_H
            // 
            this.hlp_H.Activity = true;
            this.hlp_H.BarLeft = 14;
            this.hlp_H.HlpText = "HP";
            this.hlp_H.Location = new System.Drawing.Point(0, 69);
            this.hlp_H.Name = "hlp_H";
            this.hlp_H.Size = new System.Drawing.Size(44, 156);
            this.hlp_H.TabIndex = 4;
            this.hlp_H.TabStop = false;
            this.hlp_H.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.hlp_H.Value = 20000U;
            this.hlp_H.ValueChanged += new System.EventHandler(this.hlp_H_ValueChanged);
            this.hlp_H.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hlp_H_MouseDown);
            // 
            // pnl_Cro
            // 
            this.pnl_Cro.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_Cro.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Cro.BorderWith = 0F;
            this.pnl_Cro.Controls.Add(this.btn_OFF);
            this.pnl_Cro.Controls.Add(this.btn_Lp);
            this.pnl_Cro.Controls.Add(this.btn_Hp);
            this.pnl_Cro.Controls.Add(this.btn_Bp);
            this.pnl_Cro.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Cro.Location = new System.Drawing.Point(0, 0);
            this.pnl_Cro.MouseWheelScroll = true;
            this.pnl_Cro.Name = "pnl_Cro";
            this.pnl_Cro.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Cro.Size = new System.Drawing.Size(96, 45);
            this.pnl_Cro.TabIndex = 3;
            // 
            // btn_OFF
            // 
            this.btn_OFF.BackColor = System.Drawing.Color.Transparent;
            this.btn_OFF.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_OFF.DisEnableImage = null;
            this.btn_OFF.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OFF.FontColor = System.Drawing.Color.White;
            this.btn_OFF.IsEnabled = true;
            this.btn_OFF.Location = new System.Drawing.Point(1, 22);
            this.btn_OFF.Name = "btn_OFF";
            this.btn_OFF.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_OFF.NormalHoverImage")));
            this.btn_OFF.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_OFF.NormalImage")));
            this.btn_OFF.Selected = false;
            this.btn_OFF.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_OFF.SelectedImage")));
            this.btn_OFF.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_OFF.SelectHoverImage")));
            this.btn_OFF.Size = new System.Drawing.Size(23, 18);
            this.btn_OFF.TabIndex = 39;
            this.btn_OFF.TabStop = false;
            this.btn_OFF.Text = "OFF";
            this.btn_OFF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_OFF.ToolTipText = null;
            // 
            // btn_Lp
            // 
            this.btn_Lp.BackColor = System.Drawing.Color.Transparent;
            this.btn_Lp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Lp.DisEnableImage = null;
            this.btn_Lp.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Lp.FontColor = System.Drawing.Color.White;
            this.btn_Lp.IsEnabled = true;
            this.btn_Lp.Location = new System.Drawing.Point(70, 22);
            this.btn_Lp.Name = "btn_Lp";
            this.btn_Lp.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Lp.NormalHoverImage")));
            this.btn_Lp.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Lp.NormalImage")));
            this.btn_Lp.Selected = false;
            this.btn_Lp.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Lp.SelectedImage")));
            this.btn_Lp.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Lp.SelectHoverImage")));
            this.btn_Lp.Size = new System.Drawing.Size(23, 18);
            this.btn_Lp.TabIndex = 38;
            this.btn_Lp.TabStop = false;
            this.btn_Lp.Text = "LP";
            this.btn_Lp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Lp.ToolTipText = null;
            // 
            // btn_Hp
            // 
            this.btn_Hp.BackColor = System.Drawing.Color.Transparent;
            this.btn_Hp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Hp.DisEnableImage = null;
            this.btn_Hp.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Hp.FontColor = System.Drawing.Color.White;
            this.btn_Hp.IsEnabled = true;
            this.btn_Hp.Location = new System.Drawing.Point(24, 22);
            this.btn_Hp.Name = "btn_Hp";
            this.btn_Hp.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Hp.NormalHoverImage")));
            this.btn_Hp.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Hp.NormalImage")));
            this.btn_Hp.Selected = false;
            this.btn_Hp.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Hp.SelectedImage")));
            this.btn_Hp.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Hp.SelectHoverImage")));
            this.btn_Hp.Size = new System.Drawing.Size(23, 18);
            this.btn_Hp.TabIndex = 36;
            this.btn_Hp.TabStop = false;
            this.btn_Hp.Text = "HP";
            this.btn_Hp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Hp.ToolTipText = null;
            // 
            // btn_Bp
            // 
            this.btn_Bp.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Bp.DisEnableImage = null;
            this.btn_Bp.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bp.FontColor = System.Drawing.Color.White;
            this.btn_Bp.IsEnabled = true;
            this.btn_Bp.Location = new System.Drawing.Point(47, 22);
            this.btn_Bp.Name = "btn_Bp";
            this.btn_Bp.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bp.NormalHoverImage")));
            this.btn_Bp.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Bp.NormalImage")));
            this.btn_Bp.Selected = true;
            this.btn_Bp.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Bp.SelectedImage")));
            this.btn_Bp.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bp.SelectHoverImage")));
            this.btn_Bp.Size = new System.Drawing.Size(23, 18);
            this.btn_Bp.TabIndex = 37;
            this.btn_Bp.TabStop = false;
            this.btn_Bp.Text = "BP";
            this.btn_Bp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Bp.ToolTipText = null;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.BorderWith = 0F;
            this.myPanel1.Controls.Add(this.btn_Del);
            this.myPanel1.Controls.Add(this.btn_Read);
            this.myPanel1.Controls.Add(this.btn_Write);
            this.myPanel1.Controls.Add(this.pnl_preset);
            this.myPanel1.Controls.Add(this.pnl_L);
            this.myPanel1.Controls.Add(this.pnl_H);
            this.myPanel1.Controls.Add(this.pnl_Type);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel1.Location = new System.Drawing.Point(0, 232);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(603, 80);
            this.myPanel1.TabIndex = 2;
            // 
            // btn_Del
            // 
            this.btn_Del.BackColor = System.Drawing.Color.Transparent;
            this.btn_Del.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Del.DisEnableImage = null;
            this.btn_Del.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Del.DownImage")));
            this.btn_Del.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Del.HoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Del.HoverImage")));
            this.btn_Del.IsEnabled = true;
            this.btn_Del.Location = new System.Drawing.Point(405, 7);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Del.NormalImage")));
            this.btn_Del.Size = new System.Drawing.Size(16, 16);
            this.btn_Del.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Del.TabIndex = 57;
            this.btn_Del.TabStop = false;
            this.btn_Del.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Del.ToolTipText = null;
            this.btn_Del.Visible = false;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Read
            // 
            this.btn_Read.BackColor = System.Drawing.Color.Transparent;
            this.btn_Read.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Read.DisEnableImage = null;
            this.btn_Read.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Read.FontColor = System.Drawing.Color.White;
            this.btn_Read.IsEnabled = true;
            this.btn_Read.Location = new System.Drawing.Point(500, 5);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Read.NormalHoverImage")));
            this.btn_Read.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Read.NormalImage")));
            this.btn_Read.Selected = false;
            this.btn_Read.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Read.SelectedImage")));
            this.btn_Read.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Read.SelectHoverImage")));
            this.btn_Read.Size = new System.Drawing.Size(56, 20);
            this.btn_Read.TabIndex = 56;
            this.btn_Read.TabStop = false;
            this.btn_Read.Text = "READ";
            this.btn_Read.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Read.ToolTipText = null;
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // btn_Write
            // 
            this.btn_Write.BackColor = System.Drawing.Color.Transparent;
            this.btn_Write.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Write.DisEnableImage = null;
            this.btn_Write.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Write.FontColor = System.Drawing.Color.White;
            this.btn_Write.IsEnabled = true;
            this.btn_Write.Location = new System.Drawing.Point(437, 5);
            this.btn_Write.Name = "btn_Write";
            this.btn_Write.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Write.NormalHoverImage")));
            this.btn_Write.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Write.NormalImage")));
            this.btn_Write.Selected = true;
            this.btn_Write.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Write.SelectedImage")));
            this.btn_Write.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Write.SelectHoverImage")));
            this.btn_Write.Size = new System.Drawing.Size(56, 20);
            this.btn_Write.TabIndex = 55;
            this.btn_Write.TabStop = false;
            this.btn_Write.Text = "WRITE";
            this.btn_Write.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Write.ToolTipText = null;
            this.btn_Write.Click += new System.EventHandler(this.btn_Write_Click);
            // 
            // pnl_preset
            // 
            this.pnl_preset.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_preset.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_preset.BorderWith = 0F;
            this.pnl_preset.Controls.Add(this.P_9);
            this.pnl_preset.Controls.Add(this.P_8);
            this.pnl_preset.Controls.Add(this.P_7);
            this.pnl_preset.Controls.Add(this.P_6);
            this.pnl_preset.Controls.Add(this.P_5);
            this.pnl_preset.Controls.Add(this.P_4);
            this.pnl_preset.Controls.Add(this.P_3);
            this.pnl_preset.Controls.Add(this.P_2);
            this.pnl_preset.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_preset.Location = new System.Drawing.Point(399, 26);
            this.pnl_preset.MouseWheelScroll = true;
            this.pnl_preset.Name = "pnl_preset";
            this.pnl_preset.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_preset.Size = new System.Drawing.Size(203, 53);
            this.pnl_preset.TabIndex = 6;
            // 
            // P_9
            // 
            this.P_9.BackColor = System.Drawing.Color.Transparent;
            this.P_9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_9.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_9.DisEnableImage")));
            this.P_9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_9.FontColor = System.Drawing.Color.White;
            this.P_9.IsEnabled = true;
            this.P_9.Location = new System.Drawing.Point(146, 27);
            this.P_9.Name = "P_9";
            this.P_9.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_9.NormalHoverImage")));
            this.P_9.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_9.NormalImage")));
            this.P_9.Selected = false;
            this.P_9.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_9.SelectedImage")));
            this.P_9.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_9.SelectHoverImage")));
            this.P_9.Size = new System.Drawing.Size(45, 20);
            this.P_9.TabIndex = 58;
            this.P_9.TabStop = false;
            this.P_9.Text = "POS8";
            this.P_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_9.ToolTipText = null;
            // 
            // P_8
            // 
            this.P_8.BackColor = System.Drawing.Color.Transparent;
            this.P_8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_8.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_8.DisEnableImage")));
            this.P_8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_8.FontColor = System.Drawing.Color.White;
            this.P_8.IsEnabled = true;
            this.P_8.Location = new System.Drawing.Point(99, 27);
            this.P_8.Name = "P_8";
            this.P_8.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_8.NormalHoverImage")));
            this.P_8.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_8.NormalImage")));
            this.P_8.Selected = false;
            this.P_8.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_8.SelectedImage")));
            this.P_8.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_8.SelectHoverImage")));
            this.P_8.Size = new System.Drawing.Size(45, 20);
            this.P_8.TabIndex = 57;
            this.P_8.TabStop = false;
            this.P_8.Text = "POS7";
            this.P_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_8.ToolTipText = null;
            // 
            // P_7
            // 
            this.P_7.BackColor = System.Drawing.Color.Transparent;
            this.P_7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_7.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_7.DisEnableImage")));
            this.P_7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_7.FontColor = System.Drawing.Color.White;
            this.P_7.IsEnabled = true;
            this.P_7.Location = new System.Drawing.Point(52, 27);
            this.P_7.Name = "P_7";
            this.P_7.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_7.NormalHoverImage")));
            this.P_7.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_7.NormalImage")));
            this.P_7.Selected = false;
            this.P_7.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_7.SelectedImage")));
            this.P_7.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_7.SelectHoverImage")));
            this.P_7.Size = new System.Drawing.Size(45, 20);
            this.P_7.TabIndex = 56;
            this.P_7.TabStop = false;
            this.P_7.Text = "POS6";
            this.P_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_7.ToolTipText = null;
            // 
            // P_6
            // 
            this.P_6.BackColor = System.Drawing.Color.Transparent;
            this.P_6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_6.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_6.DisEnableImage")));
            this.P_6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_6.FontColor = System.Drawing.Color.White;
            this.P_6.IsEnabled = true;
            this.P_6.Location = new System.Drawing.Point(5, 27);
            this.P_6.Name = "P_6";
            this.P_6.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_6.NormalHoverImage")));
            this.P_6.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_6.NormalImage")));
            this.P_6.Selected = false;
            this.P_6.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_6.SelectedImage")));
            this.P_6.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_6.SelectHoverImage")));
            this.P_6.Size = new System.Drawing.Size(45, 20);
            this.P_6.TabIndex = 55;
            this.P_6.TabStop = false;
            this.P_6.Text = "POS5";
            this.P_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_6.ToolTipText = null;
            // 
            // P_5
            // 
            this.P_5.BackColor = System.Drawing.Color.Transparent;
            this.P_5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_5.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_5.DisEnableImage")));
            this.P_5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_5.FontColor = System.Drawing.Color.White;
            this.P_5.IsEnabled = true;
            this.P_5.Location = new System.Drawing.Point(146, 2);
            this.P_5.Name = "P_5";
            this.P_5.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_5.NormalHoverImage")));
            this.P_5.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_5.NormalImage")));
            this.P_5.Selected = false;
            this.P_5.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_5.SelectedImage")));
            this.P_5.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_5.SelectHoverImage")));
            this.P_5.Size = new System.Drawing.Size(45, 20);
            this.P_5.TabIndex = 54;
            this.P_5.TabStop = false;
            this.P_5.Text = "POS4";
            this.P_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_5.ToolTipText = null;
            // 
            // P_4
            // 
            this.P_4.BackColor = System.Drawing.Color.Transparent;
            this.P_4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_4.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_4.DisEnableImage")));
            this.P_4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_4.FontColor = System.Drawing.Color.White;
            this.P_4.IsEnabled = true;
            this.P_4.Location = new System.Drawing.Point(99, 2);
            this.P_4.Name = "P_4";
            this.P_4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_4.NormalHoverImage")));
            this.P_4.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_4.NormalImage")));
            this.P_4.Selected = false;
            this.P_4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_4.SelectedImage")));
            this.P_4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_4.SelectHoverImage")));
            this.P_4.Size = new System.Drawing.Size(45, 20);
            this.P_4.TabIndex = 53;
            this.P_4.TabStop = false;
            this.P_4.Text = "POS3";
            this.P_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_4.ToolTipText = null;
            // 
            // P_3
            // 
            this.P_3.BackColor = System.Drawing.Color.Transparent;
            this.P_3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_3.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_3.DisEnableImage")));
            this.P_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_3.FontColor = System.Drawing.Color.White;
            this.P_3.IsEnabled = true;
            this.P_3.Location = new System.Drawing.Point(52, 2);
            this.P_3.Name = "P_3";
            this.P_3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_3.NormalHoverImage")));
            this.P_3.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_3.NormalImage")));
            this.P_3.Selected = false;
            this.P_3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_3.SelectedImage")));
            this.P_3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_3.SelectHoverImage")));
            this.P_3.Size = new System.Drawing.Size(45, 20);
            this.P_3.TabIndex = 52;
            this.P_3.TabStop = false;
            this.P_3.Text = "POS2";
            this.P_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_3.ToolTipText = null;
            // 
            // P_2
            // 
            this.P_2.BackColor = System.Drawing.Color.Transparent;
            this.P_2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_2.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_2.DisEnableImage")));
            this.P_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_2.FontColor = System.Drawing.Color.White;
            this.P_2.IsEnabled = true;
            this.P_2.Location = new System.Drawing.Point(5, 2);
            this.P_2.Name = "P_2";
            this.P_2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_2.NormalHoverImage")));
            this.P_2.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_2.NormalImage")));
            this.P_2.Selected = true;
            this.P_2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_2.SelectedImage")));
            this.P_2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_2.SelectHoverImage")));
            this.P_2.Size = new System.Drawing.Size(45, 20);
            this.P_2.TabIndex = 51;
            this.P_2.TabStop = false;
            this.P_2.Text = "POS1";
            this.P_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_2.ToolTipText = null;
            // 
            // pnl_L
            // 
            this.pnl_L.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_L.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_L.BorderWith = 0F;
            this.pnl_L.Controls.Add(this.btnL_48dB);
            this.pnl_L.Controls.Add(this.btnL_42dB);
            this.pnl_L.Controls.Add(this.btnL_36dB);
            this.pnl_L.Controls.Add(this.btnL_30dB);
            this.pnl_L.Controls.Add(this.btnL_24dB);
            this.pnl_L.Controls.Add(this.btnL_18dB);
            this.pnl_L.Controls.Add(this.btnL_12dB);
            this.pnl_L.Controls.Add(this.btnL_06dB);
            this.pnl_L.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_L.Location = new System.Drawing.Point(245, 0);
            this.pnl_L.MouseWheelScroll = true;
            this.pnl_L.Name = "pnl_L";
            this.pnl_L.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_L.Size = new System.Drawing.Size(154, 79);
            this.pnl_L.TabIndex = 5;
            // 
            // btnL_48dB
            // 
            this.btnL_48dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_48dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_48dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.DisEnableImage")));
            this.btnL_48dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_48dB.FontColor = System.Drawing.Color.White;
            this.btnL_48dB.IsEnabled = true;
            this.btnL_48dB.Location = new System.Drawing.Point(115, 53);
            this.btnL_48dB.Name = "btnL_48dB";
            this.btnL_48dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.NormalHoverImage")));
            this.btnL_48dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.NormalImage")));
            this.btnL_48dB.Selected = false;
            this.btnL_48dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.SelectedImage")));
            this.btnL_48dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.SelectHoverImage")));
            this.btnL_48dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_48dB.TabIndex = 58;
            this.btnL_48dB.TabStop = false;
            this.btnL_48dB.Text = "48";
            this.btnL_48dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_48dB.ToolTipText = null;
            // 
            // btnL_42dB
            // 
            this.btnL_42dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_42dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_42dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.DisEnableImage")));
            this.btnL_42dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_42dB.FontColor = System.Drawing.Color.White;
            this.btnL_42dB.IsEnabled = false;
            this.btnL_42dB.Location = new System.Drawing.Point(80, 53);
            this.btnL_42dB.Name = "btnL_42dB";
            this.btnL_42dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.NormalHoverImage")));
            this.btnL_42dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.NormalImage")));
            this.btnL_42dB.Selected = false;
            this.btnL_42dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.SelectedImage")));
            this.btnL_42dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.SelectHoverImage")));
            this.btnL_42dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_42dB.TabIndex = 57;
            this.btnL_42dB.TabStop = false;
            this.btnL_42dB.Text = "42";
            this.btnL_42dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_42dB.ToolTipText = null;
            // 
            // btnL_36dB
            // 
            this.btnL_36dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_36dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_36dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.DisEnableImage")));
            this.btnL_36dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_36dB.FontColor = System.Drawing.Color.White;
            this.btnL_36dB.IsEnabled = true;
            this.btnL_36dB.Location = new System.Drawing.Point(45, 53);
            this.btnL_36dB.Name = "btnL_36dB";
            this.btnL_36dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.NormalHoverImage")));
            this.btnL_36dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.NormalImage")));
            this.btnL_36dB.Selected = false;
            this.btnL_36dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.SelectedImage")));
            this.btnL_36dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.SelectHoverImage")));
            this.btnL_36dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_36dB.TabIndex = 56;
            this.btnL_36dB.TabStop = false;
            this.btnL_36dB.Text = "36";
            this.btnL_36dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_36dB.ToolTipText = null;
            // 
            // btnL_30dB
            // 
            this.btnL_30dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_30dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_30dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.DisEnableImage")));
            this.btnL_30dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_30dB.FontColor = System.Drawing.Color.White;
            this.btnL_30dB.IsEnabled = false;
            this.btnL_30dB.Location = new System.Drawing.Point(10, 53);
            this.btnL_30dB.Name = "btnL_30dB";
            this.btnL_30dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.NormalHoverImage")));
            this.btnL_30dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.NormalImage")));
            this.btnL_30dB.Selected = false;
            this.btnL_30dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.SelectedImage")));
            this.btnL_30dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.SelectHoverImage")));
            this.btnL_30dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_30dB.TabIndex = 55;
            this.btnL_30dB.TabStop = false;
            this.btnL_30dB.Text = "30";
            this.btnL_30dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_30dB.ToolTipText = null;
            // 
            // btnL_24dB
            // 
            this.btnL_24dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_24dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_24dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.DisEnableImage")));
            this.btnL_24dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_24dB.FontColor = System.Drawing.Color.White;
            this.btnL_24dB.IsEnabled = true;
            this.btnL_24dB.Location = new System.Drawing.Point(115, 27);
            this.btnL_24dB.Name = "btnL_24dB";
            this.btnL_24dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.NormalHoverImage")));
            this.btnL_24dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.NormalImage")));
            this.btnL_24dB.Selected = false;
            this.btnL_24dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.SelectedImage")));
            this.btnL_24dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.SelectHoverImage")));
            this.btnL_24dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_24dB.TabIndex = 54;
            this.btnL_24dB.TabStop = false;
            this.btnL_24dB.Text = "24";
            this.btnL_24dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_24dB.ToolTipText = null;
            // 
            // btnL_18dB
            // 
            this.btnL_18dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_18dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_18dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.DisEnableImage")));
            this.btnL_18dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_18dB.FontColor = System.Drawing.Color.White;
            this.btnL_18dB.IsEnabled = true;
            this.btnL_18dB.Location = new System.Drawing.Point(80, 27);
            this.btnL_18dB.Name = "btnL_18dB";
            this.btnL_18dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.NormalHoverImage")));
            this.btnL_18dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.NormalImage")));
            this.btnL_18dB.Selected = false;
            this.btnL_18dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.SelectedImage")));
            this.btnL_18dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.SelectHoverImage")));
            this.btnL_18dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_18dB.TabIndex = 53;
            this.btnL_18dB.TabStop = false;
            this.btnL_18dB.Text = "18";
            this.btnL_18dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_18dB.ToolTipText = null;
            // 
            // btnL_12dB
            // 
            this.btnL_12dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_12dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_12dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.DisEnableImage")));
            this.btnL_12dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_12dB.FontColor = System.Drawing.Color.White;
            this.btnL_12dB.IsEnabled = true;
            this.btnL_12dB.Location = new System.Drawing.Point(45, 27);
            this.btnL_12dB.Name = "btnL_12dB";
            this.btnL_12dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.NormalHoverImage")));
            this.btnL_12dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.NormalImage")));
            this.btnL_12dB.Selected = false;
            this.btnL_12dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.SelectedImage")));
            this.btnL_12dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.SelectHoverImage")));
            this.btnL_12dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_12dB.TabIndex = 52;
            this.btnL_12dB.TabStop = false;
            this.btnL_12dB.Text = "12";
            this.btnL_12dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_12dB.ToolTipText = null;
            // 
            // btnL_06dB
            // 
            this.btnL_06dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_06dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_06dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.DisEnableImage")));
            this.btnL_06dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_06dB.FontColor = System.Drawing.Color.White;
            this.btnL_06dB.IsEnabled = true;
            this.btnL_06dB.Location = new System.Drawing.Point(10, 27);
            this.btnL_06dB.Name = "btnL_06dB";
            this.btnL_06dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.NormalHoverImage")));
            this.btnL_06dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.NormalImage")));
            this.btnL_06dB.Selected = true;
            this.btnL_06dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.SelectedImage")));
            this.btnL_06dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.SelectHoverImage")));
            this.btnL_06dB.Size = new System.Drawing.Size(29, 20);
            this.btnL_06dB.TabIndex = 51;
            this.btnL_06dB.TabStop = false;
            this.btnL_06dB.Text = "6";
            this.btnL_06dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_06dB.ToolTipText = null;
            // 
            // pnl_H
            // 
            this.pnl_H.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_H.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_H.BorderWith = 0F;
            this.pnl_H.Controls.Add(this.btnH_48dB);
            this.pnl_H.Controls.Add(this.btnH_42dB);
            this.pnl_H.Controls.Add(this.btnH_36dB);
            this.pnl_H.Controls.Add(this.btnH_30dB);
            this.pnl_H.Controls.Add(this.btnH_24dB);
            this.pnl_H.Controls.Add(this.btnH_18dB);
            this.pnl_H.Controls.Add(this.btnH_12dB);
            this.pnl_H.Controls.Add(this.btnH_06dB);
            this.pnl_H.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_H.Location = new System.Drawing.Point(91, 0);
            this.pnl_H.MouseWheelScroll = true;
            this.pnl_H.Name = "pnl_H";
            this.pnl_H.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_H.Size = new System.Drawing.Size(154, 79);
            this.pnl_H.TabIndex = 4;
            // 
            // btnH_48dB
            // 
            this.btnH_48dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_48dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_48dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.DisEnableImage")));
            this.btnH_48dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_48dB.FontColor = System.Drawing.Color.White;
            this.btnH_48dB.IsEnabled = true;
            this.btnH_48dB.Location = new System.Drawing.Point(115, 53);
            this.btnH_48dB.Name = "btnH_48dB";
            this.btnH_48dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.NormalHoverImage")));
            this.btnH_48dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.NormalImage")));
            this.btnH_48dB.Selected = false;
            this.btnH_48dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.SelectedImage")));
            this.btnH_48dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.SelectHoverImage")));
            this.btnH_48dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_48dB.TabIndex = 58;
            this.btnH_48dB.TabStop = false;
            this.btnH_48dB.Text = "48";
            this.btnH_48dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_48dB.ToolTipText = null;
            // 
            // btnH_42dB
            // 
            this.btnH_42dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_42dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_42dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.DisEnableImage")));
            this.btnH_42dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_42dB.FontColor = System.Drawing.Color.White;
            this.btnH_42dB.IsEnabled = false;
            this.btnH_42dB.Location = new System.Drawing.Point(80, 53);
            this.btnH_42dB.Name = "btnH_42dB";
            this.btnH_42dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.NormalHoverImage")));
            this.btnH_42dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.NormalImage")));
            this.btnH_42dB.Selected = false;
            this.btnH_42dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.SelectedImage")));
            this.btnH_42dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.SelectHoverImage")));
            this.btnH_42dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_42dB.TabIndex = 57;
            this.btnH_42dB.TabStop = false;
            this.btnH_42dB.Text = "42";
            this.btnH_42dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_42dB.ToolTipText = null;
            // 
            // btnH_36dB
            // 
            this.btnH_36dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_36dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_36dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.DisEnableImage")));
            this.btnH_36dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_36dB.FontColor = System.Drawing.Color.White;
            this.btnH_36dB.IsEnabled = true;
            this.btnH_36dB.Location = new System.Drawing.Point(45, 53);
            this.btnH_36dB.Name = "btnH_36dB";
            this.btnH_36dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.NormalHoverImage")));
            this.btnH_36dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.NormalImage")));
            this.btnH_36dB.Selected = false;
            this.btnH_36dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.SelectedImage")));
            this.btnH_36dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.SelectHoverImage")));
            this.btnH_36dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_36dB.TabIndex = 56;
            this.btnH_36dB.TabStop = false;
            this.btnH_36dB.Text = "36";
            this.btnH_36dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_36dB.ToolTipText = null;
            // 
            // btnH_30dB
            // 
            this.btnH_30dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_30dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_30dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.DisEnableImage")));
            this.btnH_30dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_30dB.FontColor = System.Drawing.Color.White;
            this.btnH_30dB.IsEnabled = false;
            this.btnH_30dB.Location = new System.Drawing.Point(10, 53);
            this.btnH_30dB.Name = "btnH_30dB";
            this.btnH_30dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.NormalHoverImage")));
            this.btnH_30dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.NormalImage")));
            this.btnH_30dB.Selected = false;
            this.btnH_30dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.SelectedImage")));
            this.btnH_30dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.SelectHoverImage")));
            this.btnH_30dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_30dB.TabIndex = 55;
            this.btnH_30dB.TabStop = false;
            this.btnH_30dB.Text = "30";
            this.btnH_30dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_30dB.ToolTipText = null;
            // 
            // btnH_24dB
            // 
            this.btnH_24dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_24dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_24dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.DisEnableImage")));
            this.btnH_24dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_24dB.FontColor = System.Drawing.Color.White;
            this.btnH_24dB.IsEnabled = true;
            this.btnH_24dB.Location = new System.Drawing.Point(115, 27);
            this.btnH_24dB.Name = "btnH_24dB";
            this.btnH_24dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.NormalHoverImage")));
            this.btnH_24dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.NormalImage")));
            this.btnH_24dB.Selected = false;
            this.btnH_24dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.SelectedImage")));
            this.btnH_24dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.SelectHoverImage")));
            this.btnH_24dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_24dB.TabIndex = 54;
            this.btnH_24dB.TabStop = false;
            this.btnH_24dB.Text = "24";
            this.btnH_24dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_24dB.ToolTipText = null;
            // 
            // btnH_18dB
            // 
            this.btnH_18dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_18dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_18dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.DisEnableImage")));
            this.btnH_18dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_18dB.FontColor = System.Drawing.Color.White;
            this.btnH_18dB.IsEnabled = true;
            this.btnH_18dB.Location = new System.Drawing.Point(80, 27);
            this.btnH_18dB.Name = "btnH_18dB";
            this.btnH_18dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.NormalHoverImage")));
            this.btnH_18dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.NormalImage")));
            this.btnH_18dB.Selected = false;
            this.btnH_18dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.SelectedImage")));
            this.btnH_18dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.SelectHoverImage")));
            this.btnH_18dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_18dB.TabIndex = 53;
            this.btnH_18dB.TabStop = false;
            this.btnH_18dB.Text = "18";
            this.btnH_18dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_18dB.ToolTipText = null;
            // 
            // btnH_12dB
            // 
            this.btnH_12dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_12dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_12dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.DisEnableImage")));
            this.btnH_12dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_12dB.FontColor = System.Drawing.Color.White;
            this.btnH_12dB.IsEnabled = true;
            this.btnH_12dB.Location = new System.Drawing.Point(45, 27);
            this.btnH_12dB.Name = "btnH_12dB";
            this.btnH_12dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.NormalHoverImage")));
            this.btnH_12dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.NormalImage")));
            this.btnH_12dB.Selected = false;
            this.btnH_12dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.SelectedImage")));
            this.btnH_12dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.SelectHoverImage")));
            this.btnH_12dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_12dB.TabIndex = 52;
            this.btnH_12dB.TabStop = false;
            this.btnH_12dB.Text = "12";
            this.btnH_12dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_12dB.ToolTipText = null;
            // 
            // btnH_06dB
            // 
            this.btnH_06dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_06dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_06dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.DisEnableImage")));
            this.btnH_06dB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_06dB.FontColor = System.Drawing.Color.White;
            this.btnH_06dB.IsEnabled = true;
            this.btnH_06dB.Location = new System.Drawing.Point(10, 27);
            this.btnH_06dB.Name = "btnH_06dB";
            this.btnH_06dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.NormalHoverImage")));
            this.btnH_06dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.NormalImage")));
            this.btnH_06dB.Selected = true;
            this.btnH_06dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.SelectedImage")));
            this.btnH_06dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.SelectHoverImage")));
            this.btnH_06dB.Size = new System.Drawing.Size(29, 20);
            this.btnH_06dB.TabIndex = 51;
            this.btnH_06dB.TabStop = false;
            this.btnH_06dB.Text = "6";
            this.btnH_06dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_06dB.ToolTipText = null;
            // 
            // pnl_Type
            // 
            this.pnl_Type.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_Type.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Type.BorderWith = 0F;
            this.pnl_Type.Controls.Add(this.btn_Bessel);
            this.pnl_Type.Controls.Add(this.btn_ButterWorth);
            this.pnl_Type.Controls.Add(this.btn_Linkwitz);
            this.pnl_Type.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Type.Location = new System.Drawing.Point(0, 0);
            this.pnl_Type.MouseWheelScroll = true;
            this.pnl_Type.Name = "pnl_Type";
            this.pnl_Type.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Type.Size = new System.Drawing.Size(91, 79);
            this.pnl_Type.TabIndex = 3;
            // 
            // btn_Bessel
            // 
            this.btn_Bessel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bessel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Bessel.DisEnableImage = null;
            this.btn_Bessel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bessel.FontColor = System.Drawing.Color.White;
            this.btn_Bessel.IsEnabled = true;
            this.btn_Bessel.Location = new System.Drawing.Point(1, 39);
            this.btn_Bessel.Name = "btn_Bessel";
            this.btn_Bessel.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.NormalHoverImage")));
            this.btn_Bessel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.NormalImage")));
            this.btn_Bessel.Selected = false;
            this.btn_Bessel.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.SelectedImage")));
            this.btn_Bessel.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.SelectHoverImage")));
            this.btn_Bessel.Size = new System.Drawing.Size(12, 12);
            this.btn_Bessel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Bessel.TabIndex = 44;
            this.btn_Bessel.TabStop = false;
            this.btn_Bessel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Bessel.ToolTipText = null;
            // 
            // btn_ButterWorth
            // 
            this.btn_ButterWorth.BackColor = System.Drawing.Color.Transparent;
            this.btn_ButterWorth.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_ButterWorth.DisEnableImage = null;
            this.btn_ButterWorth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ButterWorth.FontColor = System.Drawing.Color.White;
            this.btn_ButterWorth.IsEnabled = true;
            this.btn_ButterWorth.Location = new System.Drawing.Point(1, 55);
            this.btn_ButterWorth.Name = "btn_ButterWorth";
            this.btn_ButterWorth.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.NormalHoverImage")));
            this.btn_ButterWorth.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.NormalImage")));
            this.btn_ButterWorth.Selected = false;
            this.btn_ButterWorth.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.SelectedImage")));
            this.btn_ButterWorth.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.SelectHoverImage")));
            this.btn_ButterWorth.Size = new System.Drawing.Size(12, 12);
            this.btn_ButterWorth.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_ButterWorth.TabIndex = 43;
            this.btn_ButterWorth.TabStop = false;
            this.btn_ButterWorth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ButterWorth.ToolTipText = null;
            // 
            // btn_Linkwitz
            // 
            this.btn_Linkwitz.BackColor = System.Drawing.Color.Transparent;
            this.btn_Linkwitz.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Linkwitz.DisEnableImage = null;
            this.btn_Linkwitz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Linkwitz.FontColor = System.Drawing.Color.White;
            this.btn_Linkwitz.IsEnabled = true;
            this.btn_Linkwitz.Location = new System.Drawing.Point(1, 23);
            this.btn_Linkwitz.Name = "btn_Linkwitz";
            this.btn_Linkwitz.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.NormalHoverImage")));
            this.btn_Linkwitz.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.NormalImage")));
            this.btn_Linkwitz.Selected = true;
            this.btn_Linkwitz.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.SelectedImage")));
            this.btn_Linkwitz.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.SelectHoverImage")));
            this.btn_Linkwitz.Size = new System.Drawing.Size(12, 12);
            this.btn_Linkwitz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Linkwitz.TabIndex = 42;
            this.btn_Linkwitz.TabStop = false;
            this.btn_Linkwitz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Linkwitz.ToolTipText = null;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.BorderWith = 0F;
            this.myPanel3.Controls.Add(this.pnl_Main);
            this.myPanel3.Controls.Add(this.myPanel4);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Location = new System.Drawing.Point(97, 0);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new System.Drawing.Size(506, 232);
            this.myPanel3.TabIndex = 4;
            // 
            // pnl_Main
            // 
            this.pnl_Main.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_Main.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Main.BorderWith = 0F;
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 45);
            this.pnl_Main.MouseWheelScroll = true;
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Main.Size = new System.Drawing.Size(505, 186);
            this.pnl_Main.TabIndex = 3;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel4.BorderWith = 0F;
            this.myPanel4.Controls.Add(this.btn_Delay);
            this.myPanel4.Controls.Add(this.btn_Gain);
            this.myPanel4.Controls.Add(this.plog);
            this.myPanel4.Controls.Add(this.pnl_color);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel4.Location = new System.Drawing.Point(0, 0);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel4.Size = new System.Drawing.Size(505, 45);
            this.myPanel4.TabIndex = 2;
            // 
            // btn_Delay
            // 
            this.btn_Delay.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Delay.DisEnableImage = null;
            this.btn_Delay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Delay.FontColor = System.Drawing.Color.White;
            this.btn_Delay.IsEnabled = true;
            this.btn_Delay.Location = new System.Drawing.Point(96, 9);
            this.btn_Delay.Name = "btn_Delay";
            this.btn_Delay.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.NormalHoverImage")));
            this.btn_Delay.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.NormalImage")));
            this.btn_Delay.Selected = false;
            this.btn_Delay.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.SelectedImage")));
            this.btn_Delay.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Delay.SelectHoverImage")));
            this.btn_Delay.Size = new System.Drawing.Size(79, 35);
            this.btn_Delay.TabIndex = 58;
            this.btn_Delay.TabStop = false;
            this.btn_Delay.Text = "DELAY";
            this.btn_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Delay.ToolTipText = null;
            this.btn_Delay.Click += new System.EventHandler(this.btn_Delay_Click);
            // 
            // btn_Gain
            // 
            this.btn_Gain.BackColor = System.Drawing.Color.Transparent;
            this.btn_Gain.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Gain.DisEnableImage = null;
            this.btn_Gain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Gain.FontColor = System.Drawing.Color.White;
            this.btn_Gain.IsEnabled = true;
            this.btn_Gain.Location = new System.Drawing.Point(11, 9);
            this.btn_Gain.Name = "btn_Gain";
            this.btn_Gain.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.NormalHoverImage")));
            this.btn_Gain.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.NormalImage")));
            this.btn_Gain.Selected = true;
            this.btn_Gain.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.SelectedImage")));
            this.btn_Gain.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Gain.SelectHoverImage")));
            this.btn_Gain.Size = new System.Drawing.Size(79, 35);
            this.btn_Gain.TabIndex = 57;
            this.btn_Gain.TabStop = false;
            this.btn_Gain.Text = "GAIN";
            this.btn_Gain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Gain.ToolTipText = null;
            this.btn_Gain.Click += new System.EventHandler(this.btn_Gain_Click);
            // 
            // plog
            // 
            this.plog.Dock = System.Windows.Forms.DockStyle.Right;
            this.plog.Image = ((System.Drawing.Image)(resources.GetObject("plog.Image")));
            this.plog.Location = new System.Drawing.Point(184, 0);
            this.plog.Name = "plog";
            this.plog.Size = new System.Drawing.Size(215, 44);
            this.plog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.plog.TabIndex = 1;
            this.plog.TabStop = false;
            // 
            // pnl_color
            // 
            this.pnl_color.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_color.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_color.BorderWith = 0F;
            this.pnl_color.Controls.Add(this.btn_c4);
            this.pnl_color.Controls.Add(this.btn_c3);
            this.pnl_color.Controls.Add(this.btn_c2);
            this.pnl_color.Controls.Add(this.btn_c1);
            this.pnl_color.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_color.Location = new System.Drawing.Point(399, 0);
            this.pnl_color.MouseWheelScroll = true;
            this.pnl_color.Name = "pnl_color";
            this.pnl_color.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_color.Size = new System.Drawing.Size(105, 44);
            this.pnl_color.TabIndex = 7;
            // 
            // btn_c4
            // 
            this.btn_c4.BackColor = System.Drawing.Color.Transparent;
            this.btn_c4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_c4.DisEnableImage = null;
            this.btn_c4.Font = new System.Drawing.Font("Arial Black", 8F, System.Drawing.FontStyle.Bold);
            this.btn_c4.FontColor = System.Drawing.Color.White;
            this.btn_c4.IsEnabled = true;
            this.btn_c4.Location = new System.Drawing.Point(77, 23);
            this.btn_c4.Name = "btn_c4";
            this.btn_c4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c4.NormalHoverImage")));
            this.btn_c4.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_c4.NormalImage")));
            this.btn_c4.Selected = false;
            this.btn_c4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_c4.SelectedImage")));
            this.btn_c4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c4.SelectHoverImage")));
            this.btn_c4.Size = new System.Drawing.Size(12, 14);
            this.btn_c4.TabIndex = 54;
            this.btn_c4.TabStop = false;
            this.btn_c4.Tag = "114,188,94";
            this.btn_c4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_c4.ToolTipText = null;
            // 
            // btn_c3
            // 
            this.btn_c3.BackColor = System.Drawing.Color.Transparent;
            this.btn_c3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_c3.DisEnableImage = null;
            this.btn_c3.Font = new System.Drawing.Font("Arial Black", 8F, System.Drawing.FontStyle.Bold);
            this.btn_c3.FontColor = System.Drawing.Color.White;
            this.btn_c3.IsEnabled = true;
            this.btn_c3.Location = new System.Drawing.Point(55, 23);
            this.btn_c3.Name = "btn_c3";
            this.btn_c3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c3.NormalHoverImage")));
            this.btn_c3.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_c3.NormalImage")));
            this.btn_c3.Selected = false;
            this.btn_c3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_c3.SelectedImage")));
            this.btn_c3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c3.SelectHoverImage")));
            this.btn_c3.Size = new System.Drawing.Size(12, 14);
            this.btn_c3.TabIndex = 53;
            this.btn_c3.TabStop = false;
            this.btn_c3.Tag = "162,76,232";
            this.btn_c3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_c3.ToolTipText = null;
            // 
            // btn_c2
            // 
            this.btn_c2.BackColor = System.Drawing.Color.Transparent;
            this.btn_c2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_c2.DisEnableImage = null;
            this.btn_c2.Font = new System.Drawing.Font("Arial Black", 8F, System.Drawing.FontStyle.Bold);
            this.btn_c2.FontColor = System.Drawing.Color.White;
            this.btn_c2.IsEnabled = true;
            this.btn_c2.Location = new System.Drawing.Point(33, 23);
            this.btn_c2.Name = "btn_c2";
            this.btn_c2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c2.NormalHoverImage")));
            this.btn_c2.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_c2.NormalImage")));
            this.btn_c2.Selected = false;
            this.btn_c2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_c2.SelectedImage")));
            this.btn_c2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c2.SelectHoverImage")));
            this.btn_c2.Size = new System.Drawing.Size(12, 14);
            this.btn_c2.TabIndex = 52;
            this.btn_c2.TabStop = false;
            this.btn_c2.Tag = "232,103,161";
            this.btn_c2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_c2.ToolTipText = null;
            // 
            // btn_c1
            // 
            this.btn_c1.BackColor = System.Drawing.Color.Transparent;
            this.btn_c1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_c1.DisEnableImage = null;
            this.btn_c1.Font = new System.Drawing.Font("Arial Black", 8F, System.Drawing.FontStyle.Bold);
            this.btn_c1.FontColor = System.Drawing.Color.Red;
            this.btn_c1.IsEnabled = true;
            this.btn_c1.Location = new System.Drawing.Point(11, 23);
            this.btn_c1.Name = "btn_c1";
            this.btn_c1.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c1.NormalHoverImage")));
            this.btn_c1.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_c1.NormalImage")));
            this.btn_c1.Selected = true;
            this.btn_c1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_c1.SelectedImage")));
            this.btn_c1.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_c1.SelectHoverImage")));
            this.btn_c1.Size = new System.Drawing.Size(12, 14);
            this.btn_c1.TabIndex = 51;
            this.btn_c1.TabStop = false;
            this.btn_c1.Tag = "167,117,175";
            this.btn_c1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_c1.ToolTipText = null;
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = null;
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
            // 
            // Frm003
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(603, 312);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm003";
            this.Text = "Frm003";
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hlp_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlp_H)).EndInit();
            this.pnl_Cro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Lp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Hp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bp)).EndInit();
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Del)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Read)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Write)).EndInit();
            this.pnl_preset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.P_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_2)).EndInit();
            this.pnl_L.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnL_48dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_42dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_36dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_30dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_24dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_18dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_12dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_06dB)).EndInit();
            this.pnl_H.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnH_48dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_42dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_36dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_30dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_24dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_18dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_12dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_06dB)).EndInit();
            this.pnl_Type.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bessel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ButterWorth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Linkwitz)).EndInit();
            this.myPanel3.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plog)).EndInit();
            this.pnl_color.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_c4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_c3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_c2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_c1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
