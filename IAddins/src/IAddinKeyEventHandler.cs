/*
 * Callback that receives a Windows Forms key event and a one-byte key-up flag.
 */
namespace IAddins {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public interface IAddinKeyEventHandler
    {
        void HandleKeyEvent(KeyEventArgs e, [MarshalAs(UnmanagedType.U1)] bool fKeyup);
    }
}
