using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// A frame as the DSP stand-in printed it, with its parameter address decoded.
    /// </summary>
    public class StandInFrame
    {
        public int Cmd, Preset, Err;
        public byte[] Payload;
        public int Kind { get { return Payload[0]; } }
        public int Chn { get { return Payload[1]; } }
        public int Band { get { return Payload[2]; } }
        /// <summary>The value bytes after the address, read as a uint or float at offset i.</summary>
        public uint UInt(int i) { return BitConverter.ToUInt32(Payload, 3 + i); }
        public float Float(int i) { return BitConverter.ToSingle(Payload, 3 + i); }
    }

    /// <summary>
    /// Starts the DSP stand-in on the port of the test settings for the whole run.
    /// </summary>
    [SetUpFixture]
    public class StandIn
    {
        static Process _dsp;
        static readonly List<string> _lines = new List<string>();

        public static string BinDir
        {
            get { return Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath); }
        }

        [SetUp]
        public void Start()
        {
            string exe = Path.GetFullPath(Path.Combine(BinDir, "../../../stubs/DspStandIn/bin/DspStandIn.exe"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + ConfigurationManager.AppSettings["DevPort"]);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            _dsp = Process.Start(psi);
            _dsp.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _dsp.BeginOutputReadLine();
            PageTest.WaitFor(() => Count > 0, "the stand-in did not start");
        }

        [TearDown]
        public void Stop()
        {
            _dsp.Kill();
            _dsp.WaitForExit();
        }

        public static int Count
        {
            get { lock (_lines) return _lines.Count; }
        }

        /// <summary>
        /// The frames the stand-in printed from line mark on.
        /// </summary>
        public static List<StandInFrame> FramesSince(int mark)
        {
            List<StandInFrame> frames = new List<StandInFrame>();
            lock (_lines)
            {
                foreach (string line in _lines.Skip(mark).Where(l => l.StartsWith("frame ")))
                {
                    // frame cmd=0x05 preset=0 read=0 payload=01-00-03-... -> err 0
                    string[] fields = line.Split(' ');
                    StandInFrame frame = new StandInFrame();
                    frame.Cmd = Convert.ToInt32(fields[1].Substring(4), 16);
                    frame.Preset = int.Parse(fields[2].Substring(7));
                    string hex = fields[4].Substring(8);
                    frame.Payload = hex.Length == 0 ? new byte[0] : hex.Split('-').Select(h => Convert.ToByte(h, 16)).ToArray();
                    frame.Err = int.Parse(fields[7]);
                    frames.Add(frame);
                }
            }
            return frames;
        }
    }

    /// <summary>
    /// Opens the program as Program does (device row from the shipped defaults, FrmMain connected
    /// to the stand-in) and drives its controls as a user does.
    /// </summary>
    public abstract class PageTest
    {
        protected FrmMain Main;
        protected DevMess Dev;
        protected int Mark;
        protected List<uint> Acks = new List<uint>();

        [SetUp]
        public void OpenMain()
        {
            AppCommon.OpenForm.Clear();
            AppCommon.GainLink.Clear();
            CSysMess.CreateDevRow(Path.Combine(StandIn.BinDir, "DevDefault.txt"));
            Dev = CSysMess.CurDevRow["mess"] as DevMess;
            DataReceive.RecAckEvents += OnAck;
            Main = new FrmMain();
            Main.Show();
            Application.DoEvents();
            Mark = StandIn.Count;
        }

        [TearDown]
        public void CloseMain()
        {
            DataReceive.RecAckEvents -= OnAck;
            Main.Close();
            Main.Dispose();
        }

        void OnAck(string key, uint err)
        {
            lock (Acks) Acks.Add(err);
        }

        protected Frm002 F2 { get { return AppCommon.OpenForm["Frm002"] as Frm002; } }
        protected Frm003 F3 { get { return AppCommon.OpenForm["Frm003"] as Frm003; } }

        /// <summary>
        /// The control of type T named name inside root.
        /// </summary>
        protected static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// Raises a protected On... method of a control, as the window system does for a user.
        /// </summary>
        protected static void Raise(Control c, string on, EventArgs e)
        {
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        protected static void Click(Control c)
        {
            Raise(c, "OnClick", EventArgs.Empty);
        }

        protected static void Mouse(Control c, string on, int x, int y)
        {
            Raise(c, on, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Pumps the UI until cond holds (timers and acks are delivered through it).
        /// </summary>
        public static void WaitFor(Func<bool> cond, string what)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                Assert.Less(sw.ElapsedMilliseconds, 5000, what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits until the stand-in has printed n frames since Mark and returns them.
        /// </summary>
        protected List<StandInFrame> Frames(int n)
        {
            WaitFor(() => StandIn.FramesSince(Mark).Count >= n, n + " frames expected at the stand-in");
            return StandIn.FramesSince(Mark);
        }

        /// <summary>
        /// Runs act and answers the message box it shows with answer; returns the box's text.
        /// </summary>
        protected static string Answer(DialogResult answer, Action act)
        {
            string text = null;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null) return;
                t.Stop();
                // The box draws its message itself: it is read from the box's own text fields.
                text = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box) as string).ToArray());
                box.DialogResult = answer;
            };
            t.Start();
            act();
            t.Dispose();
            Assert.IsNotNull(text, "no message box was shown");
            return text;
        }

        /// <summary>Presses the row of chn, which picks the channel of every page.</summary>
        protected void SelectRow(string chn)
        {
            Mouse(Find<ChControl>(Main, chn), "OnMouseDown", 5, 5);
        }

        /// <summary>The slider inside a composite control (HlpControl, LevelBar, EqControl).</summary>
        protected static MyNewTrackBar Bar(Control c)
        {
            return c.Controls.OfType<MyNewTrackBar>().First();
        }

        /// <summary>Presses the thumb of a vertical slider (Minimum at the bottom), moves it to v, lets go.</summary>
        protected static void Drag(MyNewTrackBar bar, int v, bool release = true)
        {
            Func<int, int> y = p =>
            {
                float a = bar.Height - bar.IndentHeight - bar.TrackerSize.Height / 2f, b = bar.IndentHeight + bar.TrackerSize.Height / 2f;
                return (int)Math.Round(a + (b - a) * (p - bar.Minimum) / (bar.Maximum - bar.Minimum));
            };
            Mouse(bar, "OnMouseDown", bar.Width / 2, y(bar.Value));
            Mouse(bar, "OnMouseMove", bar.Width / 2, y(v));
            if (release) Mouse(bar, "OnMouseUp", bar.Width / 2, y(v));
        }

        /// <summary>Pumps the UI until cond holds or ms have passed; returns cond.</summary>
        protected static bool Pump(Func<bool> cond, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            return cond();
        }

        /// <summary>Types text into the value box inside host (characters as the window system sends them) and presses Enter.</summary>
        protected static void TypeIn(Control host, string text)
        {
            TextBox txt = host.Controls.OfType<AppRes.UpDownText>().First().Controls.OfType<TextBox>().First();
            txt.Focus();
            txt.SelectAll();
            foreach (char ch in text)
            {
                object[] args = { Message.Create(txt.Handle, 0x0102, (IntPtr)ch, IntPtr.Zero) };
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(txt, args);
            }
            Raise(txt, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }
    }
}
