/*
 * Font description whose name, size, character set, code page, style and System.Drawing Font can
 * all be read and written. Clone returns another IFontAttrs, and ShowFontDialog's bool is
 * marshalled as one byte.
 */
namespace IAddins {
    using System.Runtime.InteropServices;
    using System.Drawing;

    public interface IFontAttrs
    {
        string GetLink();
        IFontAttrs Clone();
        string Name
        {
            get;
            set;
        }
        float Size
        {
            get;
            set;
        }
        byte CharSet
        {
            get;
            set;
        }
        int Codepage
        {
            get;
            set;
        }
        FontStyle Style
        {
            get;
            set;
        }
        Font Font
        {
            get;
            set;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowFontDialog();
    }
}
