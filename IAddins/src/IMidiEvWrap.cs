/*
 * Read-only MIDI event properties, with a one-byte IsValid getter and two Advance methods, one of
 * them filtered by event kind.
 */
using System.Runtime.InteropServices;

namespace IAddins
{
    public interface IMidiEvWrap
    {
        int Kind { get; }
        int Time { get; }
        int Parm1 { get; }
        int Duration { get; }
        bool IsValid { [return: MarshalAs(UnmanagedType.U1)] get; }
        int AdvanceToNextEvent();
        int AdvanceToNext(int evkind);
    }
}
