using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// Handle of one EQ band on an EqualizerList. It keeps a copy of its band's values, which place it.
    /// </summary>
    public class EqItem
    {
        /// <summary>
        /// Band index in EqualizerList.MainPeqList.
        /// </summary>
        public int EqIndex { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public byte Type { get; set; }
        public uint Fc { get; set; }
        public float Gain { get; set; }
        public float Q { get; set; }

        /// <summary>
        /// 1 when the band is bypassed; the handle is then drawn hollow.
        /// </summary>
        public byte Bypass { get; set; }

        /// <summary>
        /// Fill of the handle when no image is set.
        /// </summary>
        public Color BackColor { get; set; } = Color.FromArgb(199, 210, 216);
        public Image NorImage { get; set; }
        public Image HoverImage { get; set; }
        public Image SelectedImage { get; set; }
        public Image SelectedHoverImage { get; set; }

        /// <summary>
        /// True while this band is the current one.
        /// </summary>
        public bool IsSelect { get; set; }
        public ControlState MouseState { get; set; }

        /// <summary>
        /// Area the handle is drawn in and hit in.
        /// </summary>
        public RectangleF Rectangle { get; set; }

        /// <summary>
        /// Rectangle rounded to whole pixels.
        /// </summary>
        public System.Drawing.Rectangle Rect
        {
            get { return System.Drawing.Rectangle.Round(Rectangle); }
            set { Rectangle = value; }
        }
    }

    /// <summary>
    /// Handle of the high-pass (HorL "H") or low-pass ("L") filter on an EqualizerList.
    /// </summary>
    public class HlpItem
    {
        public int HlpIndex { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// "H" for the high-pass, "L" for the low-pass.
        /// </summary>
        public string HorL { get; set; }
        public uint Fc { get; set; }

        /// <summary>
        /// Filter family: 0 ButterWorth, 1 Bessel, 2 Linkwitz.
        /// </summary>
        public byte Type { get; set; }

        /// <summary>
        /// Slope in dB per octave.
        /// </summary>
        public int Slope { get; set; }
        public byte Bypass { get; set; }
        public Color BackColor { get; set; } = Color.FromArgb(199, 210, 216);
        public bool IsSelect { get; set; }
        public ControlState MouseState { get; set; }
        public RectangleF Rectangle { get; set; }
        public bool Visible { get; set; } = true;
    }
}
