using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// How a MyLable draws its text.
    /// </summary>
    public enum TextStyle
    {
        Normal,
        Shadow
    }

    /// <summary>
    /// Label whose text is drawn plain or with a dark shadow one pixel down and right.
    /// </summary>
    public class MyLable : Label
    {
        private TextStyle _textStyle = TextStyle.Normal;

        public TextStyle TextStyle
        {
            get { return _textStyle; }
            set { _textStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_textStyle == TextStyle.Normal)
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags f = TextFlags.Of(TextAlign);
            Rectangle r = ClientRectangle;
            r.Offset(1, 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, ControlPaint.DarkDark(ForeColor), f);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, f);
        }
    }

    /// <summary>
    /// Text placement shared by the drawn buttons and labels.
    /// </summary>
    public static class TextFlags
    {
        /// <summary>
        /// TextRenderer flags that place one line of text as the alignment says.
        /// </summary>
        public static TextFormatFlags Of(ContentAlignment a)
        {
            int v = (int)a;
            TextFormatFlags f = TextFormatFlags.SingleLine;
            if ((v & 0x444) != 0) f |= TextFormatFlags.Right;
            else if ((v & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter;
            if ((v & 0x700) != 0) f |= TextFormatFlags.Bottom;
            else if ((v & 0x070) != 0) f |= TextFormatFlags.VerticalCenter;
            return f;
        }
    }
}
