/*
 * Property-dialog builder that adds labelled integer, string and graph properties and shows them
 * through ShowDlg, which returns a one-byte bool; values are read back by property index.
 */
namespace IAddins {
    using System.Runtime.InteropServices;

    public interface IDlgPtoolProp
    {
        void AddPropInt(string label, int value, int minOrKind, int max);
        void AddPropStr(string label, string value, float minOrKind, float max);
        void AddGraphProp(string label, int[] rgValues, float min, float max);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowDlg(string urlHelp);
        object GetProp(int iProp);
        int GetPropInt(int iProp);
        void GetGraphProp(int iProp, int[] rgValues);
    }
}
