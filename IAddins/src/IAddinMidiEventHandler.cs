/*
 * Callback that receives a MIDI event's time, kind, channel and two parameters.
 */
namespace IAddins {
    public interface IAddinMidiEventHandler
    {
        void HandleMidiEvent(int msecEvent, int evkind, int iChan, int iParm1, int iParm2);
    }
}
