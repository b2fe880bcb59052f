using System;
using System.Collections.Generic;

namespace DevOperate
{
    /// <summary>
    /// One parametric EQ band.
    /// </summary>
    public class Peq : ICloneable
    {
        public byte Type { get; set; }
        public uint Fc { get; set; }
        public float Gain { get; set; }
        public float Q { get; set; }
        public byte Bypass { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// A high- or low-pass filter. Type indexes the names of the HPF/Out/Type defaults row;
    /// Bypass 1 turns the filter off.
    /// </summary>
    public class Hlpf : ICloneable
    {
        public byte Type { get; set; }
        public uint Fc { get; set; }
        public byte Bypass { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Level in dB with its mute and phase switches.
    /// </summary>
    public class Gain
    {
        public float Value { get; set; }
        public byte Mute { get; set; }
        public byte Phase { get; set; }
    }

    /// <summary>
    /// Delay in milliseconds.
    /// </summary>
    public class Delay
    {
        public float Time { get; set; }
    }

    /// <summary>
    /// Speaker on an output: 1 woofer, 2 mid, 4 tweeter, 8 sub.
    /// </summary>
    public class ChMode
    {
        public byte Speaker { get; set; }
    }

    /// <summary>
    /// The EQ band Band of channel Chn.
    /// </summary>
    public class DevPeq
    {
        public DevPeq(string chn, int band)
        {
            Chn = chn;
            Band = band;
        }
        public string Chn { get; private set; }
        public int Band { get; private set; }
        public Peq Peq { get; set; }
    }

    /// <summary>
    /// The high-pass (HorL "H") or low-pass ("L") filter of channel Chn.
    /// </summary>
    public class DevHlpf
    {
        public DevHlpf(string chn, string horL)
        {
            Chn = chn;
            HorL = horL;
        }
        public string Chn { get; private set; }
        public string HorL { get; private set; }
        public Hlpf Hlpf { get; set; }
    }

    /// <summary>
    /// The gain of channel Chn ("Out0".."Out7", "Main", "Sub").
    /// </summary>
    public class DevGain
    {
        public DevGain(string chn)
        {
            Chn = chn;
        }
        public string Chn { get; private set; }
        public Gain Gain { get; set; }
    }

    /// <summary>
    /// The delay of channel Chn.
    /// </summary>
    public class DevDelay
    {
        public DevDelay(string chn)
        {
            Chn = chn;
        }
        public string Chn { get; private set; }
        public Delay Delay { get; set; }
    }

    /// <summary>
    /// The speaker mode of channel Chn.
    /// </summary>
    public class DevChMode
    {
        public DevChMode(string chn)
        {
            Chn = chn;
        }
        public string Chn { get; private set; }
        public ChMode ChMode { get; set; }
    }

    /// <summary>
    /// Save (0x09) or delete (0x0B) the preset in slot PresetNo.
    /// </summary>
    public class ProPresetSave
    {
        public byte PresetNo { get; set; }
        public byte[] PresetName { get; set; }
    }

    /// <summary>
    /// Load (0x0A) the preset in slot LoadNo.
    /// </summary>
    public class ProPresetLoad
    {
        public uint LoadNo { get; set; }
    }

    /// <summary>
    /// A snapshot of the device parameters, keyed by channel.
    /// </summary>
    public class DevArchive
    {
        public Dictionary<string, Peq[]> PeqList = new Dictionary<string, Peq[]>();
        public Dictionary<string, Hlpf> HpfList = new Dictionary<string, Hlpf>();
        public Dictionary<string, Hlpf> LpfList = new Dictionary<string, Hlpf>();
        public Dictionary<string, Gain> GainList = new Dictionary<string, Gain>();
        public Dictionary<string, Gain> McuGainList = new Dictionary<string, Gain>();
        public Dictionary<string, Delay> DelayList = new Dictionary<string, Delay>();
    }
}
