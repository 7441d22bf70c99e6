/*
 * IAddin extended with automation operations keyed by track, effect and parameter indices;
 * IStudio.SetPmixHandler takes an implementation of it. Data moves either as compressed int arrays
 * or as linear int buffers over a sample range, with bool results marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace IAddins
{
    public interface IProMix : IAddin
    {
        void SetModified();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsModified();
        void NewFile();
        void UnloadingSong();
        void ErasedTrack(int iTrack);
        void RemoveTrack(int iTrack);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ImportFx(string pathSrc, int iTrack);
        void InsertedTrack(int iTrackNew);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SaveFx(int iTrackReload, string fullpathExport);
        [return: MarshalAs(UnmanagedType.U1)] 
        bool LoadFx();
        /// <summary>
        /// All four arguments are ref, so one call can read and update the handle together with the
        /// track, effect and parameter positions.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool NextWfx(ref int hWfx, ref int iTrackCur, ref int iEffpCur, ref int iParamCur);
        void WriteCompressedWfxData(int iTrackNew, int iEffpCur, int iParamCur, int iSampleStart, int[] rglAutomationStream);
        [return: MarshalAs(UnmanagedType.U1)]
        bool DoesWfxDataExist(int iTrack, int iEff, int iParam);
        int[] ReadCompressedWfxData(int iTrack, int iEffp, int iParam);
        void InsertDelete(int iTrack, int lSampleStart, int cSamples);
        /// <summary>
        /// rgi is passed by ref, so the implementation may replace the caller's array;
        /// WriteLinearWfxData only receives its array.
        /// </summary>
        void ReadLinearWfxData(int iTrack, int iEffp, int iParam, int lSampleStart, int lSampleEnd, int cData, ref int[] rgi);
        void WriteLinearWfxData(int iTrack, int iEffp, int iParam, int lSampleStart, int lSampleEnd, int cData, int[] rgi);
        int GetWfxValAt(int iTrack, int iEffp, int iParam, int lSamplePos);
        void SetToConstant(int iTrack, int iEffp, int iParam, int lValue);
        void RemovedEffect(int iTrack, int iEffp);
    }
}
