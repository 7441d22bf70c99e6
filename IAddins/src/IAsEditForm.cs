/*
 * Windows Forms base class whose virtual hooks do nothing, except ShowHide, which returns true.
 * Subclasses override only the hooks they need, and IStudio.AddForm accepts instances of this
 * class.
 */
namespace IAddins {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class IAsEditForm : Form
    {
        /// <summary>
        /// The bool result is marshalled as one byte, and this default returns true for any flags
        /// value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ShowHide(int flags)
        {
            return true;
        }

        public virtual void Resized()
        {
        }

        public virtual void SetTrackOrLoop(int iTrack)
        {
        }

        public virtual void UpdatePosition([MarshalAs(UnmanagedType.U1)] bool fForceTop)
        {
        }

        public virtual void DelayScroll()
        {
        }

        public virtual void ResumeScroll()
        {
        }

        public virtual void SelectionClear()
        {
        }

        public IAsEditForm()
        {
        }
    }
}
