namespace IAddins
{
    /// <summary>
    /// Property of a MIDI device, queried through IStudio.MidiDevPropOutInt and MidiDevPropOutStr.
    /// </summary>
    public enum midiDeviceProp
    {
    }
}
