/*
 * Paints a group box border as two one-pixel outlines in separate colours, the second offset one
 * pixel down and right, with the top edge lowered to half the caption height. When the box has a
 * caption, it is redrawn over the border on a filled rectangle. The fill colour is the first
 * opaque BackColor found walking up from the box through its parents, falling back to Silver. Each
 * instance copies the static default colours when constructed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelvaVex
{
    public class UiFrame1 : GroupBox
    {
        private static Color m_borderColorTopLeftDefault = Color.White;
        private static Color m_borderColorBottomRightDefault = Color.Black;
        private Color m_borderColorTopLeft;
        private Color m_borderColorBottomRight;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color background;
            Control ctrl;
            var text = base.Text;
            // An empty caption is measured as "X", so the border still starts half a text line
            // down.
            var szText = TextRenderer.MeasureText(string.IsNullOrEmpty(text) ? "X" : text, Font);
            var r1 = base.ClientRectangle;
            r1.Y = r1.Y + (szText.Height / 2);
            r1.Height = r1.Height - 1 - (szText.Height / 2);
            r1.Width = (r1.Width - 1);
            ControlPaint.DrawBorder(e.Graphics, r1, m_borderColorTopLeft, ButtonBorderStyle.Solid);
            // The bottom-right outline is drawn one pixel down and right of the first one.
            r1.Offset(1, 1);
            ControlPaint.DrawBorder(e.Graphics, r1, m_borderColorBottomRight, ButtonBorderStyle.Solid);
            if (!string.IsNullOrEmpty(text))
            {
                var rText = ClientRectangle;
                rText.X = (rText.X + 6);
                rText.Width = (szText.Width + 12);
                rText.Height = szText.Height;
                ctrl = this;
                background = BackColor;
                // A fully transparent back colour would not hide the border behind the caption, so
                // an opaque ancestor colour is looked for.
                if ((background.A == 0))
                {
                    do
                    {
                        ctrl = ctrl.Parent;
                        if (ctrl == null)
                        {
                            background = Color.Silver;
                            break;
                        }
                        background = ctrl.BackColor;
                    } while ((background.A == 0));
                }
                var brushBackground = new SolidBrush(background);
                e.Graphics.FillRectangle(brushBackground, rText);
                brushBackground.Dispose();
                var brushText = new SolidBrush(ForeColor);
                e.Graphics.DrawString(text, Font, brushText, rText);
                brushText.Dispose();
            }
        }

        public UiFrame1()
        {
            try
            {
                m_borderColorTopLeft = m_borderColorTopLeftDefault;
                m_borderColorBottomRight = m_borderColorBottomRightDefault;
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }

        public Color BorderColorTopLeft
        {
            get
            {
                return m_borderColorTopLeft;
            }
            set
            {
                m_borderColorTopLeft = value;
            }
        }

        public Color BorderColorBottomRight
        {
            get
            {
                return m_borderColorBottomRight;
            }
            set
            {
                m_borderColorBottomRight = value;
            }
        }

        /// <summary>
        /// Only frames constructed after this call pick up the new defaults; existing instances
        /// keep their own colours.
        /// </summary>
        public static void SetDefaultColors(Color colorTopLeft, Color colorBottomRight)
        {
            m_borderColorTopLeftDefault = colorTopLeft;
            m_borderColorBottomRightDefault = colorBottomRight;
        }
    }
}
