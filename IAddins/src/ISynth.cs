/*
 * Declares the contract a synthesizer add-in offers its host. It covers startup from a studio
 * object, a port and a patch-library path; patch-library access; bank, channel, zone, patch and
 * drum queries and edits; and saving. Every bool on the interface is marshalled as a single byte,
 * so unmanaged callers see a one-byte boolean rather than a wider default.
 */
namespace IAddins
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public interface ISynth
    {
        // Starts the synthesizer.
        [return: MarshalAs(UnmanagedType.U1)]
        bool InitSynth(IStudio studio, string strSynthIdForErrs, object port, string strPathPatchlib);
        // Gets the Patch Library.
        object GetPatchLib();
        // Gets the Patch Library form.
        Form GetPatchLibForm();
        // Saves the synth.
        [return: MarshalAs(UnmanagedType.U1)]
        bool Save();
        string Path { get; set; }
        string SynthName { get; set; }
        int BankActive { get; set; }
        int BankSelMethod { get; set; }
        /// <summary>
        /// The getter's return value and the setter's parameter each carry their own one-byte
        /// marshalling attribute, because the value crosses the boundary separately in each
        /// direction.
        /// </summary>
        bool Modified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        int Transpose { get; set; }
        int MsecLatency { get; set; }
        int Attr();
        int BankCount();
        int PatchCount();
        int BankNum(int iBank);
        /// <summary>
        /// Only the enabled flag is a one-byte bool here; the result comes back as an int.
        /// </summary>
        int SetChanEnabled(int iChan, [MarshalAs(UnmanagedType.U1)] bool fEnabled);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetChanEnabled(int iChan);
        int GetChanBankProg(int iChan);
        int SetChanBankProg(int iChan, int iBankProg);
        int SetChanVol(int iChan, int iVol);
        int GetChanVol(int iChan);
        [return: MarshalAs(UnmanagedType.U1)]
        bool LoadProgToPatch(int iProg, int iPatch);
        [return: MarshalAs(UnmanagedType.U1)]
        bool StorePatchToProg(int iPatch, int iProg);
        /// <summary>
        /// Minimum, maximum and default all come back through ref parameters in one call, so the
        /// caller must initialise all three before calling.
        /// </summary>
        void ControllerMinMaxDefault(int iCtrl, ref int min, ref int max, ref int iDefaultValue);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSfontSynth();
        int ZoneCount();
        void SetZoneChan(int iZone, int iValue);
        int GetZoneChan(int iZone);
        int GetZoneNoteLow(int iZone);
        void SetZoneNoteLow(int iZone, int iValue);
        int GetZoneNoteHigh(int iZone);
        void SetZoneNoteHigh(int iZone, int iValue);
        int GetZoneTranspose(int iZone);
        void SetZoneTranspose(int iZone, int iValue);
        string SynthProps();
        string GetPercBankProgName(int iProg);
        /// <summary>
        /// The int return and the ref hr are two separate outputs from a single call.
        /// </summary>
        int PatchNew(string PatchName, int iFamily, ref int hr);
        int SetPatchFamily(int iPatch, int iFamily);
        int GetPatchFamily(int iPatch);
        string GetPatchName(int iPatch);
        int SetPatchName(int iPatch, string strName);
        string GetPatchDescription(int iPatch);
        int SetPatchDescription(int iPatch, string strNewValue);
        void LoadBank(string strPath);
        string ControllerName(int iCtrl);
        string PatchNoteName(int iPatch, int iNote);
        int DrumChan { get; set; }
        [return: MarshalAs(UnmanagedType.U1)]
        bool PatchIsDrum(int iPatch);
        /// <summary>
        /// Note number and name both return through ref parameters rather than a return value.
        /// </summary>
        void DrumInfo(int iBankProg, int iDrum, ref int iNote, ref string strName);
    }
}
