using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// Shared state and helpers of the pages: open forms, channel links, unit conversion,
    /// language texts, messages and preset snapshots.
    /// </summary>
    public static class AppCommon
    {
        /// <summary>
        /// Speed of sound, in centimetres per millisecond (343 m/s).
        /// </summary>
        const float CmPerMs = 34.3f;
        const float CmPerInch = 2.54f;

        static Dictionary<string, string> _texts;

        /// <summary>
        /// The pages hosted by the main window, by form name.
        /// </summary>
        public static Dictionary<string, Form> OpenForm = new Dictionary<string, Form>();

        /// <summary>
        /// Linked output pairs such as "Out0_Out1"; one link joins the pair on every page.
        /// </summary>
        public static List<string> GainLink = new List<string>();

        /// <summary>
        /// The channel linked to chn, or "" when it has no partner.
        /// </summary>
        public static string FindOtherChannel(string chn)
        {
            return FindOtherChannel(GainLink, chn);
        }

        public static string FindOtherChannel(List<string> links, string name)
        {
            foreach (string link in links)
            {
                string[] pair = link.Split('_');
                if (pair[0] == name) return pair[1];
                if (pair[1] == name) return pair[0];
            }
            return "";
        }

        /// <summary>
        /// Converts a delay in milliseconds to the distance sound travels in it, "cm" or "in".
        /// </summary>
        public static float MsToOther(float ms, string unit)
        {
            float cm = ms * CmPerMs;
            return unit == "in" ? cm / CmPerInch : cm;
        }

        public static float OtherToMs(float value, string unit)
        {
            float cm = unit == "in" ? value * CmPerInch : value;
            return cm / CmPerMs;
        }

        /// <summary>
        /// The text of a code in the language the settings name (Lang\&lt;language&gt;.txt, lines
        /// "key=text"); the code itself when the file has no such key.
        /// </summary>
        public static string GetText(string code)
        {
            if (_texts == null)
            {
                _texts = new Dictionary<string, string>();
                string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang"), ConfigurationManager.AppSettings["Language"] + ".txt");
                foreach (string line in File.ReadAllLines(file))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) _texts[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            string text;
            return _texts.TryGetValue(code, out text) ? text : code;
        }

        /// <summary>
        /// Sets the text of the form and of every control that has a "Form.Control" key.
        /// </summary>
        public static void SetText(Control frm)
        {
            SetText(frm.Name, frm);
            if (GetText(frm.Name) != frm.Name) frm.Text = GetText(frm.Name);
        }

        static void SetText(string formName, Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                string key = formName + "." + c.Name;
                if (GetText(key) != key) c.Text = GetText(key);
                SetText(formName, c);
            }
        }

        public static void ShowTips(string code)
        {
            MessageBox.Show(GetText(code), "AppClient", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowYesNoQuestion(string code)
        {
            return MessageBox.Show(GetText(code), "AppClient", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// A snapshot of the device's parameters, copied so later edits leave it unchanged.
        /// </summary>
        public static DevArchive BuildArchive(DataRow row)
        {
            DevMess dm = row["mess"] as DevMess;
            DevArchive arc = new DevArchive();
            foreach (string chn in dm.PeqList.Keys)
            {
                Peq[] peqs = new Peq[dm.PeqList[chn].Length];
                for (int i = 0; i < peqs.Length; i++)
                    peqs[i] = dm.PeqList[chn][i].Peq.Clone() as Peq;
                arc.PeqList[chn] = peqs;
                arc.HpfList[chn] = dm.HpfList[chn].Hlpf.Clone() as Hlpf;
                arc.LpfList[chn] = dm.LpfList[chn].Hlpf.Clone() as Hlpf;
                arc.DelayList[chn] = new Delay { Time = dm.DelayList[chn].Delay.Time };
            }
            foreach (DevGain g in dm.GainList.Values)
                arc.GainList[g.Chn] = CopyGain(g.Gain);
            foreach (DevGain g in dm.McuGainList.Values)
                arc.McuGainList[g.Chn] = CopyGain(g.Gain);
            return arc;
        }

        static Gain CopyGain(Gain g)
        {
            return new Gain { Value = g.Value, Mute = g.Mute, Phase = g.Phase };
        }

        /// <summary>
        /// Restores the snapshot of preset no into the device model and returns the frames of
        /// its parameters, built with cmd. The caller sets PresetIndex so that none is queued.
        /// </summary>
        public static Queue<DataFrame> GetPresetParam(DataRow row, ushort cmd, byte no)
        {
            DevMess dm = row["mess"] as DevMess;
            DevArchive arc = dm.Aarhive[no];
            Queue<DataFrame> frames = new Queue<DataFrame>();
            foreach (string chn in arc.PeqList.Keys)
            {
                for (int i = 0; i < arc.PeqList[chn].Length; i++)
                {
                    dm.PeqList[chn][i].Peq = arc.PeqList[chn][i].Clone() as Peq;
                    frames.Enqueue(FrameBuild.BuildFrame(row, dm.PeqList[chn][i], cmd));
                }
                dm.HpfList[chn].Hlpf = arc.HpfList[chn].Clone() as Hlpf;
                frames.Enqueue(FrameBuild.BuildFrame(row, dm.HpfList[chn], cmd));
                dm.LpfList[chn].Hlpf = arc.LpfList[chn].Clone() as Hlpf;
                frames.Enqueue(FrameBuild.BuildFrame(row, dm.LpfList[chn], cmd));
                dm.DelayList[chn].Delay = new Delay { Time = arc.DelayList[chn].Time };
                frames.Enqueue(FrameBuild.BuildFrame(row, dm.DelayList[chn], cmd));
            }
            foreach (string chn in arc.GainList.Keys)
            {
                dm.GainList[chn].Gain = CopyGain(arc.GainList[chn]);
                frames.Enqueue(FrameBuild.BuildFrame(row, dm.GainList[chn], cmd));
            }
            foreach (string chn in arc.McuGainList.Keys)
            {
                dm.McuGainList[chn].Gain = CopyGain(arc.McuGainList[chn]);
                frames.Enqueue(FrameBuild.BuildFrame(row, dm.McuGainList[chn], cmd));
            }
            return frames;
        }

        /// <summary>
        /// Shows the progress bar of a preset load on the main window as Controls["FrmBar"].
        /// </summary>
        public static void SetBar(FrmMain frm)
        {
            FrmBar bar = new FrmBar();
            bar.TopLevel = false;
            bar.Location = new System.Drawing.Point((frm.ClientSize.Width - bar.Width) / 2, (frm.ClientSize.Height - bar.Height) / 2);
            frm.Controls.Add(bar);
            bar.Show();
            bar.BringToFront();
        }
    }
}
