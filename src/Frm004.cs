/*
 * Drives a gain panel of ten LevelBar controls, eight channel bars Out0 to Out7 plus Main and Sub,
 * and four SelectButtons that link neighbouring channel pairs. Each bar's name is its key into the
 * current device's DevMess, which holds the bar either in GainList or in McuGainList. RefreshForm
 * copies model values into the bars, and the event handlers copy them back. Drags are batched
 * through tm_Send, while mouse release and mute clicks build frames at once: Cmd.DevGain for
 * GainList entries and 0x1A for McuGainList entries. Pairs listed in AppCommon.GainLink are
 * mirrored in both the model and the partner bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    public partial class Frm004 : BaseForm, IForm, IColorForm, ILangForm
    {
        /// <summary>
        /// Backing field for Chn; nothing else in this form reads or writes it, and it is separate
        /// from _chn.
        /// </summary>
        private string chn;
        /// <summary>
        /// Name of the channel bar currently marked active. level_MouseDown compares against it to
        /// skip repeated presses, and InitilFrom resets it to Out0, the bar the designer starts
        /// with Activity set.
        /// </summary>
        private string _chn = "Out0";

        public Frm004()
        {
            InitializeComponent();

            // The designer sets TextEnable true on Main and Sub; turning it off after
            // InitializeComponent makes this runtime value the one that holds.
            Main.TextEnable = false;
            Sub.TextEnable = false;

            LevelBar level;
            // Handlers are wired by walking pnl.Controls, so only bars and buttons placed on pnl
            // take part; every LevelBar gets the value, release and mute handlers.
            foreach (Control con in pnl.Controls)
            {
                if (con is LevelBar)
                {
                    level = con as LevelBar;
                    level.ValueChanged += new EventHandler(level_ValueChanged);
                    level.BarMouseUp += new MouseEventHandler(level_BarMouseUp);
                    level.MuteButtonClick += new EventHandler(level_MuteButtonClick);

                    // Main and Sub stop here, so they never take part in the active-channel
                    // selection handled by MouseDown and Click.
                    if (level.Name == "Main" ||
                        level.Name == "Sub")
                        continue;

                    level.MouseDown += new MouseEventHandler(level_MouseDown);
                    level.Click += new EventHandler(level_Click);
                }
                else if (con is SelectButton)
                {
                    // The SelectButtons are the four link buttons, and each one's name encodes the
                    // channel pair it joins.
                    con.Click += new EventHandler(link_Click);
                }
            }
            // The handlers below also call tm_Send_Elapsed directly with null arguments to flush a
            // pending send.
            tm_Send.Elapsed += new System.Timers.ElapsedEventHandler(tm_Send_Elapsed);
        }

        #region ----- IForm 成员 -----
        public void InitilFrom()
        {
            // Only _chn is reset; the bars' Activity flags are not touched here.
            _chn = "Out0";
        }
        public void RefreshForm()
        {
            // The device model is read afresh on each call, so the bars reflect whichever device
            // row is current at that moment.
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;

            LevelBar level;
            foreach (Control con in pnl.Controls)
            {
                if (!(con is LevelBar))
                    continue;

                level = con as LevelBar;

                // A name absent from GainList is looked up in McuGainList, so each bar is expected
                // to exist in one of the two.
                if (!mess.GainList.ContainsKey(level.Name))
                {
                    level.Value = mess.McuGainList[level.Name].Gain.Value;
                    level.MuteValue = mess.McuGainList[level.Name].Gain.Mute;
                }
                else
                {
                    level.Value = mess.GainList[level.Name].Gain.Value;
                    level.MuteValue = mess.GainList[level.Name].Gain.Mute;
                }
            }
        }
        #endregion

        private void level_ValueChanged(object sender, EventArgs e)
        {
            LevelBar level = (LevelBar)sender;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            if (mess.GainList.ContainsKey(level.Name))
            {
                mess.GainList[level.Name].Gain.Value = level.Value;

                // An empty result is treated as no linked partner. Otherwise the partner's model
                // value and its bar are set to the same level.
                string otherName = AppCommon.FindOtherChannel(AppCommon.GainLink,level.Name);
                if (otherName != "")
                {
                    mess.GainList[otherName].Gain.Value = level.Value;
                    LevelBar levelOther = (LevelBar)pnl.Controls[otherName];
                    levelOther.Value = level.Value;
                }
            }
            else
            {
                // McuGainList entries get no partner lookup.
                mess.McuGainList[level.Name].Gain.Value = level.Value;
            }

            // Nothing is sent here. The timer sends the last dragged channel after 200 ms, so
            // rapid changes do not each produce a frame. A pending send of another bar goes out
            // before Channel is overwritten.
            if (tm_Send.Enabled && tm_Send.Channel != level.Name) tm_Send_Elapsed(tm_Send, null);
            tm_Send.Channel = level.Name;
            tm_Send.Enabled = true;
        } 
        private void level_BarMouseUp(object sender, MouseEventArgs e)
        {
            // Stop any pending timer send before sending the final value directly, so the release
            // is not followed by a duplicate frame; a pending send of another bar goes out first.
            if (tm_Send.Enabled && tm_Send.Channel != ((LevelBar)sender).Name) tm_Send_Elapsed(tm_Send, null);
            tm_Send.Enabled = false;
            LevelBar level = (LevelBar)sender;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            if (mess.GainList.ContainsKey(level.Name))
            {
                mess.GainList[level.Name].Gain.Value = level.Value;
                // Release sends the final value immediately, so the last drag position reaches the
                // device even though the timer was cancelled above.
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[level.Name], (ushort)Cmd.DevGain);

                string otherName = AppCommon.FindOtherChannel(AppCommon.GainLink, level.Name);
                if (otherName != "")
                {
                    mess.GainList[otherName].Gain.Value = level.Value;
                    LevelBar levelOther = (LevelBar)pnl.Controls[otherName];
                    levelOther.Value = level.Value;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[otherName], (ushort)Cmd.DevGain);
                }
            }
            else
            {
                mess.McuGainList[level.Name].Gain.Value = level.Value;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.McuGainList[level.Name], 0x1A);
            }
        }

        private void level_MuteButtonClick(object sender, EventArgs e)
        {
            // Mute is sent at once with the gain, so a pending timer send of this bar is cancelled
            // first; one of another bar goes out first.
            if (tm_Send.Enabled && tm_Send.Channel != ((LevelBar)sender).Name) tm_Send_Elapsed(tm_Send, null);
            tm_Send.Enabled = false;
            LevelBar level = (LevelBar)sender;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;

            if (mess.GainList.ContainsKey(level.Name))
            {
                // Only Mute is written here; the model's gain value stays as the last drag or
                // refresh left it, and the frame carries both.
                mess.GainList[level.Name].Gain.Mute = level.MuteValue;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[level.Name], (ushort)Cmd.DevGain);

                string otherName = AppCommon.FindOtherChannel(AppCommon.GainLink, level.Name);
                if (otherName != "")
                {
                    mess.GainList[otherName].Gain.Mute = level.MuteValue;
                    LevelBar levelOther = (LevelBar)pnl.Controls[otherName];
                    levelOther.MuteValue = level.MuteValue;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[otherName], (ushort)Cmd.DevGain);
                }
            }
            else
            {
                mess.McuGainList[level.Name].Gain.Mute = level.MuteValue;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.McuGainList[level.Name], 0x1A);
            }
        }



        private void level_MouseDown(object sender, MouseEventArgs e)
        {
            LevelBar level = (LevelBar)sender;
            // Pressing the bar that is already active returns early and skips the pass over all
            // controls.
            if (level.Name == _chn) return; else _chn = level.Name;

            LevelBar item;
            foreach (Control con in pnl.Controls)
            {
                if (!(con is LevelBar))
                    continue;

                if (con.Name == "Main" ||
                    con.Name == "Sub")
                    continue;

                item = (LevelBar)con;
                // Exactly one channel bar ends up active. For example, pressing Out3 sets Activity
                // true on Out3 and false on the other seven, and Main and Sub are left untouched.
                item.Activity = (item.Name == _chn);
            }
        }


        /// <summary>
        /// Sends the model entry named by tm_Send.Channel, which level_ValueChanged has already
        /// updated, so the frame carries the latest value along with that of any linked partner.
        /// </summary>
        private void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            if (mess.GainList.ContainsKey(tm_Send.Channel))
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[tm_Send.Channel], (ushort)Cmd.DevGain);

                string otherName = AppCommon.FindOtherChannel(AppCommon.GainLink, tm_Send.Channel);
                if (otherName != "")
                {
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[otherName], (ushort)Cmd.DevGain);
                }
            }
            else
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.McuGainList[tm_Send.Channel], 0x1A);
            }

            // Disabling the timer here means each scheduling yields a single send; the next
            // ValueChanged enables it again.
            tm_Send.Enabled = false;
        }






        #region ----- IColorForm 成员 -----
        /// <summary>
        /// Applies the colour to all ten LevelBars, Main and Sub included, while the SelectButtons
        /// keep their images.
        /// </summary>
        public void SetColor(Color c)
        {
            LevelBar level;
            foreach (Control con in pnl.Controls)
            {
                if (!(con is LevelBar))
                    continue;

                level = con as LevelBar;
                level.TrackBarColor = c;
            }
        }
        #endregion

        /// <summary>
        /// Main and Sub are kept from showing as active: a click on either clears its Activity.
        /// </summary>
        private void Sub_Click(object sender, EventArgs e)
        {
            Sub.Activity = false;
        }

        private void Main_Click(object sender, EventArgs e)
        {
            Main.Activity = false;
        }

        private void level_Click(object sender, EventArgs e)
        {
            LevelBar level = sender as LevelBar;
            if (level.Name == "Main" || level.Name == "Sub")
            {
                level.Activity = false;
            }
            else
            {
                // Clicking a channel bar marks it active; level_MouseDown, which is raised before
                // Click, has already cleared the other bars.
                level.Activity = true;
            }
        }

        private void link_Click(object sender, EventArgs e)
        {
            SelectButton button = sender as SelectButton;
            // Strips the prefix, so btn_Out2_Out3 becomes Out2_Out3, the form in which pairs are
            // kept in AppCommon.GainLink.
            string name = button.Name.Replace("btn_", "");

            // Selected is read as it stands when Click is raised: if selected, the pair is added;
            // otherwise it is removed if present.
            if (button.Selected)
            {
                AppCommon.GainLink.Add(name);
            }
            else
            {
                if (AppCommon.GainLink.Contains(name))
                    AppCommon.GainLink.Remove(name);
            }
        }

        #region ILangForm 成员

        /// <summary>
        /// The Main and Sub titles come from the text table by key; their TextEnable was set false
        /// in the constructor.
        /// </summary>
        public void SetLanguage()
        {
            Main.Text = AppCommon.GetText("C0071");
            Sub.Text = AppCommon.GetText("C0072");
        }

        #endregion

        /// <summary>
        /// Exposes chn to callers; it has no effect on _chn or on which bar is active.
        /// </summary>
        public string Chn
        {
            get
            {
                return this.chn;
            }
            set
            {
                this.chn = value;
            }
        }
    }
}
