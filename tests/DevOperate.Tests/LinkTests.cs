using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DevOperate;
using NUnit.Framework;

namespace DevOperate.Tests
{
    /// <summary>
    /// Frames sent through DataSend to the DSP stand-in, started per test on a free loopback port.
    /// </summary>
    [TestFixture]
    public class LinkTests
    {
        private Process _dsp;
        private DataRow _row;
        private DevMess _mess;
        private string _guid;
        /// <summary>
        /// Filled by OnAck on whatever thread raises the event and read by WaitAcks; both lock the
        /// list itself, which is also the monitor used to signal new entries.
        /// </summary>
        private readonly List<uint> _acks = new List<uint>();

        /// <summary>The directory of this test assembly (not nunit's shadow copy).</summary>
        internal static string BinDir
        {
            get { return Path.GetDirectoryName(new Uri(typeof(LinkTests).Assembly.CodeBase).LocalPath); }
        }

        [SetUp]
        public void StartStandIn()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.GetFullPath(Path.Combine(BinDir, "../../../stubs/DspStandIn/bin/DspStandIn.exe"));
            Assert.IsTrue(File.Exists(exe), "build stubs/DspStandIn first: " + exe);
            // Shell execute is off so the returned Process can be killed and awaited in teardown.
            _dsp = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false });

            _row = CSysMess.CreateDevRow(Path.Combine(BinDir, "DevDefault.txt"));
            _mess = (DevMess)_row["mess"];
            _guid = _row["guid"].ToString();
            _acks.Clear();
            DataReceive.RecAckEvents += OnAck;
            // The stand-in needs a moment to listen; Open fails until then.
            Stopwatch sw = Stopwatch.StartNew();
            while (!DataSend.Open(_row, "127.0.0.1", port))
            {
                Assert.Less(sw.ElapsedMilliseconds, 10000, "stand-in did not start listening");
                Thread.Sleep(100);
            }
            Assert.IsTrue(_mess.Online);
        }

        [TearDown]
        public void StopStandIn()
        {
            // The event is static, so without this, handlers from earlier tests would keep
            // collecting acks.
            DataReceive.RecAckEvents -= OnAck;
            if (!_dsp.HasExited) _dsp.Kill();
            _dsp.WaitForExit();
            _dsp.Dispose();
        }

        private void OnAck(string key, uint err)
        {
            // Acks for other device rows are ignored.
            if (key != _guid) return;
            lock (_acks)
            {
                _acks.Add(err);
                // Wakes WaitAcks so it re-checks the count at once, without waiting out its 100 ms
                // timeout.
                Monitor.PulseAll(_acks);
            }
        }

        /// <summary>
        /// Waits for n acks and returns their error codes in order.
        /// </summary>
        private uint[] WaitAcks(int n)
        {
            lock (_acks)
            {
                DateTime end = DateTime.Now.AddSeconds(5);
                // Monitor.Wait releases the lock for up to 100 ms so OnAck can add entries; the
                // loop stops at n acks or after five seconds.
                while (_acks.Count < n && DateTime.Now < end)
                    Monitor.Wait(_acks, 100);
                Assert.AreEqual(n, _acks.Count, "acks received");
                return _acks.ToArray();
            }
        }

        /// <summary>
        /// Builds a frame without queueing it, as Frm003 does for a preset load.
        /// </summary>
        private DataFrame Unqueued(object param, ushort cmd, byte presetIndex)
        {
            // A nonzero PresetIndex makes BuildFrame return the frame without queueing it;
            // resetting to 0 lets later BuildFrame calls queue again.
            _mess.PresetIndex = presetIndex;
            DataFrame f = FrameBuild.BuildFrame(_row, param, cmd);
            _mess.PresetIndex = 0;
            return f;
        }

        [Test]
        public void PeqFilterAndGainFramesAreAckedWithoutError()
        {
            // With PresetIndex 0, each call queues its frame, so four acks are expected, all with
            // error 0.
            FrameBuild.BuildFrame(_row, _mess.PeqList["Out3"][7]);
            FrameBuild.BuildFrame(_row, _mess.HpfList["Out2"], 5);
            FrameBuild.BuildFrame(_row, _mess.GainList["Out5"], 5, false);
            FrameBuild.BuildFrame(_row, _mess.McuGainList["Sub"], 0x1A);
            Assert.AreEqual(new uint[] { 0, 0, 0, 0 }, WaitAcks(4));
        }

        [Test]
        public void FrameWithWrongChecksumGetsAnError()
        {
            DataFrame good = Unqueued(_mess.DelayList["Out6"], 5, 1);
            // The bytes are cloned so that corrupting the last byte, which this test treats as the
            // checksum, leaves the good frame intact.
            DataFrame bad = new DataFrame { Cmd = good.Cmd, Bytes = (byte[])good.Bytes.Clone() };
            bad.Bytes[bad.Bytes.Length - 1]++;
            // Queued in this order, so acks[0] answers the good frame and acks[1] the corrupted
            // one.
            DataSend.DevFrameList[_guid].Enqueue(good);
            DataSend.DevFrameList[_guid].Enqueue(bad);
            uint[] acks = WaitAcks(2);
            Assert.AreEqual(0u, acks[0]);
            Assert.AreNotEqual(0u, acks[1]);
        }

        [Test]
        public void OnlineDropsWhenTheDeviceGoesAway()
        {
            // Teardown still works after this kill because it checks HasExited first.
            _dsp.Kill();
            DateTime end = DateTime.Now.AddSeconds(5);
            while (_mess.Online && DateTime.Now < end)
                Thread.Sleep(20);
            Assert.IsFalse(_mess.Online);
        }
    }

    [TestFixture]
    public class FrameBuildTests
    {
        [Test]
        public void WhilePresetIndexIsSetFramesAreReturnedButNotQueued()
        {
            DataRow row = CSysMess.CreateDevRow(Path.Combine(LinkTests.BinDir, "DevDefault.txt"));
            DevMess mess = (DevMess)row["mess"];
            // The queue is fetched first so its count can be checked after each build: 0 after the
            // preset build, 1 after the normal one.
            ConcurrentQueue<DataFrame> q = DataSend.DevFrameList[row["guid"].ToString()];
            mess.PresetIndex = 4;
            DataFrame f = FrameBuild.BuildFrame(row, mess.LpfList["Out7"], 6);
            Assert.AreEqual(6, f.Cmd);
            Assert.AreEqual(0, q.Count);
            mess.PresetIndex = 0;
            FrameBuild.BuildFrame(row, mess.LpfList["Out7"]);
            Assert.AreEqual(1, q.Count);
        }
    }
}
