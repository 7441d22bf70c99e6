/*
 * Defines what an add-in exposes to its host: Init receives an IStudio, and the bool results and
 * the QuerySave flag are marshalled as one-byte values through UnmanagedType.U1.
 */
using System.Runtime.InteropServices;

namespace IAddins {
    public interface IAddin {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Init(IStudio studio);
        void Terminate();
        [return: MarshalAs(UnmanagedType.U1)]
        bool QuerySave([MarshalAs(UnmanagedType.U1)] bool fForce);
        void RegisterMenusAndPages();
        void DispatchMenu(int iTag);
        [return: MarshalAs(UnmanagedType.U1)]
        bool CanShowPage(int iPageActive, int iPageNext);
        [return: MarshalAs(UnmanagedType.U1)]
        bool CanHidePage(int iPageActive, int iPageNext);
        void ShowPage(int iPage);
    }
}
