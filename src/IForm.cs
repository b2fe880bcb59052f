using System.Drawing;

namespace AppClient
{
    /// <summary>
    /// A page that shows one output channel of the device model.
    /// </summary>
    public interface IForm
    {
        string Chn { get; set; }
        void InitilFrom();
        void RefreshForm();
    }

    /// <summary>
    /// A page whose sliders take the colour chosen on Frm003.
    /// </summary>
    public interface IColorForm
    {
        void SetColor(Color c);
    }

    /// <summary>
    /// A page whose texts follow the language setting.
    /// </summary>
    public interface ILangForm
    {
        void SetLanguage();
    }
}
