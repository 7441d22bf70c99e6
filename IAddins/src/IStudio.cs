/*
 * Host-side service contract handed to add-ins through IAddin.Init. It covers handler
 * registration, named settings, MIDI and track queries, music theory helpers, logging and layout
 * scaling, plus grouped helpers for list controls, strings, conversions and files. Bool results
 * and arguments are marked MarshalAs U1, so they cross the interop boundary as single bytes. Many
 * methods return extra values through ref parameters, and the string utilities take string
 * pointers, which requires an unsafe context.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IAddins
{
    public interface IStudio
    {
        /// <summary>
        /// These setters are typed to the add-in interfaces IMAudio1, IMAudio2 and IProMix, unlike
        /// the object-typed setters below.
        /// </summary>
        void SetMAudio1Handler(IMAudio1 handler);
        void SetMAudio2Handler(IMAudio2 handler);
        void SetPmixHandler(IProMix handler);
        /// <summary>
        /// SetMidiMgrHandler, SetSheetHandler, SetMultiViewHandler, SetSpMidiHandler and
        /// SetCopyMeHandler accept plain object, so the compiler performs no type check on the
        /// handler passed.
        /// </summary>
        void SetMidiMgrHandler(object handler);
        void SetSheetHandler(object handler);
        void SetMultiViewHandler(object handler);
        void SetSpMidiHandler(object handler);
        void SetCopyMeHandler(object handler);
        /// <summary>
        /// Takes the callback declared by IAddinMidiEventHandler.
        /// </summary>
        void SetMidiHandler(IAddinMidiEventHandler handler);
        string Version();
        /// <summary>
        /// Settings are read and written as strings by property name; GetRegSettingLong instead
        /// takes a caller-supplied int default and returns an int.
        /// </summary>
        string GetRegSetting(string strPropName);
        void SetRegSetting(string strPropName, string strPropValue);
        int GetRegSettingLong(string strPropName, int lDefault);
        /// <summary>
        /// Bit settings are addressed by bit index, and the flag is passed and returned as one
        /// byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool TestRegBit(int iBit);
        void SetRegBitTo(int iBit, [MarshalAs(UnmanagedType.U1)] bool f);
        /// <summary>
        /// fa is passed by ref, so the implementation can hand back a different IFontAttrs
        /// instance; one overload adds a float zoom.
        /// </summary>
        void GetRegFontAttrs(int iFontClass, ref IFontAttrs fa, float zoom);
        void GetRegFontAttrs(int iFontClass, ref IFontAttrs fa);
        void SetRegFontAttrs(int iFontClass, IFontAttrs fa);
        Color GetRegColor(int iClr);
        int GetMidiStatus();
        /// <summary>
        /// PortOfDevice takes a device index and PortDevice takes a port index, so the two look up
        /// in opposite directions.
        /// </summary>
        int PortOfDevice(int iDev);
        int PortDevice(int iPort);
        [return: MarshalAs(UnmanagedType.U1)]
        bool PortIsInternalSynth(int iPort);
        int SynthsOfPort(int iPort);
        string SynthClassName(int iClass);
        /// <summary>
        /// MakeTempSequence and GetSequenceCur return plain object, so callers must cast the result
        /// themselves.
        /// </summary>
        object MakeTempSequence();
        void RestoreOriginalSequence();
        object GetSequenceCur([MarshalAs(UnmanagedType.U1)] bool fTemp);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetMetronomeSilent();
        void SetMetronomeSilent([MarshalAs(UnmanagedType.U1)] bool fSilent);
        void MetronomeStart();
        void MetronomeStop();
        /// <summary>
        /// Both click times are returned through ref parameters rather than as a result.
        /// </summary>
        void MetronomeClickTimes(ref int msecClickPrev, ref int msecClickNext);
        /// <summary>
        /// Both fill methods populate a caller-owned ComboBox instead of returning a list.
        /// </summary>
        void FillFamilyList(ComboBox c);
        void FillProgList(ComboBox cb, int iSynth, int flags, int iFamilyFilter);
        int TrackSynth(int iTrack);
        int TrackProg(int iTrack);
        void SetTrackProg(int iTrack, int iProg, int iChan);
        void SetProgListIndex(ComboBox cb, int iProg);
        [return: MarshalAs(UnmanagedType.U1)]
        bool MidiDeviceIsWaveMapper(int iDev);
        /// <summary>
        /// hr is a ref result code returned alongside the int or string property value.
        /// </summary>
        int MidiDevPropOutInt(int iDev, midiDeviceProp iProp, ref int hr);
        string MidiDevPropOutStr(int iDev, midiDeviceProp iProp, ref int hr);
        string GetTrackAttr(int iTrack, int iAttr);
        void PlayAudioPitch(int iFreq, double Seconds);
        [return: MarshalAs(UnmanagedType.U1)] 
        bool MicrophoneOpen();
        int MicrophoneListenToPitch(int msec);
        void MicrophoneClose();
        string WavePathOfTrack(int iTrack);
        void WaveMixinUnload(int iWaveMix);
        void InvalidateWaveMix();
        /// <summary>
        /// Sample durations are long, while sample positions elsewhere in these interfaces are int.
        /// </summary>
        long SamplesDurationWaveTrack(int iTrack);
        /// <summary>
        /// rc is ref, so the rectangle can be adjusted in place.
        /// </summary>
        void MoveRectWithinScreens(ref Rectangle rc);
        void WaitIgnoreEvents(int msec);
        /// <summary>
        /// Has the same signature as IAddinKeyEventHandler.HandleKeyEvent, so a key event and its
        /// flag can be passed straight through.
        /// </summary>
        void HandleKeyEvent(KeyEventArgs e, [MarshalAs(UnmanagedType.U1)] bool fKeyup);
        void SetMenuTag(int iMenuBarAndItem, int iTag);
        /// <summary>
        /// AddPage returns an int, the same type that ActivatePage and IAddin's page methods take
        /// as iPage.
        /// </summary>
        int AddPage(string caption);
        void ActivatePage(int iPage);
        void ActivateNextPage();
        void AddWin(int iWin);
        /// <summary>
        /// Accepts an IAsEditForm, whose virtual hooks such as ShowHide and UpdatePosition can then
        /// be called by the implementation.
        /// </summary>
        void AddForm(IAsEditForm form);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsFormVisible(int iWin);
        void ShowUrl(string url);
        void SetMainHeight(int iSize);
        int RepeatDrill(string Msg);
        void SetPosition(int ticksPos, [MarshalAs(UnmanagedType.U1)] bool fForceTop);
        void InvalidateWinIfVisible(int iWindow);
        void DoUpdates();
        /// <summary>
        /// Numerator and denominator are set in one call but read back through two separate
        /// getters.
        /// </summary>
        void SetTimeSig1(int iNumerator, int iDenominator);
        int TimeSigNumerator();
        int TimeSigDenominator();
        void FileContentChanged();
        int MaxNotes();
        /// <summary>
        /// Here buttons is a plain int, while AddinMsgBox takes a MessageBoxButtons value.
        /// </summary>
        DialogResult ShowDlgMsg(string strPrompt, int buttons);
        void KybdMouseDownToReleaseKey([MarshalAs(UnmanagedType.U1)] bool fTrue);
        [return: MarshalAs(UnmanagedType.U1)]
        bool KybdResetKeyState();
        void KybdToggleKey(int iNote);
        /// <summary>
        /// DragDropSrc_MouseDown, DragDropSrc_QueryContinueDrag and DragDropSrc_MouseUp match the
        /// Windows Forms event handler signatures; DragDropSrc_MouseMove adds the string to drag,
        /// so it cannot be attached to an event directly.
        /// </summary>
        void DragDropSrc_MouseDown(object sender, MouseEventArgs e);
        void DragDropSrc_MouseMove(object sender, MouseEventArgs e, string strDataDrag);
        void DragDropSrc_QueryContinueDrag(object sender, QueryContinueDragEventArgs e);
        void DragDropSrc_MouseUp(object sender, MouseEventArgs e);
        /// <summary>
        /// Takes crgi values from rgi with a time-unit count and returns an int array;
        /// fVstParamRange is marshalled as one byte.
        /// </summary>
        int[] CompressParamRamp(int crgi, int cTimeUnits, int[] rgi, [MarshalAs(UnmanagedType.U1)] bool fVstParamRange);
        IViewStaffPrint NewViewStaff();
        void SetStaffType(int fType);
        void SetKey(int iKey);
        int StaffXOfTicks(int ticks);
        void BouncingBall(int x, [MarshalAs(UnmanagedType.U1)] bool fUp);
        void StaffTryAgain([MarshalAs(UnmanagedType.U1)] bool fShow);
        void SetTrackStaffStyle(int iTrack, int iStaffStyle);
        /// <summary>
        /// Besides its int result, this method fills iDegree and accidental as short values through
        /// ref.
        /// </summary>
        int IStaffOfNote(int iNote, int iKey, ref short iDegree, ref short accidental);
        int NoteOfIStaff(int iStaff, int iKey);
        int MajorStep(int iStep);
        int MinorStep(int iStep);
        int ParallelMinor(int iKeyMajor);
        int ParallelMajor(int iKeyMinor);
        int RelativeMinor(int iKeyMajor);
        int RelativeMajor(int iKeyMinor);
        int NoteOfDegree(int iDegree, int iKey);
        /// <summary>
        /// The accidental is returned through a ref short alongside the degree.
        /// </summary>
        int DegreeOfNote(int iNote, int iKey, ref short accidental);
        /// <summary>
        /// Chords travel as int values: ChordMake builds one from kind, degree, key, octave and
        /// inversion, and NoteOfChord, ChordDraw, ChordHarmonize and ChordPlay1 take one as input,
        /// while ChordOpen takes it by ref.
        /// </summary>
        int ChordMake(int iKind, int iDegree, int iKey, int iOctave, int inversion);
        int NoteOfChord(int Chord, int iVoiceGet);
        void ChordDraw(int Chord);
        void ChordOpen(ref int Chord);
        int ChordHarmonize(int iNoteSoprano, int chordPrev, int flags, int iKey);
        void ChordPlay1(int Chord, int flags, int iVol, int iVolBassNote, int msecDur); 
        int KeynoteOfKey(int iKey);
        /// <summary>
        /// FreqOfNote and NoteOfFreq convert between an int note and a double frequency.
        /// </summary>
        double FreqOfNote(int iNote);
        int NoteOfFreq(double f);
        [return: MarshalAs(UnmanagedType.U1)] 
        bool SetTrackKind(int iTrack, int iKind);
        [return: MarshalAs(UnmanagedType.U1)] 
        bool IsLoggingActive();
        void LogEntry(string Msg);
        void LogAsNativeEntries();
        /// <summary>
        /// The exception-logging overloads pair the exception with an int ulc; one overload also
        /// takes a string prefix.
        /// </summary>
        void LogException(string strPrefix, Exception ex, int ulc);
        void LogException(Exception ex, int ulc);
        void LogControlClick(Control ctrl);
        void ShowException(string strPrefix, Exception ex, int ulc);
        /// <summary>
        /// The LogEntryCoded overloads drop trailing object parameters one at a time, from five
        /// down to none, so a call passes only as many values as it has.
        /// </summary>
        void LogEntryCoded(int iCode, object vParm1, object vParm2, object vParm3, object vParm4, object vParm5);
        void LogEntryCoded(int iCode, object vParm1, object vParm2, object vParm3, object vParm4);
        void LogEntryCoded(int iCode, object vParm1, object vParm2, object vParm3);
        void LogEntryCoded(int iCode, object vParm1, object vParm2);
        void LogEntryCoded(int iCode, object vParm1);
        void LogEntryCoded(int iCode);
        int TrackCount([MarshalAs(UnmanagedType.U1)] bool fNeverTempSeq);
        int GetSeqDuration();
        /// <summary>
        /// Returns an IMidiEvWrap positioned on a track's events; TrackFirstEventOf narrows the
        /// result by event kind.
        /// </summary>
        IMidiEvWrap TrackFirstEvent(int iTrack);
        IMidiEvWrap TrackFirstEventOf(int iTrack, int evkind);
        /// <summary>
        /// Three insertion variants share track, ticks, kind, channel and two parameters; one
        /// targets the main sequence and one adds flagsEv.
        /// </summary>
        void InsertMidiEvent(int iTrack, int ticks, int evkind, int iChan, int iParm1, int iParm2);
        void InsertMidiEventInMainSeq(int iTrack, int ticks, int evkind, int iChan, int iParm1, int iParm2);
        void InsertMidiEventAndFlags(int iTrack, int ticks, int evkind, int iChan, int iParm1, int iParm2, int flagsEv);
        int TicksPerQNote();
        /// <summary>
        /// MsecOfTicks and TicksOfMsec convert between ticks and milliseconds in opposite
        /// directions.
        /// </summary>
        int MsecOfTicks(int ticks);
        void StepThroughSong();
        void EraseTrack(int iTrack, int retainFlags);
        DialogResult AddinMsgBox(string Msg, MessageBoxButtons buttons);
        /// <summary>
        /// ScaleX, ScaleY and the two ScalePoint methods scale pixel values, returning int and
        /// float forms.
        /// </summary>
        Font ScaledFont(float scale);
        int ScaleX(int xPixels);
        int ScaleY(int yPixels);
        Point ScalePoint(int x, int y);
        PointF ScalePointF(float x, float y);
        /// <summary>
        /// Takes the tool as plain object rather than as IPtool.
        /// </summary>
        void AddTool(object ptool);
        IDlgPtoolProp GetDlgPtool();
        /// <summary>
        /// Has the same parameters as IPtool.InEvent, preceded by iWidSrc.
        /// </summary>
        void PtoolOutEvent(int iWidSrc, int hChan, int ticks, int evkind, int iParm1, int iParm2);
        void PtoolModified();
        int TicksOfMsec(int msec);
        int TrackKind(int iTrack);
        Form GetMdi();
        Form GetCoreForm();
        Rectangle MdiRect();
        void SetTopLeftWithinMDI(Form f, int leftOffset, int topOffset);
        void SetMidiStatus(int iStatusNew);
        void StartPlaying([MarshalAs(UnmanagedType.U1)] bool fStart);
        void SetKybdRange(int iNoteMin, int iNoteMax);
        void SetTrackKey(int iTrack, int iKey);
        /// <summary>
        /// MsgIfHresult returns a one-byte bool for an int result code, while MsgOfHresult returns
        /// text for one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] 
        bool MsgIfHresult(int hr);
        string MsgOfHresult(int hr);
        void MsgWarningEx(Exception ex, string strPrefix, string strSuffix);
        /// <summary>
        /// The key here is a short, while other methods take it as an int, and the accidental is
        /// returned through ref.
        /// </summary>
        string NameOfNote(int iNote, short iKey, ref short accidental);
        void FillKeySigCombo(ComboBox KeySigCombo, int flags);
        int GetTempo();
        void SetTempo(int usecPerQuarterNoteNew);
        void IntervalPlay1(int iNote1, int iNote2, int flags, int iVol, int msecDur);
        void ShowHtmlHelpInNewWindow(string url);
        string GetPrintAttrStr(int iTrack, int iAttr);
        void SetPrintAttrStr(int iTrack, int iAttr, string v);
        [return: MarshalAs(UnmanagedType.U1)]
        bool DuplexTest(int flag);
        [return: MarshalAs(UnmanagedType.U1)]
        bool TrackUiEnabled(int iTrack);
        void SetMsecRecordingStarted();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPlaying();
        /// <summary>
        /// Draws onto a caller-supplied PictureBox using two brushes and an int percent.
        /// </summary>
        void ProgressDraw(PictureBox Pict, int percent, Brush brush1, Brush brush2);
        void ReshowCurPage();
        void LayoutForms();
        string PathOfSong(int flags);
        [return: MarshalAs(UnmanagedType.U1)]
        bool MapEffToTag(int iTrack, int iEffp, int iParam, ref string strTag);
        [return: MarshalAs(UnmanagedType.U1)] 
        bool MapTagToEff(string strTag, ref int iTrack, ref int iEffp, ref int iParam);
        int GetDefaultWfxValue(int iTrack, int iEffp, int iParam);
        /// <summary>
        /// Both bounds are returned through ref parameters.
        /// </summary>
        void TrackRange(ref int iTrackMin, ref int iTrackMax);
        long SamplesDurationSong();
        void ShowViewMixerAutomation();
        int TrackActive();
        void LogPrinter(System.Drawing.Printing.PrintDocument pd);
        int LocalizeLcid();

        // controls
        void UiCtrl_ListClear(ListControl ctrl);
        void UiCtrl_ListClear(ComboBox cb);
        void UiCtrl_ListClear(ListBox lb);
        int UiCtrl_ListCount(ListControl ctrl);
        int UiCtrl_ListCount(ComboBox cb);
        int UiCtrl_ListCount(ListBox lb);
        /// <summary>
        /// This overload takes both a ListBox and a ComboBox for one item and its data value.
        /// </summary>
        void UiCtrl_CtrlAddItem(ListBox lb, ComboBox cb, string strItem, int itemData);
        void UiCtrl_CtrlAddItem(CheckedListBox lb, string caption, int itemData);
        void UiCtrl_CtrlAddItem(ComboBox cb, string caption, int itemData);
        void UiCtrl_CtrlAddItem(ListBox lb, string caption, int itemData);
        void UiCtrl_CtrlAddItem(ListControl ctrl, string caption, int itemData);
        void UiCtrl_CtrlAddItem(ComboBox cb, string caption);
        void UiCtrl_CtrlAddItem(ListBox lb, string caption);
        void UiCtrl_CtrlAddItem(ListControl ctrl, string caption);
        void UiCtrl_CtrlSetItem(ListControl ctrl, int index, string caption, int itemData);
        void UiCtrl_SetCtrlListIndex(ListControl ctrl, int val);
        void UiCtrl_SetListIndexOfItemData(ListControl ctrl, int itemData);
        void UiCtrl_SetListIndexOfItemData(ListBox lb, int itemData);
        void UiCtrl_SetListIndexOfItemData(ComboBox cb, int itemData);
        void UiCtrl_SetListIndexOfText(ComboBox cb, string caption);
        int UiCtrl_ItemDataOfSelectedIndex(ComboBox cb);
        int UiCtrl_ItemDataOfSelectedIndex(ListBox lb);
        [return: MarshalAs(UnmanagedType.U1)]
        bool UiCtrl_IsItemSelected(CheckedListBox lb, int iList);
        [return: MarshalAs(UnmanagedType.U1)]
        bool UiCtrl_IsItemSelected(ListBox lb, int iList);
        void UiCtrl_SetItemSelected(CheckedListBox lb, int iList, [MarshalAs(UnmanagedType.U1)] bool fSet);
        void UiCtrl_SetItemSelected(ListBox lb, int iList, [MarshalAs(UnmanagedType.U1)] bool fSet);
        int UiCtrl_ItemDataOfIndex(ListControl ctrl, int index);
        int UiCtrl_ItemDataOfIndex(ListBox lb, int index);
        int UiCtrl_ItemDataOfIndex(ComboBox cb, int index);
        int UiCtrl_IndexOfItemData(ComboBox cb, int itemData);
        int UiCtrl_IndexOfItemData(ListBox lb, int itemData);

        // string utilities
        string StrUtl_Str(int i);
        int StrUtl_IffIn(string str, int index);
        /// <summary>
        /// str is a pointer to a string, so these members need an unsafe context and can change the
        /// caller's string.
        /// </summary>
        unsafe void StrUtl_StrReplace(string* str, string b1, string b2);
        /// <summary>
        /// The char is marshalled as a two-byte unsigned value.
        /// </summary>
        unsafe void StrUtl_ReplaceCharInString(string* str, int index, [MarshalAs(UnmanagedType.U2)] char c);
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool StrUtl_SplitString(string strSrc, string* str1, string* str2);
        string StrUtl_HexOfStr(string sz);
        string StrUtl_HexOfRgb(byte[] rgb, int cb);
        string StrUtl_HexStr(int i);
        string StrUtl_HexStrOfRgb(byte[] rgbSrc);
        /// <summary>
        /// Turns hex text back into a byte array, the reverse direction of the other hex helpers.
        /// </summary>
        byte[] StrUtl_RgbOfHexStr(string strSrc);

        // cast utilities
        [return: MarshalAs(UnmanagedType.U1)]
        bool CastUtil_DerivesFrom(object obj, Type typeidDesired);

        // value conversions
        [return: MarshalAs(UnmanagedType.U1)]
        bool Conv_ToInt32(string strNumber, ref int iResult, int min, int max, ref string strErr);
        /// <summary>
        /// The Conv_ToInt32 and Conv_ToDouble overloads write a ref result and return a one-byte
        /// bool; the longer overloads also take min and max and write a ref error string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Conv_ToInt32(string strNumber, ref int iResult);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Conv_ToInt32(object objNumber, ref int iResult);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Conv_ToDouble(string strNum, ref double result, double min, double max, ref string strErr);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Conv_ToDouble(string strNumber, ref double result);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Conv_ToBool(object objBool);
        /// <summary>
        /// One overload takes any object, and the other takes a bool marshalled as one byte.
        /// </summary>
        string Conv_ToStr(object obj);
        string Conv_ToStr([MarshalAs(UnmanagedType.U1)] bool f);
        /// <summary>
        /// Conv_LocalToDecimal, Conv_DecimalToLocal and Conv_DecSep convert between local and
        /// decimal number text, and one overload starts from a double.
        /// </summary>
        string Conv_LocalToDecimal(string strLocal);
        string Conv_LocalToDecimal(double d);
        string Conv_DecimalToLocal(string strDecimal);
        string Conv_DecSep();

        // file utilities
        void BaseFileUtil_Delete(string strPath);
        /// <summary>
        /// fSave is marshalled as one byte, and strPath and strExt are ref, so a path and extension
        /// can come back through them.
        /// </summary>
        DialogResult BaseFileUtil_FileOpen(
            [MarshalAs(UnmanagedType.U1)] bool fSave,
            ref string strPath,
            ref string strExt,
            string strFilter,
            string strDialogTitle,
            int flags
        );
        /// <summary>
        /// The folder, file name and extension are all returned through ref strings.
        /// </summary>
        void BaseFileUtil_SplitPath(string strPath, ref string strFolder, ref string strFilename, ref string strExt);
        string BaseFileUtil_RelativePath(string strPath1, string strFolder2);
        string BaseFileUtil_MakeFullPath(string strFilename, string strFolder);
        [return: MarshalAs(UnmanagedType.U1)]
        bool BaseFileUtil_IsRelativePath(string filename);
        [return: MarshalAs(UnmanagedType.U1)]
        bool BaseFileUtil_FileExists(string strPath);
        string BaseFileUtil_MakePath(string dir, string filename, string ext);
        [return: MarshalAs(UnmanagedType.U1)]
        bool BaseFileUtil_FileWritable(string strPath);
    }
}
