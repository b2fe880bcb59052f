/*
 * Shows eight delay channels as vertical bars and keeps them in step with the current device's
 * data in CSysMess.CurDevRow["mess"]. Delays are stored in ms: RefreshForm converts them to the
 * unit picked with the MS, CM and INCH buttons, and level_ValueChanged converts edits back.
 * Channels can be joined into one link group, so that moving the active bar (_chn) shifts every
 * other member by the same amount. Edits reach the device through FrameBuild.BuildFrame, called
 * from tm_Send, which holds the one channel waiting to be sent. A phase click sends any pending
 * delay before it sends the gain record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using AppClient.Properties;

namespace AppClient
{
    public partial class Frm005 : BaseForm, IForm, IColorForm, ILangForm
    {
        /// <summary>
        /// One of "ms", "cm" or "inch", taken from the part after '_' in the unit button's name;
        /// RefreshForm and level_ValueChanged switch on these exact strings.
        /// </summary>
        private string _unit = "ms";
        /// <summary>
        /// Channel names (Out0..Out7) in the link group, kept sorted by link_Click; it is either
        /// empty or holds at least two names.
        /// </summary>
        private List<string> _linkList = new List<string>();
        /// <summary>
        /// The active channel; its link button always shows as selected.
        /// </summary>
        private string _chn = "Out0";
        private string _chnName;

        public string Chn { get { return _chnName; } set { _chnName = value; } }

        public Frm005()
        {
            InitializeComponent();
            // Handlers are attached by scanning pnl, so every bar and every link_ button placed in
            // pnl by the designer gets wired here; the unit buttons are wired in the designer
            // instead.
            foreach (Control ctrl in pnl.Controls)
            {
                if (ctrl is LevelBar)
                {
                    LevelBar level = ctrl as LevelBar;
                    level.ValueChanged += new EventHandler(level_ValueChanged);
                    level.BarMouseUp += new MouseEventHandler(level_BarMouseUp);
                    level.MuteButtonClick += new EventHandler(level_MuteButtonClick);
                    level.MouseDown += new MouseEventHandler(level_MouseDown);
                    level.Click += new EventHandler(level_Click);
                }
                else if (ctrl.Name.Contains("link_"))
                {
                    ctrl.Click += new EventHandler(link_Click);
                }
            }

            // The designer gives tm_Send a 200 ms interval and sets the form as its
            // SynchronizingObject.
            tm_Send.Elapsed += new System.Timers.ElapsedEventHandler(tm_Send_Elapsed);
        }

        public void InitilFrom()
        {
            // Only the active channel name is reset; bar Activity and link button selection keep
            // their current state.
            _chn = "Out0";
        }

        public void RefreshForm()
        {
            // The ms values in DelayList are the source for every pass. Range, step sizes and
            // value are rebuilt from them in the displayed unit, so switching units never changes
            // the stored time.
            DevMess deviceData = CSysMess.CurDevRow["mess"] as DevMess;
            float max = 25.0f;
            float min = 0.0f;

            foreach (Control ctrl in pnl.Controls)
            {
                if (!(ctrl is LevelBar)) continue;

                LevelBar level = ctrl as LevelBar;
                // The bar's mute toggle carries the channel's phase from the gain record. Both
                // records are looked up by the bar's name.
                level.MuteValue = deviceData.GainList[level.Name].Gain.Phase;
                switch (_unit)
                {
                    case "ms":
                        level.MaxValue = max;
                        level.MinValue = min;
                        // These ms steps replace the designer's 0.02 and 0.04. The cm and inch
                        // cases convert the same ms steps, so a key press moves the same time in
                        // every unit.
                        level.UpDownKeyIncrement = 0.021F;
                        level.LeftRightKeyIncrement = 0.042F;
                        level.MouseWheelIncrement = 0.042F;
                        level.Value = deviceData.DelayList[level.Name].Delay.Time;
                        break;
                    case "cm":
                        level.MaxValue = AppCommon.MsToOther(max, "cm");
                        level.MinValue = AppCommon.MsToOther(min, "cm");
                        level.UpDownKeyIncrement = AppCommon.MsToOther(0.021F, "cm");
                        level.LeftRightKeyIncrement = AppCommon.MsToOther(0.042F, "cm");
                        level.MouseWheelIncrement = AppCommon.MsToOther(0.042F, "cm");
                        level.Value = AppCommon.MsToOther(deviceData.DelayList[level.Name].Delay.Time, "cm");
                        break;
                    case "inch":
                        // The conversion key is "in", while the unit string is "inch".
                        level.MaxValue = AppCommon.MsToOther(max, "in");
                        level.MinValue = AppCommon.MsToOther(min, "in");
                        level.UpDownKeyIncrement = AppCommon.MsToOther(0.021F, "in");
                        level.LeftRightKeyIncrement = AppCommon.MsToOther(0.042F, "in");
                        level.MouseWheelIncrement = AppCommon.MsToOther(0.042F, "in");
                        level.Value = AppCommon.MsToOther(deviceData.DelayList[level.Name].Delay.Time, "in");
                        break;
                }
            }
        }

        /// <summary>
        /// Runs for every value change a user makes on a bar; setting a linked bar's Value here
        /// raises nothing. The offset is taken in the displayed unit before the stored time is
        /// overwritten; reversing those steps would make it zero.
        /// </summary>
        private void level_ValueChanged(object sender, EventArgs e)
        {
            LevelBar level = sender as LevelBar;
            DevMess deviceData = CSysMess.CurDevRow["mess"] as DevMess;
            
            float offset = 0;
            switch (_unit)
            {
                case "ms":
                    offset = level.Value - deviceData.DelayList[level.Name].Delay.Time;
                    deviceData.DelayList[level.Name].Delay.Time =level.Value;
                    break;
                case "cm":
                    offset = level.Value - AppCommon.MsToOther(deviceData.DelayList[level.Name].Delay.Time, "cm");
                    deviceData.DelayList[level.Name].Delay.Time = AppCommon.OtherToMs(level.Value, "cm");
                    break;
                case "inch":
                    offset = level.Value - AppCommon.MsToOther(deviceData.DelayList[level.Name].Delay.Time, "in");
                    deviceData.DelayList[level.Name].Delay.Time = AppCommon.OtherToMs(level.Value, "in");
                    break;
            }
            // A change spreads only while _chn is in the group. Example in ms: Out0 moves from 2.0
            // to 3.0, so offset is 1.0; a linked Out3 at 24.5 would reach 25.5, so it is clamped
            // to MaxValue 25.
            if (_linkList.Count > 0 && _linkList.Contains (_chn)) 
            {
                foreach (string chStr in _linkList)
                {
                    if (chStr == _chn) continue;

                    LevelBar chLevel = this.pnl.Controls[chStr] as LevelBar;
                    if ((chLevel.Value + offset) > chLevel.MaxValue)
                        chLevel.Value = chLevel.MaxValue;
                    else if ((chLevel.Value + offset) < chLevel.MinValue)
                        chLevel.Value = chLevel.MinValue;
                    else
                        chLevel.Value += offset;

                    // The clamped display value is converted back to ms. A clamped member
                    // therefore stays at its limit and does not keep its old spacing from the
                    // active bar.
                    switch (_unit)
                    {
                        case "ms":
                            deviceData.DelayList[chStr].Delay.Time = chLevel.Value;
                            break;
                        case "cm":
                            deviceData.DelayList[chStr].Delay.Time = AppCommon.OtherToMs(chLevel.Value, "cm");
                            break;
                        case "inch":
                            deviceData.DelayList[chStr].Delay.Time = AppCommon.OtherToMs(chLevel.Value, "in");
                            break;
                    }
                }
            }
            // The timer keeps one channel: a pending send of another bar goes out first. Linked
            // channels are sent from the list when the timer fires, not from here.
            if (tm_Send.Enabled && tm_Send.Channel != level.Name) tm_Send_Elapsed(tm_Send, null);
            tm_Send.Channel = level.Name;
            tm_Send.Enabled = true;
        }

        private void level_BarMouseUp(object sender, MouseEventArgs e)
        {
        }

        private void level_MuteButtonClick(object sender, EventArgs e)
        {
            // A pending delay send goes out before the phase frame.
            if (tm_Send.Enabled) tm_Send_Elapsed(tm_Send, null);

            LevelBar level = sender as LevelBar;
            DevMess deviceData = CSysMess.CurDevRow["mess"] as DevMess;

            // Phase is written into the gain record first, because the frame is built from that
            // same record.
            deviceData.GainList[level.Name].Gain.Phase = level.MuteValue;
            DevOperate.FrameBuild.BuildFrame(DevOperate.CSysMess.CurDevRow, deviceData.GainList[level.Name], (ushort)AppClient.Cmd.DevGain, false);
        }

        private void level_MouseDown(object sender, MouseEventArgs e)
        {
            LevelBar level = sender as LevelBar;
            // Pressing a bar makes it the active channel. Only that bar is marked Activity and
            // only its link button is selected; the other members of its group, if any, are then
            // reselected.
            if (level.Name == _chn) return;

            _chn = level.Name;
            foreach (Control ctrl in this.pnl.Controls)
            {
                if (!(ctrl is LevelBar)) continue;
                LevelBar bar = ctrl as LevelBar;
                bar.Activity = (bar.Name == _chn);

                // This relies on each bar named OutN having a button named link_OutN in pnl.
                SelectButton btn = this.pnl.Controls["link_" + bar.Name] as SelectButton;
                btn.Selected = (bar.Name == _chn);
            }

            //同时联动操作组
            if (!_linkList.Contains(_chn)) return;
            foreach (string linkName in _linkList)
            {
                if (linkName == _chn) continue;

                SelectButton btn = this.pnl.Controls["link_" + linkName] as SelectButton;
                btn.Selected = true;
            }
        }

        private void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess deviceData = CSysMess.CurDevRow["mess"] as DevMess;
            // The frame is built from the pending channel's delay record, whose time
            // level_ValueChanged has already stored in ms.
            DevOperate.FrameBuild.BuildFrame(DevOperate.CSysMess.CurDevRow, deviceData.DelayList[tm_Send.Channel], (ushort)AppClient.Cmd.DevGain, false);

            //联通组的发送都加上相同属性值
            if (_linkList.Count > 0 && _linkList.Contains(tm_Send.Channel))
            {
                // The list is copied so the pending channel can be dropped without changing
                // _linkList. Each other member then gets its own frame, with the time that
                // level_ValueChanged already stored for it.
                List<string> list = _linkList.ToList();
                list.Remove(tm_Send.Channel);
                foreach (string chStr in list)
                {
                    DevOperate.FrameBuild.BuildFrame(DevOperate.CSysMess.CurDevRow, deviceData.DelayList[chStr], (ushort)AppClient.Cmd.DevGain, false);
                }
            }
            // Disabling the timer clears the pending send. level_ValueChanged and
            // level_MuteButtonClick call this method directly to flush a send before switching
            // channel or sending phase.
            tm_Send.Enabled = false;
        }

        public void SetColor(Color c)
        {
            foreach (Control ctrl in pnl.Controls)
            {
                if (!(ctrl is LevelBar)) continue;

                LevelBar bar = ctrl as LevelBar;
                // Recolours every bar in pnl with the same colour.
                bar.TrackBarColor = c;
            }
        }

        private void level_Click(object sender, EventArgs e)
        {
            LevelBar level = sender as LevelBar;
            // Sets Activity only on the clicked bar; level_MouseDown clears it on the other bars.
            level.Activity = true;
        }

        private void unit_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            string[] nameParts = btn.Name.Split('_');
            // The name part after '_' becomes _unit; the cases below only swap the background
            // image and button states before RefreshForm redraws the values.
            _unit = nameParts[1];

            switch (nameParts[1])
            {
                case "ms":
                    pnl.BackgroundImage = Resources.ms;

                    this.btn_cm.Selected = false;
                    this.btn_inch.Selected = false;
                    this.btn_ms.Selected = true;
                    break;
                case "cm":
                    pnl.BackgroundImage = Resources.cm;

                    this.btn_cm.Selected = true;
                    this.btn_inch.Selected = false;
                    this.btn_ms.Selected = false;
                    break;
                case "inch":
                    pnl.BackgroundImage = Resources.inch;

                    this.btn_cm.Selected = false;
                    this.btn_inch.Selected = true;
                    this.btn_ms.Selected = false;
                    break;
            }
            RefreshForm();
        }

        private void link_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            string[] nameParts = btn.Name.Split('_');

            // The active channel cannot be unlinked through its own button. The button stays
            // selected and the group is left as it is.
            if (nameParts[1] == _chn)
            {
                btn.Selected = true;
                return;
            }

            if (_linkList.Contains(nameParts[1]))
            {
                _linkList.Remove(nameParts[1]);
                // A group of one links nothing, so it is emptied. Example: removing Out2 from
                // [Out0, Out2] leaves [Out0], which is then cleared.
                if (_linkList.Count == 1) _linkList.Clear();
            }
            else
            {
                // When a channel joins, _chn is added first if it is missing. Sort then keeps the
                // names in order, which for Out0..Out7 is channel order.
                if (!_linkList.Contains(_chn)) _linkList.Add(_chn);
                _linkList.Add(nameParts[1]);
                _linkList.Sort();
            }

            // Every link button is redrawn from the list, and the button of _chn is selected even
            // when there is no group.
            foreach (Control ctrl in pnl.Controls)
            {
                if (!(ctrl is SelectButton)) continue;
                if (!ctrl.Name.Contains("link_")) continue;
                SelectButton linkBtn = ctrl as SelectButton;
                string[] linkParts = linkBtn.Name.Split('_');
                if (_linkList.Contains(linkParts[1]) || linkParts[1] == _chn)
                {
                    linkBtn.Selected = true;
                }
                else
                {
                    linkBtn.Selected = false;
                }
            }
        }

        /// <summary>
        /// NOTE:选择语言版本;
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
        }
    }
}
