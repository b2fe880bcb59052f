using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Base of the pages. They are hosted inside other windows with a transparent background,
    /// which a Form accepts only with this style set.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
