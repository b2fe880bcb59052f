using System;
using System.Data;
using System.IO;

// Frame (program to device), little-endian:
//   0xAA, cmd (2), preset index (1), read flag (1), payload length n (2), payload (n), checksum (1)
//   checksum = low byte of the sum of every byte after 0xAA up to the end of the payload.
// Payload of a parameter (cmd 5, 6, 0x1A): address kind (1), channel (1), band (1), then values:
//   kind 1 PEQ: Type (1), Fc (uint), Gain (float), Q (float), Bypass (1)
//   kind 2 HPF / 3 LPF: type code (1, the hex code of Hlpf.Type in the defaults), Fc (uint), Bypass (1)
//   kind 4 gain: Value (float), Mute (1), Phase (1)
//   kind 5 delay: Time (float, ms)
//   channel: Out0..Out7 = 0..7, Main = 8, Sub = 9; band is 0 except for PEQ.
// Payload of 0x09 save / 0x0B delete: PresetNo (1), name bytes; of 0x0A load: LoadNo (uint).
// Ack (device to program): 0x55, cmd (2), error (1), checksum of the three bytes before it.
//   error 0 ok, 1 bad checksum, 2 unknown command, 3 bad payload, 4 no such preset.

namespace DevOperate
{
    /// <summary>
    /// One encoded frame.
    /// </summary>
    public class DataFrame
    {
        public ushort Cmd { get; set; }
        /// <summary>The whole frame as sent.</summary>
        public byte[] Bytes { get; set; }
    }

    /// <summary>
    /// Encodes parameter objects into frames.
    /// </summary>
    public static class FrameBuild
    {
        /// <summary>
        /// Builds the frame for param (DevPeq, DevHlpf, DevGain, DevDelay, ProPresetSave or
        /// ProPresetLoad); queues it for sending only while the device's PresetIndex is 0.
        /// </summary>
        public static DataFrame BuildFrame(DataRow row, object param, ushort cmd = 5, bool isRead = false)
        {
            DevMess mess = (DevMess)row["mess"];
            byte[] payload = Payload(row, param);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((byte)0xAA);
            w.Write(cmd);
            w.Write(mess.PresetIndex);
            w.Write(isRead ? (byte)1 : (byte)0);
            w.Write((ushort)payload.Length);
            w.Write(payload);
            byte sum = 0;
            byte[] b = ms.ToArray();
            for (int i = 1; i < b.Length; i++) sum += b[i];
            w.Write(sum);
            DataFrame frame = new DataFrame { Cmd = cmd, Bytes = ms.ToArray() };
            if (mess.PresetIndex == 0) DataSend.DevFrameList[row["guid"].ToString()].Enqueue(frame);
            return frame;
        }

        private static byte[] Payload(DataRow row, object param)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            if (param is DevPeq)
            {
                DevPeq d = (DevPeq)param;
                Address(w, 1, d.Chn, d.Band);
                w.Write(d.Peq.Type);
                w.Write(d.Peq.Fc);
                w.Write(d.Peq.Gain);
                w.Write(d.Peq.Q);
                w.Write(d.Peq.Bypass);
            }
            else if (param is DevHlpf)
            {
                DevHlpf d = (DevHlpf)param;
                Address(w, d.HorL == "H" ? 2 : 3, d.Chn, 0);
                string[] codes = CSysMess.FilterTypes((DataTable)row["defdt"], 1);
                w.Write(Convert.ToByte(codes[d.Hlpf.Type], 16));
                w.Write(d.Hlpf.Fc);
                w.Write(d.Hlpf.Bypass);
            }
            else if (param is DevGain)
            {
                DevGain d = (DevGain)param;
                Address(w, 4, d.Chn, 0);
                w.Write(d.Gain.Value);
                w.Write(d.Gain.Mute);
                w.Write(d.Gain.Phase);
            }
            else if (param is DevDelay)
            {
                DevDelay d = (DevDelay)param;
                Address(w, 5, d.Chn, 0);
                w.Write(d.Delay.Time);
            }
            else if (param is ProPresetSave)
            {
                ProPresetSave p = (ProPresetSave)param;
                w.Write(p.PresetNo);
                if (p.PresetName != null) w.Write(p.PresetName);
            }
            else if (param is ProPresetLoad)
            {
                w.Write(((ProPresetLoad)param).LoadNo);
            }
            else
            {
                throw new ArgumentException("No frame for " + param.GetType().Name);
            }
            return ms.ToArray();
        }

        private static void Address(BinaryWriter w, int kind, string chn, int band)
        {
            w.Write((byte)kind);
            w.Write(chn == "Main" ? (byte)8 : chn == "Sub" ? (byte)9 : byte.Parse(chn.Substring(3)));
            w.Write((byte)band);
        }
    }
}
