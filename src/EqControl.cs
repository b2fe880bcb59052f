using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppRes;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// Slider of one PEQ band, built like HlpControl: value box on top, slider, bypass button
    /// below. It edits Gain, Fc or Q as ValueType says; setting a value by code raises nothing.
    /// </summary>
    public class EqControl : PictureBox
    {
        /// <summary>Band value the slider and box edit.</summary>
        public enum ChangeType
        {
            Gain,
            Fc,
            Q
        }

        #region 变量
        private const float FcMin = 20f, FcMax = 20000f, QMin = 0.2f, QMax = 20f;
        private readonly SelectButton btnBypass = new SelectButton();
        private readonly MyNewTrackBar tBar = new MyNewTrackBar();
        private readonly UpDownText upText = new UpDownText();
        private ChangeType _type = ChangeType.Gain;
        private float _gain, _q = 1f, _min = -15f, _max = 15f, _default;
        private uint _fc = 1000;
        private byte _bypass;
        private bool _peq = true;
        #endregion

        #region 事件
        /// <summary>Raised when the user changes Gain, Fc, Q or Bypass.</summary>
        public event EventHandler ValueChanged;

        /// <summary>Raised when the mouse is released on the slider.</summary>
        public event MouseEventHandler BarMouseUp;
        #endregion

        public EqControl()
        {
            // Selectable, so a press or Focus() gives it the focus (GotFocus) and the arrow keys.
            SetStyle(ControlStyles.Selectable, true);
            tBar.Orientation = Orientation.Vertical;
            tBar.BackColor = Color.Transparent;
            tBar.TabStop = false;
            upText.BackColor = Color.Transparent;
            upText.TabStop = false;
            upText.ShowBorder = false;
            upText.TextAlign = HorizontalAlignment.Center;
            upText.TextBoxBackColor = Color.FromArgb(58, 58, 58);
            upText.ForeColor = Color.White;
            // The wheel is handled here in slider steps, not by the box.
            upText.MouseWheelIncrement = 0;
            btnBypass.BackColor = Color.Transparent;
            btnBypass.Font = new Font("Verdana", 7F, FontStyle.Bold);
            Controls.AddRange(new Control[] { upText, tBar, btnBypass });
            UpDownKeyIncrement = 0.1f;
            LeftRightKeyIncrement = 0.02f;
            MouseWheelIncrement = 0.2f;

            tBar.Scroll += delegate { SetCurrent(FromPos(tBar.Value)); };
            tBar.MouseUp += delegate(object s, MouseEventArgs e) { if (BarMouseUp != null) BarMouseUp(this, e); };
            upText.ValueChanged += delegate { SetCurrent(upText.Value); };
            btnBypass.Click += new EventHandler(btn_Click);
            tBar.MouseWheel += new MouseEventHandler(c_MouseWheel);
            upText.MouseWheel += new MouseEventHandler(c_MouseWheel);
            foreach (Control c in Controls)
                c.MouseDown += new MouseEventHandler(c_MouseDown);
            ApplyType();
            DoLayout();
        }

        #region 属性
        /// <summary>Value the slider and box edit.</summary>
        public ChangeType ValueType { get { return _type; } set { _type = value; ApplyType(); } }

        public float Gain { get { return _gain; } set { _gain = Math.Max(_min, Math.Min(_max, value)); ShowIf(ChangeType.Gain); } }

        /// <summary>Centre frequency, 20..20000 Hz.</summary>
        public uint Fc { get { return _fc; } set { _fc = (uint)Math.Max(FcMin, Math.Min(FcMax, value)); ShowIf(ChangeType.Fc); } }

        /// <summary>Quality factor, 0.2..20.</summary>
        public float Q { get { return _q; } set { _q = Math.Max(QMin, Math.Min(QMax, value)); ShowIf(ChangeType.Q); } }

        /// <summary>1 when the band is bypassed; the button shows it selected and toggles it.</summary>
        public byte Bypass { get { return _bypass; } set { _bypass = value; btnBypass.Selected = value != 0; } }

        /// <summary>Lowest Gain in dB.</summary>
        public float MinValue { get { return _min; } set { _min = value; Gain = _gain; ApplyType(); } }

        /// <summary>Highest Gain in dB.</summary>
        public float MaxValue { get { return _max; } set { _max = value; Gain = _gain; ApplyType(); } }

        /// <summary>Gain a double click on the slider returns to.</summary>
        public float DefaultValue { get { return _default; } set { _default = value; ApplyType(); } }

        /// <summary>False fixes Fc and Q: in those modes the slider and box do not edit.</summary>
        public bool Peq { get { return _peq; } set { _peq = value; ApplyType(); } }

        /// <summary>
        /// Step of the Up/Down keys, in dB of the Gain range; in the Fc and Q modes the slider
        /// moves by the same share of its travel.
        /// </summary>
        public float UpDownKeyIncrement { get; set; }

        /// <summary>Step of the Left/Right keys, counted as UpDownKeyIncrement is.</summary>
        public float LeftRightKeyIncrement { get; set; }

        /// <summary>Step of a wheel notch, counted as UpDownKeyIncrement is.</summary>
        public float MouseWheelIncrement { get; set; }

        /// <summary>Active look of the slider.</summary>
        public bool Activity { get { return tBar.Activity; } set { tBar.Activity = value; } }

        /// <summary>Text of the bypass button.</summary>
        public string IndexText { get { return btnBypass.Text; } set { btnBypass.Text = value; } }

        /// <summary>Font of the value box.</summary>
        public Font TextFont { get { return upText.Font; } set { upText.Font = value; DoLayout(); } }

        public Color ValueForeColor { get { return upText.ForeColor; } set { upText.ForeColor = value; } }

        public Color TrackBarColor { get { return tBar.TrackBarColor; } set { tBar.TrackBarColor = value; } }
        #endregion

        #region 数值
        private float Current
        {
            get { return _type == ChangeType.Fc ? _fc : _type == ChangeType.Q ? _q : _gain; }
        }

        private float ModeMin
        {
            get { return _type == ChangeType.Fc ? FcMin : _type == ChangeType.Q ? QMin : _min; }
        }

        private float ModeMax
        {
            get { return _type == ChangeType.Fc ? FcMax : _type == ChangeType.Q ? QMax : _max; }
        }

        /// <summary>
        /// Slider position of value v: Gain in 0.1 dB, Fc as log10(Hz)*100000 (as HlpControl),
        /// Q as log10(Q)*1000.
        /// </summary>
        private int ToPos(float v)
        {
            if (_type == ChangeType.Fc) return (int)Math.Round(Math.Log10(v) * 100000);
            if (_type == ChangeType.Q) return (int)Math.Round(Math.Log10(v) * 1000);
            return (int)Math.Round(v * 10);
        }

        private float FromPos(int p)
        {
            if (_type == ChangeType.Fc) return (float)Math.Round(Math.Pow(10, p / 100000.0));
            if (_type == ChangeType.Q) return (float)Math.Round(Math.Pow(10, p / 1000.0), 2);
            return p / 10f;
        }

        /// <summary>Sets the slider range, box range and decimals of the current mode.</summary>
        private void ApplyType()
        {
            tBar.Minimum = ToPos(ModeMin);
            tBar.Maximum = ToPos(ModeMax);
            upText.Places = _type == ChangeType.Fc ? 0 : _type == ChangeType.Q ? 2 : 1;
            upText.MinValue = ModeMin;
            upText.MaxValue = ModeMax;
            tBar.DefaultValue = (int)Math.Round(_default * 10);
            tBar.DoubleClickDefault = _type == ChangeType.Gain;
            bool locked = !_peq && _type != ChangeType.Gain;
            tBar.Enabled = !locked;
            upText.ReadOnly = locked;
            ShowIf(_type);
        }

        /// <summary>Shows the current value on the slider and box when type is the current mode.</summary>
        private void ShowIf(ChangeType type)
        {
            if (type != _type) return;
            tBar.Value = ToPos(Current);
            upText.Value = Current;
        }

        /// <summary>
        /// Sets the current mode's value (clamped) as a user change, which raises ValueChanged
        /// when the value differs.
        /// </summary>
        private void SetCurrent(float v)
        {
            float old = Current;
            if (_type == ChangeType.Fc) Fc = (uint)Math.Round(Math.Max(FcMin, v));
            else if (_type == ChangeType.Q) Q = v;
            else Gain = (float)Math.Round(v, 1);
            if (Current != old && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A user step of inc dB, taken as the same share of the slider travel in every mode and
        /// at least one slider step.
        /// </summary>
        private void StepBy(float inc)
        {
            if (!tBar.Enabled || inc == 0) return;
            double share = Math.Abs(inc) / (_max - _min) * (tBar.Maximum - tBar.Minimum);
            int d = Math.Max(1, (int)Math.Round(share)) * Math.Sign(inc);
            SetCurrent(FromPos(Math.Max(tBar.Minimum, Math.Min(tBar.Maximum, ToPos(Current) + d))));
        }
        #endregion

        #region 鼠标与按键
        private void btn_Click(object sender, EventArgs e)
        {
            // The click has already toggled Selected.
            _bypass = (byte)(btnBypass.Selected ? 1 : 0);
            if (ValueChanged != null) ValueChanged(this, e);
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // The value box keeps the focus for typing; any other press focuses this control.
            if (sender != upText) Focus();
            OnMouseDown(e);
        }

        private void c_MouseWheel(object sender, MouseEventArgs e)
        {
            // Handled, so the notch goes no further; the slider adds its own step only when this
            // leaves it where it was.
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null) h.Handled = true;
            StepBy(Math.Sign(e.Delta) * MouseWheelIncrement);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Mono passes a notch for a focused child to its parents first; the child's handler
            // takes it.
            if (!ContainsFocus || Focused) c_MouseWheel(this, e);
            base.OnMouseWheel(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up: StepBy(UpDownKeyIncrement); return true;
                case Keys.Down: StepBy(-UpDownKeyIncrement); return true;
                case Keys.Right: StepBy(LeftRightKeyIncrement); return true;
                case Keys.Left: StepBy(-LeftRightKeyIncrement); return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 布局
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            DoLayout();
        }

        /// <summary>Box across the top, button at the bottom, slider between them, all centred.</summary>
        private void DoLayout()
        {
            int boxH = Math.Max(18, upText.Font.Height + 2), btnW = Math.Min(Width, 26), btnH = 18;
            upText.SetBounds(0, 0, Width, boxH);
            btnBypass.SetBounds((Width - btnW) / 2, Height - btnH, btnW, btnH);
            tBar.SetBounds((Width - 15) / 2, boxH + 2, 15, Math.Max(1, Height - btnH - boxH - 6));
        }
        #endregion
    }
}
