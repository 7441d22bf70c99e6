/*
 * Declares a contract for a view that is first set up with measuring graphics, zoom and client
 * area, then drawn into a clip rectangle from a start position, reporting where drawing ended
 * through ref parameters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace IAddins
{
    public interface IViewStaffPrint
    {
        void SetTrackOrLoop(Int32 iTrack);
        void SetViewAlt(IViewStaffPrint viewAlt);
        void SetView1(Control formOrControl, Graphics graphMeasure, Single zoom, RectangleF rcClient, Int32 iLineLyricMin, Int32 iLineLyricMax, Single yOffset, Int32 iNoteRightMargin, Single ySpaceBetweenClefsAdj, ref Single yTopClefConductorsScore, ref Single yStaffHeight);
        /// <summary>
        /// The Boolean result is marshaled as a one-byte value for interop callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        Boolean Draw1(Graphics g, Rectangle rcClipRectangle, Int32 posStart, Int32 ticksStopAt, Int32 flagsDrawStaff, ref Int32 posEnd, ref Int32 posLastMeasure);
        void SetPropInt(Int32 iProp, Int32 val);
        Int32 GetPropInt(Int32 iProp);
        void SetPropR8(Int32 iProp, Double val);
        Double GetPropR8(Int32 iProp);
    }
}
