// DspStandIn: a stand-in for the DSP hardware, for development and tests. It is not the device:
// it listens on 127.0.0.1:<port>, parses the frames AppClient sends, keeps every parameter by
// address, keeps presets, and acks each frame. Frame and ack format: see FrameBuild.cs in
// src/DevOperate; this program parses the bytes itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace DspStandIn
{
    class Program
    {
        const byte ErrChecksum = 1, ErrCommand = 2, ErrPayload = 3, ErrNoPreset = 4;

        /// <summary>Value length of each address kind: 1 PEQ, 2 HPF, 3 LPF, 4 gain, 5 delay.</summary>
        static readonly int[] ValueSize = { 0, 14, 6, 6, 6, 4 };

        /// <summary>Current parameters: value bytes by address (kind, channel, band).</summary>
        static Dictionary<int, byte[]> current = new Dictionary<int, byte[]>();
        static Dictionary<int, Dictionary<int, byte[]>> presets = new Dictionary<int, Dictionary<int, byte[]>>();

        static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: DspStandIn <port>");
                return 2;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("DspStandIn: stand-in for the DSP hardware, listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                // Each client is served on its own thread; frames are carried out one at a time.
                new System.Threading.Thread(() =>
                {
                    Console.WriteLine("client connected");
                    using (client) Serve(client.GetStream());
                    Console.WriteLine("client gone");
                }).Start();
            }
        }

        /// <summary>
        /// Answers every frame of one connection until it closes.
        /// </summary>
        static void Serve(NetworkStream s)
        {
            try
            {
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    if (b != 0xAA) continue;
                    // cmd (2), preset index, read flag, payload length (2)
                    byte[] head = Read(s, 6);
                    if (head == null) return;
                    int len = head[4] | head[5] << 8;
                    byte[] rest = Read(s, len + 1);
                    if (rest == null) return;
                    byte[] payload = rest.Take(len).ToArray();
                    byte sum = 0;
                    foreach (byte x in head.Concat(payload)) sum += x;
                    ushort cmd = (ushort)(head[0] | head[1] << 8);
                    byte err;
                    lock (current)
                    {
                        err = sum != rest[len] ? ErrChecksum : Apply(cmd, head[2], payload);
                        Console.WriteLine("frame cmd=0x{0:X2} preset={1} read={2} payload={3} -> err {4}",
                            cmd, head[2], head[3], BitConverter.ToString(payload), err);
                    }
                    byte[] ack = { 0x55, head[0], head[1], err, (byte)(head[0] + head[1] + err) };
                    s.Write(ack, 0, ack.Length);
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Carries out one frame; returns the error code for its ack.
        /// </summary>
        static byte Apply(ushort cmd, byte presetIndex, byte[] p)
        {
            switch (cmd)
            {
                case 0x05:
                case 0x1A:
                    return Store(current, p);
                case 0x06:
                    if (!presets.ContainsKey(presetIndex))
                        presets[presetIndex] = new Dictionary<int, byte[]>();
                    return Store(presets[presetIndex], p);
                case 0x09:
                    if (p.Length < 1) return ErrPayload;
                    presets[p[0]] = new Dictionary<int, byte[]>(current);
                    return 0;
                case 0x0A:
                    if (p.Length != 4) return ErrPayload;
                    int no = (int)BitConverter.ToUInt32(p, 0);
                    if (!presets.ContainsKey(no)) return ErrNoPreset;
                    foreach (KeyValuePair<int, byte[]> kv in presets[no])
                        current[kv.Key] = kv.Value;
                    return 0;
                case 0x0B:
                    if (p.Length < 1) return ErrPayload;
                    return presets.Remove(p[0]) ? (byte)0 : ErrNoPreset;
                default:
                    return ErrCommand;
            }
        }

        /// <summary>
        /// Keeps a parameter's value bytes under its address, if kind and length fit.
        /// </summary>
        static byte Store(Dictionary<int, byte[]> into, byte[] p)
        {
            if (p.Length < 3 || p[0] == 0 || p[0] >= ValueSize.Length || p.Length != 3 + ValueSize[p[0]])
                return ErrPayload;
            into[p[0] << 16 | p[1] << 8 | p[2]] = p.Skip(3).ToArray();
            return 0;
        }

        /// <summary>
        /// Reads exactly n bytes, or null at end of stream.
        /// </summary>
        static byte[] Read(Stream s, int n)
        {
            byte[] buf = new byte[n];
            for (int got = 0; got < n; )
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return buf;
        }
    }
}
