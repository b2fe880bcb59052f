using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Response graph of one output channel: 20 Hz..20 kHz on a log axis against MinTickGain..MaxTickGain
    /// dB. It draws the real response of the current channel (MainPeqList, MainHLpList) and of the
    /// overlaid channels (PeqList, HLpList), with a handle per band and per filter that the mouse drags.
    /// </summary>
    public class EqualizerList : Control, System.ComponentModel.ISupportInitialize
    {
        #region Types
        /// <summary>
        /// Kind of handle pressed last.
        /// </summary>
        public new enum Select
        {
            Peq,
            Hlp
        }

        /// <summary>
        /// Oprate: the mouse moves the handles; View: the graph only shows.
        /// </summary>
        public enum OprateType
        {
            Oprate,
            View
        }

        /// <summary>
        /// PEQ: a band handle moves in frequency and gain; GEQ: in gain only.
        /// </summary>
        public enum EqStyle
        {
            PEQ,
            GEQ
        }

        /// <summary>
        /// Shape of a handle drawn without images.
        /// </summary>
        public enum PointStyle
        {
            CirclePoint,
            RectPoint
        }

        /// <summary>
        /// One EQ band, drawn as a peaking filter.
        /// </summary>
        public class Peq
        {
            public byte Type { get; set; }
            public uint Fc { get; set; }
            public float Gain { get; set; }
            public float Q { get; set; }

            /// <summary>
            /// 1 leaves the band out of the curve.
            /// </summary>
            public byte Bypass { get; set; }
        }

        /// <summary>
        /// High-pass (Type 0) or low-pass (Type 1) filter of a channel.
        /// </summary>
        public class Hlp
        {
            public int Type { get; set; }
            public float Fc { get; set; }

            /// <summary>
            /// Type code: high digit the family (0 ButterWorth, 1 Bessel, 2 Linkwitz), low digit the
            /// order (slope / 6 dB); order 0 is no filter.
            /// </summary>
            public byte Code { get; set; }

            /// <summary>
            /// 1 leaves the filter out of the curve.
            /// </summary>
            public byte Bypass { get; set; }
        }
        #endregion

        private const double MinFreq = 20, MaxFreq = 20000, SampleRate = 48000;
        private const int BandCount = 31;

        private bool _allByPass;
        private Color _mainCurveColor = Color.Green;
        private int _currEqIndex;
        private Select _selectType = Select.Peq;
        private object _drag;
        /// <summary>True between BeginInit and EndInit: the designer is still setting properties.</summary>
        private bool _initializing;

        public event EventHandler EqPressed;
        public event EventHandler PeqMoved;
        public event EventHandler EqMouseUp;
        public event EventHandler HLpPressed;
        public event EventHandler HlpMoved;
        public event EventHandler HlpMouseUp;

        public EqualizerList()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            MainPeqList = new Peq[BandCount];
            for (int i = 0; i < BandCount; i++) MainPeqList[i] = new Peq { Q = 1 };
            MainHLpList = new Hlp[] { new Hlp { Type = 0 }, new Hlp { Type = 1 } };
        }

        #region Data
        /// <summary>
        /// Bands of the current channel, by band index.
        /// </summary>
        public Peq[] MainPeqList { get; private set; }

        /// <summary>
        /// Filters of the current channel: [0] high-pass, [1] low-pass.
        /// </summary>
        public Hlp[] MainHLpList { get; private set; }

        /// <summary>
        /// Bands of the overlaid channels, by channel index.
        /// </summary>
        public Dictionary<int, Peq[]> PeqList { get; } = new Dictionary<int, Peq[]>();

        /// <summary>
        /// [high-pass, low-pass] of the overlaid channels, by channel index.
        /// </summary>
        public Dictionary<int, Hlp[]> HLpList { get; } = new Dictionary<int, Hlp[]>();

        /// <summary>
        /// Curve colour of each overlaid channel, by channel index.
        /// </summary>
        public Dictionary<int, Color> ColorList { get; set; } = new Dictionary<int, Color>();

        public List<EqItem> EqItems { get; } = new List<EqItem>();
        public List<HlpItem> HlpItems { get; } = new List<HlpItem>();

        /// <summary>
        /// Leaves every band of the current channel out of the curve.
        /// </summary>
        public bool AllByPass
        {
            get { return _allByPass; }
            set { _allByPass = value; Invalidate(); }
        }

        /// <summary>
        /// Current band.
        /// </summary>
        public int CurrEqIndex
        {
            get { return _currEqIndex; }
            set { _currEqIndex = value; Invalidate(); }
        }

        public Select SelectType
        {
            get { return _selectType; }
            set { _selectType = value; Invalidate(); }
        }

        /// <summary>
        /// Index in HlpItems of the current filter handle.
        /// </summary>
        public int SelectedHlpIndex { get; set; }

        public HlpItem SelectedHlpItem
        {
            get { return SelectedHlpIndex >= 0 && SelectedHlpIndex < HlpItems.Count ? HlpItems[SelectedHlpIndex] : null; }
        }
        #endregion

        #region Appearance and behaviour
        public Color MainCurveColor
        {
            get { return _mainCurveColor; }
            set { _mainCurveColor = value; Invalidate(); }
        }

        /// <summary>
        /// Handle colour of the current band or filter.
        /// </summary>
        public Color ActiveItemColor { get; set; } = Color.Yellow;

        /// <summary>
        /// Outline of the handles; a bypassed handle is only this outline.
        /// </summary>
        public Color ItemColor { get; set; } = Color.FromArgb(199, 210, 216);

        /// <summary>
        /// When true band i is filled with PeqBtnColorList[i] instead of its BackColor.
        /// </summary>
        public bool ItemDiffColor { get; set; }
        public List<Color> PeqBtnColorList { get; set; } = new List<Color>();

        /// <summary>
        /// When false only the current band's handle is shown.
        /// </summary>
        public bool AllVisible { get; set; } = true;
        public Size EqItemSize { get; set; } = new Size(6, 6);
        public Size HlpItemSize { get; set; } = new Size(10, 10);
        public PointStyle PStyte { get; set; }
        public OprateType EqType { get; set; }
        public EqStyle FormStyle { get; set; }

        /// <summary>
        /// Decade lines and the 0 dB line.
        /// </summary>
        public Color BrightLineColor { get; set; } = Color.FromArgb(93, 107, 118);

        /// <summary>
        /// The other grid lines.
        /// </summary>
        public Color DarkLineColor { get; set; } = Color.FromArgb(93, 107, 118);

        /// <summary>
        /// Frame of the table and the axis labels (drawn in Font).
        /// </summary>
        public Color TickColor { get; set; } = Color.FromArgb(199, 210, 216);

        /// <summary>
        /// Font and colour of the channel name (Text).
        /// </summary>
        public Font ChnFont { get; set; } = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold);
        public Color ChnFontColor { get; set; } = Color.White;

        /// <summary>
        /// Colour of the drag readout (TextFont) and the handle labels (BtnTextFont).
        /// </summary>
        public Color FontColor { get; set; } = SystemColors.ControlText;
        public Font TextFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8.25F);
        public Font BtnTextFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8F);

        /// <summary>
        /// Draws each handle's Text above it.
        /// </summary>
        public bool IsDrawText { get; set; }

        /// <summary>
        /// Decimal places of the frequency in the drag readout.
        /// </summary>
        public int FcPlaces { get; set; }

        /// <summary>
        /// Draws the phase (dotted, -180..180 degrees over the table height) under each curve.
        /// </summary>
        public bool ShowPhase { get; set; }

        /// <summary>
        /// Gain range a band handle can be dragged over.
        /// </summary>
        public float MaxGain { get; set; } = 15;
        public float MinGain { get; set; } = -15;

        /// <summary>
        /// Gain range of the axis.
        /// </summary>
        public float MaxTickGain { get; set; } = 18;
        public float MinTickGain { get; set; } = -18;

        /// <summary>
        /// Number of gain rows of the grid.
        /// </summary>
        public int DecCount { get; set; } = 12;

        /// <summary>
        /// Every TickStept-th gain line is labelled.
        /// </summary>
        public int TickStept { get; set; } = 2;

        /// <summary>
        /// Gain change of the current band per mouse wheel notch.
        /// </summary>
        public float SteptGain { get; set; } = 3;

        /// <summary>
        /// Margins between the control's edge and the table.
        /// </summary>
        public float TableLeft { get; set; } = 35;
        public float TableTop { get; set; } = 8;
        public float TableRight { get; set; } = 10;
        public float TableBottom { get; set; } = 20;

        /// <summary>
        /// Kept for the designer; the graph has no context menu.
        /// </summary>
        public bool ShowLockMenu { get; set; }
        #endregion

        #region Setting the curve
        public void SetEq(int index, byte type, uint fc, float gain, float q, byte bypass)
        {
            MainPeqList[index] = new Peq { Type = type, Fc = fc, Gain = gain, Q = q, Bypass = bypass };
            foreach (EqItem item in EqItems.Where(i => i.EqIndex == index))
            {
                item.Type = type;
                item.Fc = fc;
                item.Gain = gain;
                item.Q = q;
                item.Bypass = bypass;
            }
            Invalidate();
        }

        /// <summary>
        /// Sets band index of the overlaid channel chnIndex, whose array must be in PeqList.
        /// </summary>
        public void SetOtherEq(int chnIndex, int index, byte type, uint fc, float gain, float q, byte bypass)
        {
            PeqList[chnIndex][index] = new Peq { Type = type, Fc = fc, Gain = gain, Q = q, Bypass = bypass };
            Invalidate();
        }

        public void SetEqBypass(int index, byte bypass)
        {
            MainPeqList[index].Bypass = bypass;
            foreach (EqItem item in EqItems.Where(i => i.EqIndex == index)) item.Bypass = bypass;
            Invalidate();
        }

        /// <summary>
        /// Sets the current channel's high-pass (HorL "H") or low-pass ("L"); typeCode as in Hlp.Code.
        /// </summary>
        public void SetHlp(string HorL, uint fc, byte typeCode, byte bypass)
        {
            SetFilter(MainHLpList, HorL, fc, typeCode, bypass);
            foreach (HlpItem item in HlpItems.Where(i => i.HorL == HorL))
            {
                item.Fc = fc;
                item.Type = (byte)(typeCode >> 4);
                item.Slope = (typeCode & 0x0F) * 6;
                item.Bypass = bypass;
            }
        }

        /// <summary>
        /// Sets a filter of the overlaid channel chnIndex, whose pair must be in HLpList.
        /// </summary>
        public void SetOtherHlp(int chnIndex, string HorL, uint fc, byte typeCode, byte bypass)
        {
            SetFilter(HLpList[chnIndex], HorL, fc, typeCode, bypass);
        }

        private void SetFilter(Hlp[] pair, string HorL, uint fc, byte typeCode, byte bypass)
        {
            Hlp h = pair[HorL == "H" ? 0 : 1];
            h.Fc = fc;
            h.Code = typeCode;
            h.Bypass = bypass;
            Invalidate();
        }
        #endregion

        #region Response
        /// <summary>
        /// Gain in dB, and phase in degrees, of a channel at freq: each band not bypassed as an RBJ
        /// peaking biquad at 48 kHz (none when allBypass) plus each filter not bypassed, analytic in s.
        /// OnPaint draws the curves and places the filter handles with it.
        /// </summary>
        internal static double ResponseDb(double freq, Peq[] peqs, Hlp[] hlps, bool allBypass, out double phase)
        {
            double db = 0, n2, d2;
            phase = 0;
            double w = 2 * Math.PI * freq / SampleRate;
            if (peqs != null && !allBypass)
                foreach (Peq p in peqs)
                {
                    if (p == null || p.Bypass != 0 || p.Gain == 0 || p.Q <= 0) continue;
                    double a = Math.Pow(10, p.Gain / 40), w0 = 2 * Math.PI * p.Fc / SampleRate;
                    double al = Math.Sin(w0) / (2 * p.Q), c = -2 * Math.Cos(w0);
                    phase += Arg(1 + al * a, c, 1 - al * a, w, out n2) - Arg(1 + al / a, c, 1 - al / a, w, out d2);
                    db += 10 * Math.Log10(n2 / d2);
                }
            if (hlps != null)
                foreach (Hlp h in hlps)
                {
                    double[] d = h == null || h.Bypass != 0 || h.Fc <= 0 ? null : Denominator(h.Code);
                    if (d == null) continue;
                    // Low-pass H = 1 / D(s) at s = j f/Fc; the high-pass takes s = Fc/(j f) = j (-Fc/f).
                    double om = h.Type == 0 ? -h.Fc / freq : freq / h.Fc, re = 0, im = 0, pw = 1;
                    for (int k = 0; k < d.Length; k++, pw *= om)
                    {
                        double t = d[k] * pw * (k % 4 < 2 ? 1 : -1);
                        if (k % 2 == 0) re += t; else im += t;
                    }
                    db -= 10 * Math.Log10(re * re + im * im);
                    phase -= Math.Atan2(im, re);
                }
            phase = phase * 180 / Math.PI;
            phase -= 360 * Math.Floor((phase + 180) / 360);
            return db;
        }

        /// <summary>
        /// Phase of b0 + b1 z^-1 + b2 z^-2 at z = e^jw, and its squared magnitude.
        /// </summary>
        private static double Arg(double b0, double b1, double b2, double w, out double mag2)
        {
            double re = b0 + b1 * Math.Cos(w) + b2 * Math.Cos(2 * w), im = -(b1 * Math.Sin(w) + b2 * Math.Sin(2 * w));
            mag2 = re * re + im * im;
            return Math.Atan2(im, re);
        }

        /// <summary>
        /// Denominator D(s) of the low-pass prototype (cut-off 1 rad/s) of a type code, as coefficients
        /// of rising powers with D(0) = 1; null for order 0. Linkwitz of even order n is ButterWorth n/2
        /// squared (-6 dB at Fc), of odd order ButterWorth n; Bessel poles are the phase-matched ones.
        /// </summary>
        internal static double[] Denominator(byte code)
        {
            int family = code >> 4, n = code & 0x0F;
            if (n == 0) return null;
            if (family == 2 && n % 2 == 0)
            {
                double[] half = Denominator((byte)(n / 2));
                return Mul(half, half);
            }
            if (family == 1)
            {
                // Reverse Bessel polynomial a_k s^k, taken at s * a0^(1/n) and divided by a0.
                double[] d = new double[n + 1];
                double a0 = Fact(2 * n) / (Math.Pow(2, n) * Fact(n)), s = Math.Pow(a0, 1.0 / n);
                for (int k = 0; k <= n; k++)
                    d[k] = Fact(2 * n - k) / (Math.Pow(2, n - k) * Fact(k) * Fact(n - k)) * Math.Pow(s, k) / a0;
                return d;
            }
            double[] bw = n % 2 == 1 ? new double[] { 1, 1 } : new double[] { 1 };
            for (int k = 0; k < n / 2; k++)
                bw = Mul(bw, new double[] { 1, 2 * Math.Sin(Math.PI * (2 * k + 1) / (2 * n)), 1 });
            return bw;
        }

        private static double[] Mul(double[] a, double[] b)
        {
            double[] r = new double[a.Length + b.Length - 1];
            for (int i = 0; i < a.Length; i++)
                for (int j = 0; j < b.Length; j++) r[i + j] += a[i] * b[j];
            return r;
        }

        private static double Fact(int n)
        {
            double f = 1;
            for (int i = 2; i <= n; i++) f *= i;
            return f;
        }
        #endregion

        #region Mapping
        private RectangleF Table
        {
            get { return new RectangleF(TableLeft, TableTop, Width - TableLeft - TableRight, Height - TableTop - TableBottom); }
        }

        /// <summary>
        /// Pixel x of a frequency, clamped to 20 Hz..20 kHz.
        /// </summary>
        internal float XOf(double freq)
        {
            RectangleF t = Table;
            freq = Math.Max(MinFreq, Math.Min(MaxFreq, freq));
            return t.Left + (float)(Math.Log(freq / MinFreq) / Math.Log(MaxFreq / MinFreq)) * t.Width;
        }

        internal double FreqAt(float x)
        {
            RectangleF t = Table;
            double f = MinFreq * Math.Pow(MaxFreq / MinFreq, (x - t.Left) / t.Width);
            return Math.Max(MinFreq, Math.Min(MaxFreq, f));
        }

        /// <summary>
        /// Pixel y of a gain, clamped to the axis.
        /// </summary>
        internal float YOf(double db)
        {
            RectangleF t = Table;
            db = Math.Max(MinTickGain, Math.Min(MaxTickGain, db));
            return t.Top + (float)((MaxTickGain - db) / (MaxTickGain - MinTickGain)) * t.Height;
        }

        internal double GainAt(float y)
        {
            RectangleF t = Table;
            return MaxTickGain - (y - t.Top) / t.Height * (MaxTickGain - MinTickGain);
        }

        private static RectangleF Around(float x, float y, Size s)
        {
            return new RectangleF(x - s.Width / 2F, y - s.Height / 2F, s.Width, s.Height);
        }

        /// <summary>
        /// Puts each handle at its band's Fc and gain, or its filter's Fc on the main curve.
        /// </summary>
        private void PlaceItems()
        {
            double ph;
            foreach (EqItem item in EqItems)
            {
                item.Rectangle = Around(XOf(item.Fc), YOf(item.Gain), EqItemSize);
                item.IsSelect = _selectType == Select.Peq && item.EqIndex == _currEqIndex;
            }
            for (int i = 0; i < HlpItems.Count; i++)
            {
                HlpItem h = HlpItems[i];
                h.Rectangle = Around(XOf(h.Fc), YOf(ResponseDb(h.Fc, MainPeqList, MainHLpList, _allByPass, out ph)), HlpItemSize);
                h.IsSelect = _selectType == Select.Hlp && i == SelectedHlpIndex;
            }
        }

        private bool Shown(EqItem item)
        {
            return AllVisible || item.IsSelect;
        }

        private static bool Hit(RectangleF r, Point p)
        {
            r.Inflate(3, 3);
            return r.Contains(p);
        }
        #endregion

        #region Mouse
        private void Raise(EventHandler h)
        {
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || EqType != OprateType.Oprate) return;
            PlaceItems();
            // The handle drawn on top is the one pressed: band handles are drawn after the filters.
            EqItem handle = EqItems.LastOrDefault(i => Shown(i) && Hit(i.Rectangle, e.Location));
            if (handle != null)
            {
                _drag = handle;
                handle.MouseState = ControlState.Pressed;
                _selectType = Select.Peq;
                CurrEqIndex = handle.EqIndex;
                Raise(EqPressed);
                return;
            }
            HlpItem h = HlpItems.LastOrDefault(i => i.Visible && Hit(i.Rectangle, e.Location));
            if (h == null) return;
            _drag = h;
            h.MouseState = ControlState.Pressed;
            SelectedHlpIndex = HlpItems.IndexOf(h);
            SelectType = Select.Hlp;
            Raise(HLpPressed);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            EqItem handle = _drag as EqItem;
            HlpItem h = _drag as HlpItem;
            if (handle != null)
            {
                Peq p = MainPeqList[handle.EqIndex];
                if (FormStyle == EqStyle.PEQ) p.Fc = (uint)Math.Round(FreqAt(e.X));
                p.Gain = (float)Math.Round(Math.Max(MinGain, Math.Min(MaxGain, GainAt(e.Y))), 1);
                handle.Fc = p.Fc;
                handle.Gain = p.Gain;
                Invalidate();
                Raise(PeqMoved);
            }
            else if (h != null)
            {
                Hlp f = MainHLpList[h.HorL == "H" ? 0 : 1];
                float fc = (float)Math.Round(FreqAt(e.X));
                // The high-pass never passes the low-pass, nor the low-pass the high-pass.
                f.Fc = h.HorL == "H" ? Math.Min(fc, MainHLpList[1].Fc) : Math.Max(fc, MainHLpList[0].Fc);
                h.Fc = (uint)f.Fc;
                Invalidate();
                Raise(HlpMoved);
            }
            else
            {
                // Hover: the handle under the pointer is marked, the others cleared.
                bool changed = false;
                foreach (EqItem i in EqItems) changed |= Hover(i.MouseState, Shown(i) && Hit(i.Rectangle, e.Location), s => i.MouseState = s);
                foreach (HlpItem i in HlpItems) changed |= Hover(i.MouseState, i.Visible && Hit(i.Rectangle, e.Location), s => i.MouseState = s);
                if (changed) Invalidate();
            }
        }

        private static bool Hover(ControlState old, bool over, Action<ControlState> set)
        {
            ControlState s = over ? ControlState.Hover : ControlState.Normal;
            set(s);
            return s != old;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            object dragged = _drag;
            _drag = null;
            if (dragged == null) return;
            if (dragged is EqItem)
            {
                ((EqItem)dragged).MouseState = ControlState.Normal;
                Raise(EqMouseUp);
            }
            else
            {
                ((HlpItem)dragged).MouseState = ControlState.Normal;
                Raise(HlpMouseUp);
            }
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            foreach (EqItem i in EqItems) i.MouseState = ControlState.Normal;
            foreach (HlpItem i in HlpItems) i.MouseState = ControlState.Normal;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (EqType != OprateType.Oprate || _selectType != Select.Peq || _drag != null) return;
            Peq p = MainPeqList[_currEqIndex];
            float g = Math.Max(MinGain, Math.Min(MaxGain, p.Gain + Math.Sign(e.Delta) * SteptGain));
            if (g == p.Gain) return;
            SetEq(_currEqIndex, p.Type, p.Fc, g, p.Q, p.Bypass);
            Raise(PeqMoved);
        }
        #endregion

        #region Painting
        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            RectangleF t = Table;
            if (_initializing || t.Width <= 1 || t.Height <= 1) return;
            DrawGrid(g, t);
            using (Brush b = new SolidBrush(ChnFontColor)) g.DrawString(Text, ChnFont, b, t.Left + 4, t.Top + 2);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (int k in PeqList.Keys.Union(HLpList.Keys))
            {
                Peq[] peqs;
                Hlp[] hlps;
                Color c;
                PeqList.TryGetValue(k, out peqs);
                HLpList.TryGetValue(k, out hlps);
                if (!ColorList.TryGetValue(k, out c)) c = ForeColor;
                DrawCurve(g, t, peqs, hlps, false, c, 1F);
            }
            DrawCurve(g, t, MainPeqList, MainHLpList, _allByPass, _mainCurveColor, 2F);
            PlaceItems();
            for (int i = 0; i < HlpItems.Count; i++)
            {
                HlpItem h = HlpItems[i];
                if (h.Visible) DrawHandle(g, h.Rectangle, null, h.IsSelect ? ActiveItemColor : h.BackColor, h.Bypass != 0, h.MouseState, h.Text);
            }
            foreach (EqItem handle in EqItems.Where(Shown))
            {
                Image img = handle.IsSelect ? (handle.MouseState == ControlState.Hover ? handle.SelectedHoverImage : handle.SelectedImage)
                    : handle.MouseState == ControlState.Hover ? handle.HoverImage : handle.NorImage;
                Color c = handle.IsSelect ? ActiveItemColor
                    : ItemDiffColor && handle.EqIndex < PeqBtnColorList.Count ? PeqBtnColorList[handle.EqIndex] : handle.BackColor;
                DrawHandle(g, handle.Rectangle, img, c, handle.Bypass != 0 || _allByPass, handle.MouseState, handle.Text);
            }
            DrawReadout(g, t);
        }

        /// <summary>
        /// Gain rows (DecCount, every TickStept-th labelled), frequency lines at 1..9 x each decade
        /// (labelled at 2, 5 and 10 x), and the frame.
        /// </summary>
        private void DrawGrid(Graphics g, RectangleF t)
        {
            using (Pen dark = new Pen(DarkLineColor), bright = new Pen(BrightLineColor), frame = new Pen(TickColor))
            using (Brush tb = new SolidBrush(TickColor))
            using (StringFormat top = new StringFormat { Alignment = StringAlignment.Center })
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                for (double dec = 10; dec < MaxFreq; dec *= 10)
                    for (int m = 1; m <= 9; m++)
                    {
                        double f = dec * m;
                        if (f < MinFreq || f > MaxFreq) continue;
                        float x = XOf(f);
                        g.DrawLine(m == 1 ? bright : dark, x, t.Top, x, t.Bottom);
                        if (m == 1 || m == 2 || m == 5)
                            g.DrawString(f < 1000 ? f.ToString() : f / 1000 + "k", Font, tb, x, t.Bottom + 2, top);
                    }
                for (int i = 0; i <= DecCount; i++)
                {
                    double db = MaxTickGain - (double)(MaxTickGain - MinTickGain) * i / Math.Max(1, DecCount);
                    float y = YOf(db);
                    g.DrawLine(Math.Abs(db) < 1e-6 ? bright : dark, t.Left, y, t.Right, y);
                    if (TickStept > 0 && i % TickStept == 0) g.DrawString(db.ToString("0"), Font, tb, t.Left - 2, y, right);
                }
                g.DrawRectangle(frame, t.X, t.Y, t.Width, t.Height);
            }
        }

        private void DrawCurve(Graphics g, RectangleF t, Peq[] peqs, Hlp[] hlps, bool allBypass, Color color, float width)
        {
            int n = (int)t.Width + 1;
            PointF[] gain = new PointF[n], phase = new PointF[n];
            for (int i = 0; i < n; i++)
            {
                float x = t.Left + i;
                double ph, db = ResponseDb(FreqAt(x), peqs, hlps, allBypass, out ph);
                gain[i] = new PointF(x, YOf(db));
                phase[i] = new PointF(x, t.Top + (float)(180 - ph) / 360F * t.Height);
            }
            using (Pen p = new Pen(color, width))
            {
                g.DrawLines(p, gain);
                if (!ShowPhase) return;
                p.Width = 1;
                p.DashStyle = DashStyle.Dot;
                g.DrawLines(p, phase);
            }
        }

        /// <summary>
        /// A handle: its image, else a filled (hollow when bypassed) circle or square outlined in
        /// ItemColor, grown by 2 px under the mouse; its text above it when IsDrawText.
        /// </summary>
        private void DrawHandle(Graphics g, RectangleF r, Image img, Color fill, bool hollow, ControlState state, string text)
        {
            if (state != ControlState.Normal) r.Inflate(2, 2);
            if (img != null) g.DrawImage(img, r);
            else
                using (Brush b = new SolidBrush(fill))
                using (Pen p = new Pen(ItemColor))
                {
                    bool circle = PStyte == PointStyle.CirclePoint;
                    if (!hollow)
                    {
                        if (circle) g.FillEllipse(b, r); else g.FillRectangle(b, r);
                    }
                    if (circle) g.DrawEllipse(p, r); else g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
                }
            if (IsDrawText && !string.IsNullOrEmpty(text))
                using (Brush b = new SolidBrush(FontColor))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                    g.DrawString(text, BtnTextFont, b, r.X + r.Width / 2, r.Top, sf);
        }

        /// <summary>
        /// While a handle is dragged, its values at the table's top right in TextFont.
        /// </summary>
        private void DrawReadout(Graphics g, RectangleF t)
        {
            string s;
            string fmt = "F" + Math.Max(0, FcPlaces);
            if (_drag is EqItem)
            {
                Peq p = MainPeqList[((EqItem)_drag).EqIndex];
                s = string.Format("{0} Hz  {1:0.0} dB  Q {2:0.00}", p.Fc.ToString(fmt), p.Gain, p.Q);
            }
            else if (_drag is HlpItem)
                s = string.Format("{0} {1} Hz", ((HlpItem)_drag).HorL, MainHLpList[((HlpItem)_drag).HorL == "H" ? 0 : 1].Fc.ToString(fmt));
            else
                return;
            SizeF size = g.MeasureString(s, TextFont);
            using (Brush b = new SolidBrush(FontColor)) g.DrawString(s, TextFont, b, t.Right - size.Width - 4, t.Top + 2);
        }
        #endregion
    }
}
