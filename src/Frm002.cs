/*
 * Edits the parametric EQ bands and the high-pass and low-pass filters of one output channel of
 * the current device. It keeps three views in step: the DevMess model in CSysMess.CurDevRow, the
 * band sliders in pnl_Eqc, and the Eq curve graph. Edits come from the sliders or from dragging
 * points on the graph. Each handler copies the new values into the model, redraws, and mirrors
 * them onto the channel returned by AppCommon.FindOtherChannel when that is not empty. While a
 * drag goes on, frames are sent later through the tm_Send and tmHlp timers, and a mouse-up sends
 * the final value at once. The channel buttons in pnl_chn choose which other channels are drawn as
 * overlays, and InitilFrom fills the type tables and colours that RefreshForm reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using AppControl;
using System.Data;
using DevOperate;
using AppClient.Properties;

namespace AppClient
{
    public partial class Frm002 : BaseForm, IForm, IColorForm, ILangForm
    {
        /// <summary>
        /// Channel being edited, as "Out" plus a zero-based number. Every handler indexes
        /// dm.PeqList, HpfList and LpfList with it, and several get the number back by removing
        /// "Out".
        /// </summary>
        private string _chn="Out0";

        /// <summary>
        /// 当前通道
        /// </summary>
        public string Chn
        {
            get { return _chn; }
            // Only the field and the button highlights change here; sliders and curves follow when
            // RefreshForm is called. A button stays selected if it is the current channel or is
            // already in _filterList, so the overlay choices survive a channel switch.
            set {
                _chn = value;
                foreach(Control cont in pnl_chn.Controls)
                {
                    if (!(cont is SelectButton))
                        continue;
                    SelectButton btn = cont as SelectButton;
                    if ( btn.Name == _chn || _filterList.Contains(btn.Name))
                        btn.Selected=true;
                    else
                        btn.Selected=false;
                }
            }
        }
      
        /// <summary>
        /// Graph title, "CH " plus the one-based channel number, rebuilt by RefreshEq.
        /// </summary>
        private string _chnName = "CH 1";


        /// <summary>
        /// True when every band of the current channel is bypassed. It drives btn_Bypass and
        /// Eq.AllByPass, and btn_Bypass_Click toggles from its value.
        /// </summary>
        private bool _eqBypass = true;

        /// <summary>
        /// 高低通各斜率型
        /// </summary>
        private List<string> hltpList = new List<string>();

        /// <summary>
        /// 斜率型号值对应list索引
        /// </summary>
        private List<string> bwList = new List<string>();
        /// <summary>
        /// Same as bwList but for the Linkwitz family; bsList below holds the Bessel family. All
        /// three are filled by InitilFrom.
        /// </summary>
        private List<string> lwList = new List<string>();
        private List<string> bsList = new List<string>();

        /// <summary>
        /// 均衡器高低通滤波器类型与芯片类型对应值
        /// </summary>
        private List<string> EqhltpList = new List<string>();


        /// <summary>
        /// 当前均衡器索引
        /// </summary>
        private int _eqIndex = 0;

        /// <summary>
        /// 滤波值
        /// </summary>
        private List<string> _filterList=new List<string>();

        /// <summary>
        /// Curve and button colours by channel number. InitilFrom gives channel i entry i, so the
        /// table covers at most eleven channels.
        /// </summary>
        private Color[] colorlist = new Color[]{
            Color.Green,Color.FromArgb(103, 165, 216),
            Color.FromArgb(192, 0, 192),Color.Red,
            Color.FromArgb(156, 116, 132),Color.FromArgb(145,230,232),
            Color.FromArgb(255,192,255),Color.FromArgb(185,244,45),
            Color.FromArgb(103, 165, 216),Color.Gold,
            Color.FromArgb(238,106,167)
        };

        public Frm002()
        {
            InitializeComponent();
            // Subscribes every band slider to the focus, value, press and release handlers.
            // Sliders are found by type, so other controls in the panel are ignored.
            foreach (Control cont in pnl_Eqc.Controls)
            {
                if (!(cont is EqControl)) continue;
                EqControl eqc = cont as EqControl;
                eqc.GotFocus += new EventHandler(eqc_GotFocus);
                eqc.ValueChanged += new EventHandler(eqc_ValueChanged);
                eqc.MouseDown += new MouseEventHandler(eqc_MouseDown);
                eqc.BarMouseUp += new MouseEventHandler(eqc_BarMouseUp);
            }
            // Every channel button sends its click to btn_Click, which maintains the overlay list.
            foreach (Control cont in pnl_chn.Controls)
            {
                if (!(cont is SelectButton)) continue;
                cont.Click += new EventHandler(btn_Click);
            }
          
            // Both timers call back into this form to send the deferred frame. Each handler
            // disables its timer after sending, so every enable gives one send.
            tm_Send.Elapsed += tm_Send_Elapsed;
            tmHlp.Elapsed += tmHlp_Elapsed;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base form parameters and ORs in one extra extended window style
                // bit, leaving the other bits as they are.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Loads the per-device tables that this form reads later, so it must run before
        /// RefreshForm. _chn is reset through the field and not through Chn, so the channel buttons
        /// keep their old highlight until Chn is set.
        /// </summary>
        public void InitilFrom()
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            _chn = "Out0";
          
            hltpList.Clear();
            bwList.Clear();
            lwList.Clear();
            bsList.Clear();
            DataTable dt = CSysMess.CurDevRow["defdt"] as DataTable;
            // The HPF Type row's fixedval holds two comma lists joined by '|'. The first lists the
            // filter type names, and the second lists the matching codes as hex strings, position
            // for position. Line breaks are removed first so they do not end up inside a name or a
            // code.
            DataRow[] rows = dt.Select("module='HPF' and chntype='Out' and parmname='Type' ");
            string fixedval = rows[0]["fixedval"].ToString().Replace("\n", "");
            string[] namesAndCodes = fixedval.Split('|');
            hltpList = namesAndCodes[0].Split(',').ToList<string>();
            EqhltpList = namesAndCodes[1].Split(',').ToList<string>();
            foreach (string str in hltpList)
            {
                // Each name is a family and a slope joined by '_'. For example, "ButterWorth_12"
                // splits into "ButterWorth" and "12", and "12" goes to bwList. A family other than
                // the three listed is skipped.
                string[] familyAndSlope = str.Split('_');
                switch (familyAndSlope[0])
                {
                    case "ButterWorth":
                        bwList.Add(familyAndSlope[1]);
                        break;
                    case "Bessel":
                        bsList.Add(familyAndSlope[1]);
                        break;
                    case "Linkwitz":
                        lwList.Add(familyAndSlope[1]);
                        break;
                    default:
                        break;
                }
            }
            // ColorList is rebuilt from scratch with one entry per channel counted in dm.HpfList.
            // The main curve takes the colour of _chn, which is Out0 at this point.
            this.Eq.ColorList.Clear();
            int chnIndex = int.Parse(_chn.Replace("Out", ""));
            for (int i = 0; i < dm.HpfList.Keys.Count; i++)
            {
                if (chnIndex == i) Eq.MainCurveColor = colorlist[i];
                  this.Eq.ColorList.Add(i, colorlist[i]);
                // Each channel has a button named "Out" plus its index, and that button's text
                // takes the same colour as the channel's curve.
                SelectButton btn = pnl_chn.Controls["Out" + i] as SelectButton;
                btn.FontColor = colorlist[i];
            }
        }
        /// <summary>
        /// Redraws the current channel in full: the bands first, then the two filters and the
        /// overlays.
        /// </summary>
        public void RefreshForm()
        {
            RefreshEq();
            RefreshHlp();
        }

        private void RefreshEq()
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            // Starts true and turns false at the first band whose Bypass is 0. It therefore ends
            // true only when all bands are bypassed, or when the channel has no bands.
            _eqBypass = true;
            for (int i = 0; i < dm.PeqList[_chn].Length; i++)
            {
                EqControl eqc = pnl_Eqc.Controls["eqc_" + i] as EqControl;
                // A band with no matching slider is skipped entirely, so its curve point is not
                // set either.
                if (eqc == null)
                    continue;
                eqc.Gain = dm.PeqList[_chn][i].Peq.Gain;
                eqc.Fc = dm.PeqList[_chn][i].Peq.Fc;
                eqc.Q = dm.PeqList[_chn][i].Peq.Q;
                eqc.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
                if (dm.PeqList[_chn][i].Peq.Bypass == 0) _eqBypass = false;
                Eq.SetEq(i, dm.PeqList[_chn][i].Peq.Type, dm.PeqList[_chn][i].Peq.Fc, dm.PeqList[_chn][i].Peq.Gain, dm.PeqList[_chn][i].Peq.Q, dm.PeqList[_chn][i].Peq.Bypass);
            }
            btn_Bypass.Selected = _eqBypass;
            Eq.AllByPass = _eqBypass;
            // For example, "Out3" gives chnNum 4, the title "CH 4" and ColorList entry 3.
            // InitilFrom must therefore have filled ColorList before this runs.
            int chnNum = int.Parse(_chn.Replace("Out", "")) + 1;
            _chnName = "CH " + chnNum;
            Eq.Text = _chnName;
            Eq.MainCurveColor = Eq.ColorList[chnNum - 1]; 

        }

        public void RefreshHlp()
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            // The model stores the filter type as an index into EqhltpList. That entry is a hex
            // string, which is turned into the byte the graph takes; for example, an entry "0A"
            // becomes 10.
            byte hpType = Convert.ToByte(EqhltpList[dm.HpfList[_chn].Hlpf.Type], 16);
            byte lpType = Convert.ToByte(EqhltpList[dm.LpfList[_chn].Hlpf.Type], 16);
            Eq.SetHlp("H", dm.HpfList[_chn].Hlpf.Fc, hpType, dm.HpfList[_chn].Hlpf.Bypass);
            Eq.SetHlp("L", dm.LpfList[_chn].Hlpf.Fc, lpType, dm.LpfList[_chn].Hlpf.Bypass);
            // Rebuilding the overlays here keeps the other shown channels drawn in step after _chn
            // is refreshed.
            SetFilterList(_filterList, _chn); //刷新其他已填加设备
        }
        /// <summary>
        /// Applies one track bar colour to every band slider.
        /// </summary>
        public void SetColor(Color c)
        {
            foreach (Control cont in pnl_Eqc.Controls)
            {
                if (!(cont is EqControl)) continue;
                EqControl slider= cont as EqControl;
                slider.TrackBarColor = c;
            }
        }

        /// <summary>
        /// The three mode buttons act as a group. One is selected, the picture box shows the
        /// matching scale image, and every slider switches to edit that value, which is frequency
        /// here.
        /// </summary>
        private void btn_Fre_Click(object sender, EventArgs e)
        {
            btn_Qvalue.Selected = false;
            btn_dB.Selected = false;
            btn_Freq.Selected = true;
            pBox.Image = Resources.fcvalue;
            foreach (Control cont in pnl_Eqc.Controls)
            {
                if (!(cont is EqControl)) continue;
                EqControl slider = cont as EqControl;
                slider.ValueType = EqControl.ChangeType.Fc;
            }
        }

        /// <summary>
        /// Same as btn_Fre_Click, but every slider edits Q.
        /// </summary>
        private void btn_Q_Click(object sender, EventArgs e)
        {
            btn_Qvalue.Selected = true;
            btn_dB.Selected = false;
            btn_Freq.Selected = false;
            pBox.Image = Resources.Qvalue;
            foreach (Control cont in pnl_Eqc.Controls)
            {
                if (!(cont is EqControl)) continue;
                EqControl slider = cont as EqControl;
                slider.ValueType = EqControl.ChangeType.Q;
            }
        }

        /// <summary>
        /// Same as btn_Fre_Click, but every slider edits gain.
        /// </summary>
        private void btn_dB_Click(object sender, EventArgs e)
        {
            btn_Qvalue.Selected = false;
            btn_dB.Selected = true;
            btn_Freq.Selected = false;
            pBox.Image = Resources.dBvalue;
            foreach (Control cont in pnl_Eqc.Controls)
            {
                if(!(cont is EqControl)) continue;
                EqControl slider = cont as EqControl;
                slider.ValueType = EqControl.ChangeType.Gain;
            }
        }

        /// <summary>
        /// 鼠标拖动控制器时发送帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void eqc_ValueChanged(object sender, EventArgs e)
        {
            // Runs while a slider is being dragged. The band number comes from the control name,
            // so "eqc_3" gives 3. The slider's four values go into the model and then into the
            // graph, and the frame itself is left to tm_Send.
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            EqControl slider = sender as EqControl;
            _eqIndex = int.Parse(slider.Name.Replace("eqc_", ""));
            dm.PeqList[_chn][_eqIndex].Peq.Gain = slider.Gain;
            dm.PeqList[_chn][_eqIndex].Peq.Bypass = slider.Bypass;
            dm.PeqList[_chn][_eqIndex].Peq.Fc = slider.Fc;
            dm.PeqList[_chn][_eqIndex].Peq.Q = slider.Q;
            Eq.SetEq(_eqIndex, dm.PeqList[_chn][_eqIndex].Peq.Type, dm.PeqList[_chn][_eqIndex].Peq.Fc, dm.PeqList[_chn][_eqIndex].Peq.Gain, dm.PeqList[_chn][_eqIndex].Peq.Q, dm.PeqList[_chn][_eqIndex].Peq.Bypass);
            // A band's own bypass button changes the all-bypassed state too.
            _eqBypass = dm.PeqList[_chn].All(b => b.Peq.Bypass != 0);
            btn_Bypass.Selected = _eqBypass;
            Eq.AllByPass = _eqBypass;
            // The linked channel receives this band's values through Peq.Clone. Its overlay is
            // redrawn only if that channel is currently listed in _filterList.
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                dm.PeqList[otherChn][_eqIndex].Peq = dm.PeqList[_chn][_eqIndex].Peq.Clone() as Peq;
                if (_filterList.Contains(otherChn))//其他设备的传入
                {
                    int chnIndex = int.Parse(otherChn.Replace("Out", ""));
                    Eq.SetOtherEq(chnIndex, _eqIndex, dm.PeqList[otherChn][_eqIndex].Peq.Type, dm.PeqList[otherChn][_eqIndex].Peq.Fc, dm.PeqList[otherChn][_eqIndex].Peq.Gain, dm.PeqList[otherChn][_eqIndex].Peq.Q, dm.PeqList[otherChn][_eqIndex].Peq.Bypass);
                }
            }
            // The timer keeps one band: a pending send of another band goes out first.
            if (tm_Send.Enabled && tm_Send.EqIndex != _eqIndex) tm_Send_Elapsed(tm_Send, null);
            // The band is recorded before the timer is enabled so that tm_Send_Elapsed knows which
            // band to send.
            tm_Send.EqIndex = _eqIndex;
            tm_Send.Enabled = true;
        }
        /// <summary>
        /// Sends one band of _chn, and the same band of the linked channel, both with the
        /// Cmd.DevGain command code. Handlers also call it directly with null arguments to flush a
        /// pending band early. Disabling the timer at the end limits it to one send per enable.
        /// </summary>
        private void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            // Sends the band that changed, tm_Send.EqIndex, as it stands when the timer fires.
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][tm_Send.EqIndex], (ushort)Cmd.DevGain, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                // The linked band is copied again here, so it picks up any change made since the
                // handler last copied it.
                dm.PeqList[otherChn][tm_Send.EqIndex].Peq = dm.PeqList[_chn][tm_Send.EqIndex].Peq.Clone() as Peq;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[otherChn][tm_Send.EqIndex], (ushort)Cmd.DevGain, false);
            }
            tm_Send.Enabled = false;
        }
        /// <summary>
        /// 释放鼠标时发送帧  加快滑动发送速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void eqc_BarMouseUp(object sender, MouseEventArgs e)
        {
            // Stops any pending deferred send; the final value goes out right away below instead
            // of after the timer delay. A pending send of another band goes out first.
            EqControl slider = sender as EqControl;
            // The order matters. The other band is flushed while tm_Send.EqIndex still names it,
            // and only then is the timer stopped and the index moved to this band.
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            int index = int.Parse(slider.Name.Replace("eqc_", ""));
            if (tm_Send.Enabled && tm_Send.EqIndex != index) tm_Send_Elapsed(tm_Send, null);
            tm_Send.Enabled = false;
            _eqIndex = index;
            dm.PeqList[_chn][_eqIndex].Peq.Gain = slider.Gain;
            dm.PeqList[_chn][_eqIndex].Peq.Bypass = slider.Bypass;
            dm.PeqList[_chn][_eqIndex].Peq.Fc = slider.Fc;
            dm.PeqList[_chn][_eqIndex].Peq.Q = slider.Q;
            Eq.SetEq(_eqIndex, dm.PeqList[_chn][_eqIndex].Peq.Type, dm.PeqList[_chn][_eqIndex].Peq.Fc, dm.PeqList[_chn][_eqIndex].Peq.Gain, dm.PeqList[_chn][_eqIndex].Peq.Q, dm.PeqList[_chn][_eqIndex].Peq.Bypass);
            // Unlike eqc_ValueChanged, this frame is built at once, and the linked channel's copy
            // is sent right after it.
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][_eqIndex], (ushort)Cmd.DevGain, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                dm.PeqList[otherChn][_eqIndex].Peq = dm.PeqList[_chn][_eqIndex].Peq.Clone() as Peq;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[otherChn][_eqIndex], (ushort)Cmd.DevGain, false);
                if (_filterList.Contains(otherChn))//鼠标拖动其他设备的传入
                {
                    int chnIndex = int.Parse(otherChn.Replace("Out", ""));
                    Eq.SetOtherEq(chnIndex, _eqIndex, dm.PeqList[otherChn][_eqIndex].Peq.Type, dm.PeqList[otherChn][_eqIndex].Peq.Fc, dm.PeqList[otherChn][_eqIndex].Peq.Gain, dm.PeqList[otherChn][_eqIndex].Peq.Q, dm.PeqList[otherChn][_eqIndex].Peq.Bypass);
                }
            }
        }

        /// <summary>
        /// Pressing a slider makes its band the graph's selected point and highlights only this
        /// slider. It also sets _eqIndex, which the handlers of later graph events read.
        /// </summary>
        void eqc_MouseDown(object sender, MouseEventArgs e)
        {
            EqControl slider = sender as EqControl;
            _eqIndex = int.Parse(slider.Name.Replace("eqc_", ""));
            Eq.CurrEqIndex = _eqIndex;
            Eq.SelectType = EqualizerList.Select.Peq;
            foreach (Control cont in pnl_Eqc.Controls)
            {
                if (!(cont is EqControl)) continue;
                EqControl eqc = cont as EqControl;
                eqc.Activity = eqc.Name == slider.Name;
            }
        }

        /// <summary>
        /// Focus highlights the slider in the same way but leaves the graph's selected point
        /// unchanged.
        /// </summary>
        void eqc_GotFocus(object sender, EventArgs e)
        {
            EqControl slider = sender as EqControl;
            foreach (Control cont in pnl_Eqc.Controls)
            {
                if (!(cont is EqControl)) continue;
                EqControl eqc = cont as EqControl;
                eqc.Activity = eqc.Name == slider.Name;
            }
        }

        /// <summary>
        /// Runs while a band point is dragged on the graph. Values flow the other way from
        /// eqc_ValueChanged: from Eq.MainPeqList into the model, including Type, and then into the
        /// slider, whose Bypass is left as it is. The send is deferred through tm_Send, as it is
        /// for the sliders.
        /// </summary>
        private void Eq_PeqMoved(object sender, EventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            dm.PeqList[_chn][index].Peq.Bypass = Eq.MainPeqList[index].Bypass;
            dm.PeqList[_chn][index].Peq.Fc = Eq.MainPeqList[index].Fc;
            dm.PeqList[_chn][index].Peq.Gain = Eq.MainPeqList[index].Gain;
            dm.PeqList[_chn][index].Peq.Q = Eq.MainPeqList[index].Q;
            dm.PeqList[_chn][index].Peq.Type = Eq.MainPeqList[index].Type;
            EqControl slider = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex] as EqControl;
            slider.Fc = dm.PeqList[_chn][Eq.CurrEqIndex].Peq.Fc;
            slider.Gain = dm.PeqList[_chn][Eq.CurrEqIndex].Peq.Gain;
            slider.Q = dm.PeqList[_chn][Eq.CurrEqIndex].Peq.Q;
            // The linked copy and its overlay use _eqIndex, which Eq_EqPressed sets to
            // Eq.CurrEqIndex when the press begins.
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                dm.PeqList[otherChn][_eqIndex].Peq = dm.PeqList[_chn][_eqIndex].Peq.Clone() as Peq;
                if (_filterList.Contains(otherChn))//鼠标拖动其他设备的传入
                {
                    int chnIndex = int.Parse(otherChn.Replace("Out", ""));
                    Eq.SetOtherEq(chnIndex, _eqIndex, dm.PeqList[otherChn][_eqIndex].Peq.Type, dm.PeqList[otherChn][_eqIndex].Peq.Fc, dm.PeqList[otherChn][_eqIndex].Peq.Gain, dm.PeqList[otherChn][_eqIndex].Peq.Q, dm.PeqList[otherChn][_eqIndex].Peq.Bypass);
                }
            }
            if (tm_Send.Enabled && tm_Send.EqIndex != index) tm_Send_Elapsed(tm_Send, null);
            tm_Send.EqIndex = index;
            tm_Send.Enabled = true;
        }
        
        //当鼠标从窗体内某点按下时使能
        private void Eq_EqPressed(object sender, EventArgs e)
        {
            // Runs when a point on the graph is pressed. It remembers the band and highlights and
            // focuses that band's slider, so the slider and the graph show the same selection.
            _eqIndex = Eq.CurrEqIndex;
            EqControl slider = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex] as EqControl;
            foreach (Control cont in pnl_Eqc.Controls)
            {
                EqControl eqc = cont as EqControl;
                eqc.Activity = eqc.Name == slider.Name;
                if (eqc.Activity) eqc.Focus(); //获取焦点
            }
        }
        /// <summary>
        /// 当鼠标从窗体内某点松开时发送帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Eq_EqMouseUp(object sender, EventArgs e)
        {
            // Sends the final graph values at once, for _chn and for the linked channel. tm_Send
            // is not stopped here, so a send deferred by Eq_PeqMoved still goes out when the timer
            // fires.
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            dm.PeqList[_chn][index].Peq.Bypass = Eq.MainPeqList[index].Bypass;
            dm.PeqList[_chn][index].Peq.Fc = Eq.MainPeqList[index].Fc;
            dm.PeqList[_chn][index].Peq.Gain = Eq.MainPeqList[index].Gain;
            dm.PeqList[_chn][index].Peq.Q = Eq.MainPeqList[index].Q;
            dm.PeqList[_chn][index].Peq.Type = Eq.MainPeqList[index].Type;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][index], (ushort)Cmd.DevGain, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                dm.PeqList[otherChn][_eqIndex].Peq = dm.PeqList[_chn][_eqIndex].Peq.Clone() as Peq;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[otherChn][index], (ushort)Cmd.DevGain, false);
                if (_filterList.Contains(otherChn))//鼠标拖动其他设备的传入
                {
                    int chnIndex = int.Parse(otherChn.Replace("Out", ""));
                    Eq.SetOtherEq(chnIndex, _eqIndex, dm.PeqList[otherChn][_eqIndex].Peq.Type, dm.PeqList[otherChn][_eqIndex].Peq.Fc, dm.PeqList[otherChn][_eqIndex].Peq.Gain, dm.PeqList[otherChn][_eqIndex].Peq.Q, dm.PeqList[otherChn][_eqIndex].Peq.Bypass);
                }
            }
        }
        /// <summary>
        /// Runs while a filter point is dragged. Eq.SelectedHlpItem.HorL chooses the filter: "H"
        /// reads the high-pass frequency from MainHLpList[0], and any other value reads the
        /// low-pass frequency from MainHLpList[1]. The linked channel gets the same frequency, and
        /// its overlay is redrawn only when Eq.HLpList has its channel number.
        /// </summary>
        private void Eq_HlpMoved(object sender, EventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            // The Frm003 instance registered in AppCommon.OpenForm shows the same filter
            // frequencies and is refreshed after each move.
            Frm003 frm = AppCommon.OpenForm["Frm003"] as Frm003;
            string otherChn = AppCommon.FindOtherChannel(_chn);

            if (Eq.SelectedHlpItem.HorL == "H")
            {
                dm.HpfList[_chn].Hlpf.Fc = (uint)Eq.MainHLpList[0].Fc;
                if (otherChn != "")
                {
                    dm.HpfList[otherChn].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc;
                    int index = int.Parse(otherChn.Replace("Out", ""));
                    if (Eq.HLpList.ContainsKey(index))
                    {
                        byte hpType = Convert.ToByte(EqhltpList[dm.HpfList[otherChn].Hlpf.Type], 16);
                        Eq.SetOtherHlp(index, "H",dm.HpfList[otherChn].Hlpf.Fc, hpType, dm.HpfList[otherChn].Hlpf.Bypass);
                    }
                }
            }
            else
            {
                dm.LpfList[_chn].Hlpf.Fc = (uint)Eq.MainHLpList[1].Fc;
                if (otherChn != "")
                {
                    dm.LpfList[otherChn].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc;
                    int index = int.Parse(otherChn.Replace("Out", ""));
                    if (Eq.HLpList.ContainsKey(index))
                    {
                        byte lpType = Convert.ToByte(EqhltpList[dm.LpfList[otherChn].Hlpf.Type], 16);
                        Eq.SetOtherHlp(index, "L",dm.LpfList[otherChn].Hlpf.Fc, lpType, dm.LpfList[otherChn].Hlpf.Bypass);
                    }
                }
            }
            frm.RefreshFc();
            // tmHlp remembers which filter moved, so that its handler later sends frames for that
            // filter only.
            tmHlp.HlpfType = Eq.SelectedHlpItem.HorL;
            tmHlp.Enabled = true;

        }
        /// <summary>
        /// Mouse-up sends the selected filter at once for both channels and then fully refreshes
        /// Frm003. tmHlp is not stopped, so a send deferred by Eq_HlpMoved still follows.
        /// </summary>
        private void Eq_HlpMouseUp(object sender, EventArgs e)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                dm.HpfList[_chn].Hlpf.Fc = (uint)Eq.MainHLpList[0].Fc;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[_chn], (ushort)Cmd.DevGain, false);
                if (otherChn != "")
                {
                    dm.HpfList[otherChn].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[otherChn], (ushort)Cmd.DevGain, false);
                    int index = int.Parse(otherChn.Replace("Out", ""));
                    if (Eq.HLpList.ContainsKey(index))
                    {
                        byte hpType = Convert.ToByte(EqhltpList[dm.HpfList[otherChn].Hlpf.Type], 16);
                        Eq.SetOtherHlp(index, "H", dm.HpfList[otherChn].Hlpf.Fc, hpType, dm.HpfList[otherChn].Hlpf.Bypass);
                    }

                }
            }
            else
            {
                dm.LpfList[_chn].Hlpf.Fc = (uint)Eq.MainHLpList[1].Fc;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[_chn], (ushort)Cmd.DevGain, false);
                if (otherChn != "")
                {
                    dm.LpfList[otherChn].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[otherChn], (ushort)Cmd.DevGain, false);
                    int index = int.Parse(otherChn.Replace("Out", ""));
                    if (Eq.HLpList.ContainsKey(index))
                    {
                        byte lpType = Convert.ToByte(EqhltpList[dm.LpfList[otherChn].Hlpf.Type], 16);
                        Eq.SetOtherHlp(index, "L", dm.LpfList[otherChn].Hlpf.Fc, lpType, dm.LpfList[otherChn].Hlpf.Bypass);
                    }
                }
            }
            Frm003 frm = AppCommon.OpenForm["Frm003"] as Frm003;
            frm.RefreshForm();
        }
        /// <summary>
        /// Tells Frm003 which filter, "H" or "L", was pressed on the graph.
        /// </summary>
        private void Eq_HLpPressed(object sender, EventArgs e)
        {
            Frm003 frm = AppCommon.OpenForm["Frm003"] as Frm003;
            frm.SetActivity(Eq.SelectedHlpItem.HorL);
        }
        /// <summary>
        /// 控制帧发送速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Sends the filter named by tmHlp.HlpfType for _chn and for the linked channel, then
            // stops the timer. Eq_HlpMoved has already copied the frequency across, so nothing is
            // copied here.
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (tmHlp.HlpfType == "H")
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[_chn], (ushort)Cmd.DevGain, false);
                if (otherChn != "")
                {
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[otherChn], (ushort)Cmd.DevGain, false);
                }
            }
            else
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[_chn], (ushort)Cmd.DevGain, false);
                if (otherChn != "")
                {
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[otherChn], (ushort)Cmd.DevGain, false);
                }
            }
            tmHlp.Enabled = false;
        }

        /// <summary>
        /// 旁路均衡器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            // Toggles bypass for every band of _chn at once. Each band is set to 1 or 0 and sent,
            // copied to the linked channel and sent again, and then its slider and graph point are
            // updated. For example, when the state was true, every band gets 0 and the button ends
            // up unselected.
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            _eqBypass = !_eqBypass;
            string otherChn = AppCommon.FindOtherChannel(_chn);
            for (int i = 0; i < dm.PeqList[_chn].Length; i++)
            {
                // A value of 1 marks a band as bypassed and 0 as active, which matches the Bypass
                // == 0 tests in RefreshEq.
                dm.PeqList[_chn][i].Peq.Bypass = _eqBypass ? (byte)1 : (byte)0;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][i], (ushort)Cmd.DevGain, false);
                if (otherChn != "")
                {
                    dm.PeqList[otherChn][i].Peq = dm.PeqList[_chn][i].Peq.Clone() as Peq;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[otherChn][i], (ushort)Cmd.DevGain, false);
                }
                // A missing slider skips only the display update, because the band's frames have
                // already been sent.
                EqControl eqc = pnl_Eqc.Controls["eqc_" + i] as EqControl;
                if (eqc == null)
                    continue;
                eqc.Gain = dm.PeqList[_chn][i].Peq.Gain;
                eqc.Fc = dm.PeqList[_chn][i].Peq.Fc;
                eqc.Q = dm.PeqList[_chn][i].Peq.Q;
                eqc.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
                // All bands were given the same value, so this turns _eqBypass false only when the
                // toggle itself produced false, and the result always matches the toggle.
                if (dm.PeqList[_chn][i].Peq.Bypass == 0) _eqBypass = false;
                Eq.SetEqBypass(i, dm.PeqList[_chn][i].Peq.Bypass);
            }
            Eq.AllByPass = _eqBypass;
            btn_Bypass.Selected = _eqBypass;
        }

        /// <summary>
        /// Reset键单击 复位均衡器
        /// </summary>
        private void ResetEq()
        {
            // Restores every band of _chn to the defaults in the defdt table and sends each band;
            // the linked channel is copied and sent as well. The PEQ Fc default is a comma list
            // with one frequency per band, so band i takes entry i. Bypass, Gain, Q and Type each
            // have a single default shared by all bands.
            DataTable dt = CSysMess.CurDevRow["defdt"] as DataTable;
            DataRow[] rows = dt.Select("module='PEQ' and chntype='Out' and parmname='Fc'");
            string[] defaultFcs = rows[0]["defvalue"].ToString().Split(',');
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            string peqFilter = "module='PEQ' and chntype='Out'";
            string otherChn = AppCommon.FindOtherChannel(_chn);
            for (int i = 0; i < dm.PeqList[_chn].Length; i++)
            {
                DataRow[] drs = dt.Select(peqFilter + " and parmname='Bypass'");
                dm.PeqList[_chn][i].Peq.Bypass = Convert.ToByte(drs[0]["defvalue"].ToString());
                dm.PeqList[_chn][i].Peq.Fc = Convert.ToUInt32(defaultFcs[i]);
                DataRow[] drgain = dt.Select(peqFilter + " and parmname='Gain'");
                dm.PeqList[_chn][i].Peq.Gain = float.Parse(drgain[0]["defvalue"].ToString());
                DataRow[] drQ = dt.Select(peqFilter + " and parmname='Q'");
                dm.PeqList[_chn][i].Peq.Q = float.Parse(drQ[0]["defvalue"].ToString());
                DataRow[] drtype = dt.Select(peqFilter + " and parmname='Type'");
                dm.PeqList[_chn][i].Peq.Type = Convert.ToByte(drtype[0]["defvalue"].ToString());
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][i], (ushort)Cmd.DevGain, false);
                if (otherChn != "")
                {
                    dm.PeqList[otherChn][i].Peq = dm.PeqList[_chn][i].Peq.Clone() as Peq;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[otherChn][i], (ushort)Cmd.DevGain, false);
                }
                EqControl eqc = pnl_Eqc.Controls["eqc_" + i] as EqControl;
                if (eqc == null)
                    continue;
                eqc.Gain = dm.PeqList[_chn][i].Peq.Gain;
                eqc.Fc = dm.PeqList[_chn][i].Peq.Fc;
                eqc.Q = dm.PeqList[_chn][i].Peq.Q;
                eqc.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
                Eq.SetEq(i, dm.PeqList[_chn][i].Peq.Type, dm.PeqList[_chn][i].Peq.Fc, dm.PeqList[_chn][i].Peq.Gain, dm.PeqList[_chn][i].Peq.Q, dm.PeqList[_chn][i].Peq.Bypass);
            }
            // Afterwards the all-bypass state is set to false without reading the band Bypass
            // values back.
            _eqBypass = false;
            Eq.AllByPass = _eqBypass;
            btn_Bypass.Selected = _eqBypass;
        }

        /// <summary>
        /// Reset复位均衡器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // The reset runs only after the user answers Yes to the question identified by the
            // message key.
            if (AppCommon.ShowYesNoQuestion("M0006") != DialogResult.Yes) return;//"复位均衡器:M0006"
            ResetEq();
        }

        /// <summary>
        /// 滤波关联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_Click(object sender, EventArgs e)
        {
            // Handles a click on a channel button. If the clicked button is the current channel,
            // it is forced back to selected, so _chn cannot be deselected. _filterList is then
            // brought in line with every selected button other than _chn, and the overlays are
            // redrawn.
            SelectButton btn = sender as SelectButton;
            if (btn.Name == _chn) btn.Selected = true;
            foreach (Control cont in pnl_chn.Controls)
            {
                if (!(cont is SelectButton)) continue;
                SelectButton selbtn = cont as SelectButton;
                if (selbtn.Selected)
                {
                    if (selbtn.Name ==_chn)
                    {
                        continue;
                    }
                    // Only names not already present are added, so each channel appears in
                    // _filterList at most once.
                    if (_filterList.Contains(selbtn.Name)) continue;
                    _filterList.Add(selbtn.Name);                   
                }
                else
                {
                  
                    // A button that is no longer selected drops its channel from the overlays.
                    if (!_filterList.Contains(selbtn.Name)) continue;
                    _filterList.Remove(selbtn.Name);
                }
            }
           SetFilterList(_filterList, btn.Name);
        }

        /// <summary>
        /// Rebuilds the graph overlays from outlist. All overlay entries are removed first, with
        /// the keys copied to an array because the collection is changed inside the loop. Each
        /// listed channel other than _chn then gets its two filters and all of its bands drawn from
        /// the model.
        /// </summary>
        public void SetFilterList(List<string> outlist, string currChn)
        {
            DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
            int[] keys = Eq.PeqList.Keys.ToArray();
            foreach (int i in keys)
            {
                if (Eq.PeqList.ContainsKey(i)) Eq.PeqList.Remove(i);
                if (Eq.HLpList.ContainsKey(i)) Eq.HLpList.Remove(i);
            }

            foreach (string item in outlist)
            {
                int chnIndex = int.Parse(item.Replace("Out", ""));
                if (item != _chn)
                {
                    // The two entries are the high-pass and low-pass slots that SetOtherHlp then
                    // fills through "H" and "L"; the second one starts with Type 1.
                    EqualizerList.Hlp[] hlps = { new EqualizerList.Hlp(), new EqualizerList.Hlp() };
                    hlps[1].Type = 1;
                    Eq.HLpList.Add(chnIndex, hlps);
                    byte hpType = Convert.ToByte(EqhltpList[dm.HpfList[item].Hlpf.Type], 16);
                    byte lpType = Convert.ToByte(EqhltpList[dm.LpfList[item].Hlpf.Type], 16);
                    Eq.SetOtherHlp(chnIndex, "H",dm.HpfList[item].Hlpf.Fc, hpType, dm.HpfList[item].Hlpf.Bypass);
                    Eq.SetOtherHlp(chnIndex, "L",dm.LpfList[item].Hlpf.Fc, lpType, dm.LpfList[item].Hlpf.Bypass);
                    // The band array is sized from the model's band count so that SetOtherEq can
                    // fill every band index.
                    EqualizerList.Peq[] peqs = new EqualizerList.Peq[dm.PeqList[item].Length];
                    Eq.PeqList.Add(chnIndex, peqs);
                    for (int j = 0; j < dm.PeqList[item].Length; j++)
                    {
                        Eq.SetOtherEq(chnIndex, j, dm.PeqList[item][j].Peq.Type, dm.PeqList[item][j].Peq.Fc, dm.PeqList[item][j].Peq.Gain, dm.PeqList[item][j].Peq.Q, dm.PeqList[item][j].Peq.Bypass);
                    }
                }
            }
            // Repaints the graph control itself, without invalidating its child controls.
            Eq.Invalidate(false);
        }
        /// <summary>
        /// 清空按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // Empties the overlays and leaves only the current channel's button selected.
            _filterList.Clear();
            SetFilterList(_filterList, _chn);
            foreach (Control cont in pnl_chn.Controls)
            {
                if (!(cont is SelectButton)) continue;
                SelectButton btn = cont as SelectButton;
                btn.Selected = btn.Name == _chn;
            }
        }
        /// <summary>
        /// Passes this form to AppCommon.SetText, which sets the texts of its controls.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
        }
    }
}
