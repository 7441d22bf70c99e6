/*
 * Contract for a tool object that saves and loads its settings as an object array plus a count,
 * and draws itself on a Graphics at x and y. It takes incoming channel events, answers hit tests,
 * and returns plug positions through ref coordinates. NewRuntimeInstance yields another IPtool,
 * and DisposeTool ends its use.
 */
namespace IAddins {
    using System.Runtime.InteropServices;
    using System.Drawing;

    public interface IPtool
    {
        /// <summary>
        /// Both the array and the count are ref, so the implementation can supply a new array and
        /// its length together.
        /// </summary>
        void SaveProg(ref object[] rgValues, ref int cValues);
        [return: MarshalAs(UnmanagedType.U1)]
        bool LoadProg(object[] rgValues, int cValues);
        [return: MarshalAs(UnmanagedType.U1)]
        bool StateChange(int iStateNew, int hTool);
        void EditProperties();
        string ToolTipText();
        void Draw(Graphics canvas, int x, int y);
        void InEvent(int hChan, int ticks, int evkind, int iParm1, int iParm2);
        int HitTest(int x, int y);
        /// <summary>
        /// x and y are ref, so the plug position comes back in the caller's variables.
        /// </summary>
        void PlugXY(int iPlug, ref int x, ref int y);
        IPtool NewRuntimeInstance();
        int GetFlags();
        void TimerHook();
        void DisposeTool();
    }
}
