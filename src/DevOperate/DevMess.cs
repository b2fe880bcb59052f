/*
 * Builds the parameter model of one device from the defaults table loaded by CSysMess. The
 * constructor fills keyed lists for Out0..Out7 and gains for Main and Sub, which FrameBuild later
 * encodes into frames. Every value comes through Def, which tries the exact channel row, then the
 * row for the channel's kind. A missing row throws, so an incomplete defaults file fails the whole
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DevOperate
{
    /// <summary>
    /// The parameters of one device, filled from the defaults table at start.
    /// </summary>
    public class DevMess
    {
        public Dictionary<string, DevPeq[]> PeqList = new Dictionary<string, DevPeq[]>();
        public Dictionary<string, DevHlpf> HpfList = new Dictionary<string, DevHlpf>();
        public Dictionary<string, DevHlpf> LpfList = new Dictionary<string, DevHlpf>();
        public Dictionary<string, DevGain> GainList = new Dictionary<string, DevGain>();
        public Dictionary<string, DevGain> McuGainList = new Dictionary<string, DevGain>();
        public Dictionary<string, DevDelay> DelayList = new Dictionary<string, DevDelay>();
        public Dictionary<string, DevChMode> ChModeList = new Dictionary<string, DevChMode>();
        public byte[] PresetFlag = new byte[21];
        public uint BootPreset;
        /// <summary>Non-zero while the frames of that preset are built; they are then not queued.</summary>
        public byte PresetIndex;
        public DevArchive[] Aarhive = new DevArchive[21];
        public string[] ArchiveNames = new string[21];
        /// <summary>True while the link to the device is up.</summary>
        public volatile bool Online;

        /// <summary>
        /// Fills Out0..Out7 and Main/Sub. A row whose chntype names the channel ("Out3") wins over
        /// the row for its kind ("Out").
        /// </summary>
        public DevMess(DataTable defdt)
        {
            // The PEQ/Out/Fc defvalue is a comma list, and its length sets how many bands each
            // output gets. For example, "100,1000,10000" gives three bands with those centre
            // frequencies.
            string[] fcs = Def(defdt, "PEQ", "Out", "Fc").Split(',');
            // Hlpf.Type stores a position in this name list, taken from part 0 of the HPF/Out/Type
            // fixedval. FrameBuild turns that position back into the device's hex code through
            // part 1.
            List<string> types = CSysMess.FilterTypes(defdt, 0).ToList();
            for (int i = 0; i < 8; i++)
            {
                string chn = "Out" + i;
                // One template per channel. Its Type, Gain, Q and Bypass are shared by every band,
                // and only Fc differs.
                Peq peq = new Peq
                {
                    Type = byte.Parse(Def(defdt, "PEQ", chn, "Type")),
                    Gain = Num(Def(defdt, "PEQ", chn, "Gain")),
                    Q = Num(Def(defdt, "PEQ", chn, "Q")),
                    Bypass = byte.Parse(Def(defdt, "PEQ", chn, "Bypass"))
                };
                DevPeq[] bands = new DevPeq[fcs.Length];
                for (int b = 0; b < bands.Length; b++)
                {
                    // Each band needs its own copy, or editing one band would change all of them.
                    // Clone is a MemberwiseClone, and Peq holds only value-type properties, so the
                    // copies are independent.
                    bands[b] = new DevPeq(chn, b) { Peq = (Peq)peq.Clone() };
                    bands[b].Peq.Fc = uint.Parse(fcs[b]);
                }
                PeqList[chn] = bands;
                HpfList[chn] = new DevHlpf(chn, "H") { Hlpf = Filter(defdt, "HPF", chn, types) };
                LpfList[chn] = new DevHlpf(chn, "L") { Hlpf = Filter(defdt, "LPF", chn, types) };
                GainList[chn] = new DevGain(chn) { Gain = GainOf(defdt, chn) };
                DelayList[chn] = new DevDelay(chn) { Delay = new Delay { Time = Num(Def(defdt, "DELAY", chn, "Time")) } };
                ChModeList[chn] = new DevChMode(chn) { ChMode = new ChMode { Speaker = byte.Parse(Def(defdt, "CHMODE", chn, "Speaker")) } };
            }
            // Main and Sub get only a gain, kept in McuGainList apart from the outputs. FrameBuild
            // addresses them as channels 8 and 9.
            foreach (string chn in new string[] { "Main", "Sub" })
                McuGainList[chn] = new DevGain(chn) { Gain = GainOf(defdt, chn) };
        }

        private static Hlpf Filter(DataTable dt, string module, string chn, List<string> types)
        {
            return new Hlpf
            {
                Type = (byte)types.IndexOf(Def(dt, module, chn, "Type")),
                Fc = uint.Parse(Def(dt, module, chn, "Fc")),
                Bypass = byte.Parse(Def(dt, module, chn, "Bypass"))
            };
        }

        private static Gain GainOf(DataTable dt, string chn)
        {
            return new Gain
            {
                Value = Num(Def(dt, "GAIN", chn, "Value")),
                Mute = byte.Parse(Def(dt, "GAIN", chn, "Mute")),
                Phase = byte.Parse(Def(dt, "GAIN", chn, "Phase"))
            };
        }

        private static float Num(string s)
        {
            // Invariant culture makes "0.5" parse the same on any system locale.
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The defvalue for chn, else for its kind (the name without its number).
        /// </summary>
        private static string Def(DataTable dt, string module, string chn, string parm)
        {
            // Strips trailing digits, so "Out3" becomes "Out". "Main" is unchanged and is simply
            // searched twice.
            string kind = chn.TrimEnd("0123456789".ToCharArray());
            foreach (string c in new string[] { chn, kind })
            {
                foreach (DataRow row in dt.Rows)
                {
                    // The first matching row wins, so a duplicate row later in the file is
                    // ignored.
                    if ((string)row["module"] == module && (string)row["chntype"] == c && (string)row["parmname"] == parm)
                        return row["defvalue"].ToString();
                }
            }
            // Reached only when neither the channel's own row nor its kind's row exists.
            throw new KeyNotFoundException("No default for " + module + "/" + chn + "/" + parm);
        }
    }
}
