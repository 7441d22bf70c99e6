/*
 * Paints UiFrame1 frames to bitmaps and checks three things: the two border colours, the defaults
 * that SetDefaultColors applies to frames created later, and how a transparent caption box takes
 * its colour from the parent chain. Pixels are compared by ToArgb so that named and built colours
 * match.
 */
using System.Drawing;
using System.Windows.Forms;
using SelvaVex;
using Xunit;

namespace Tests
{
    public class UiFrame1Tests
    {
        /// <summary>
        /// Renders the whole control with DrawToBitmap so tests can sample single pixels.
        /// </summary>
        private static Bitmap Paint(Control ctrl)
        {
            var bmp = new Bitmap(ctrl.Width, ctrl.Height);
            ctrl.DrawToBitmap(bmp, new Rectangle(0, 0, ctrl.Width, ctrl.Height));
            return bmp;
        }

        [Fact]
        public void BorderShowsTopLeftAndBottomRightColors()
        {
            var frame = new UiFrame1 { Size = new Size(100, 80), BorderColorTopLeft = Color.Red, BorderColorBottomRight = Color.Blue };

            var bmp = Paint(frame);
            // Columns 0 and 99 at mid height lie on the left and right borders.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 40).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(99, 40).ToArgb());
        }

        [Fact]
        public void SetDefaultColorsAppliesToFramesCreatedAfterIt()
        {
            var before = new UiFrame1();
            // SetDefaultColors changes the defaults for every later frame, so the finally block
            // restores white and black for the other tests.
            try
            {
                UiFrame1.SetDefaultColors(Color.Red, Color.Blue);
                var after = new UiFrame1();
                Assert.Equal(Color.White, before.BorderColorTopLeft);
                Assert.Equal(Color.Black, before.BorderColorBottomRight);
                Assert.Equal(Color.Red, after.BorderColorTopLeft);
                Assert.Equal(Color.Blue, after.BorderColorBottomRight);
            }
            finally
            {
                UiFrame1.SetDefaultColors(Color.White, Color.Black);
            }
        }

        [Fact]
        public void TransparentCaptionBoxTakesTheFirstOpaqueParentColor()
        {
            var frame = new UiFrame1 { Size = new Size(100, 80), Text = "Caption", BackColor = Color.Transparent };
            // The x position is 6 + the caption width + 8, which lies past the text but still
            // inside the caption box on row 2.
            var xInBox = 6 + TextRenderer.MeasureText("Caption", frame.Font).Width + 8;
            // With no parent, the transparent box is expected to be grey C0C0C0.
            Assert.Equal(Color.FromArgb(0xC0, 0xC0, 0xC0).ToArgb(), Paint(frame).GetPixel(xInBox, 2).ToArgb());

            var panel = new Panel { BackColor = Color.Transparent };
            var outer = new Panel { BackColor = Color.Green };
            panel.Controls.Add(frame);
            outer.Controls.Add(panel);
            // Placed in a transparent panel inside a green one, the box skips the transparent
            // panel and takes green.
            Assert.Equal(Color.Green.ToArgb(), Paint(frame).GetPixel(xInBox, 2).ToArgb());
        }
    }
}
