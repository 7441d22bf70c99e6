/*
 * Exercises Slider through its public properties, its internal image and geometry fields and, via
 * TestSlider, its protected mouse handlers. Each test sets properties first and then checks
 * values, ValueChanged or Scroll events, or pixels drawn with DrawToBitmap. Drag tests call
 * LeftDown before LeftMove, because the moves are traced from the grab offset taken at the press.
 * LeaveControl ends a drag. The traced numbers assume the default 0..100 range unless Minimum and
 * Maximum are set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelvaVex;
using Xunit;

// Windows Forms under Mono is driven from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Reaches the protected mouse handlers with a left button held.
    /// </summary>
    public class TestSlider : Slider
    {
        public void LeftDown(int x, int y)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public void LeftMove(int x, int y)
        {
            OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
        }

        /// <summary>
        /// Raises MouseLeave the way a pointer leaving the control would.
        /// </summary>
        public void LeaveControl()
        {
            OnMouseLeave(EventArgs.Empty);
        }
    }

    public class SliderTests
    {
        [Fact]
        public void ValueIsClampedAndRaisesValueChangedOnlyWhenItChanges()
        {
            var slider = new Slider();
            var cChanged = 0;
            slider.ValueChanged += (s, e) => cChanged++;

            // Setting 150 clamps to 100 and fires one event, setting 100 again fires none, and -5
            // clamps to 0 and fires a second.
            slider.Value = 150;
            Assert.Equal(100, slider.Value);
            Assert.Equal(1, cChanged);
            slider.Value = 100;
            Assert.Equal(1, cChanged);
            slider.Value = -5;
            Assert.Equal(0, slider.Value);
            Assert.Equal(2, cChanged);
        }

        [Fact]
        public void StyleAndImageAreClampedAndLoadTheirImage()
        {
            var slider = new Slider();

            // Image is clamped to 16 at most, and the test expects the loaded image index and
            // width to follow.
            slider.Image = 99;
            Assert.Equal(16, slider.Image);
            Assert.Equal(22, slider.m_iImg);
            Assert.Equal(16, slider.m_widthImg);

            // Style above 1 clamps to 1, which is expected to reset Image to 4 and load a 48 px
            // image.
            slider.Style = 5;
            Assert.Equal(1, slider.Style);
            Assert.Equal(4, slider.Image);
            Assert.Equal(4, slider.m_iImg);
            Assert.Equal(48, slider.m_widthImg);

            // Negative Style and Image both clamp to 0, bringing back a 16 px image.
            slider.Style = -3;
            slider.Image = -1;
            Assert.Equal(0, slider.Style);
            Assert.Equal(0, slider.Image);
            Assert.Equal(6, slider.m_iImg);
            Assert.Equal(16, slider.m_widthImg);
        }

        [Fact]
        public void DialDragUpRaisesValueByTheSensitivityStepAndStopsAtTheEnds()
        {
            var dial = new TestSlider { Style = 1, Value = 50 };
            var scrolls = new List<ScrollEventArgs>();
            dial.Scroll += (s, e) => scrolls.Add(e);

            // A 7 px upward move from the press is expected to add 2, 50 to 52, and raise one
            // SmallIncrement Scroll event.
            dial.LeftDown(20, 100);
            dial.LeftMove(20, 93);
            Assert.Equal(52, dial.Value);
            Assert.Single(scrolls);
            Assert.Equal(ScrollEventType.SmallIncrement, scrolls[0].Type);
            Assert.Equal(50, scrolls[0].OldValue);
            Assert.Equal(52, scrolls[0].NewValue);

            // Moves far past either end clamp to 100 and 0, and the downward move reports
            // SmallDecrement.
            dial.LeftMove(20, -1000);
            Assert.Equal(100, dial.Value);
            dial.LeftMove(20, 1000);
            Assert.Equal(0, dial.Value);
            Assert.Equal(ScrollEventType.SmallDecrement, scrolls[scrolls.Count - 1].Type);
        }

        [Fact]
        public void DialDrawsItsFaceAndDotForARangeBelowZero()
        {
            var dial = new Slider { Style = 1, Size = new Size(60, 60), Minimum = -100, Maximum = 0 };

            // Value 0 is the top of the range: the dot sits right of and below the centre.
            var bmp = new Bitmap(60, 60);
            // Pixel 10,10 is expected on the grey face, and 34,41 on the black dot.
            dial.DrawToBitmap(bmp, new Rectangle(0, 0, 60, 60));
            Assert.Equal(Color.FromArgb(192, 192, 192).ToArgb(), bmp.GetPixel(10, 10).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(34, 41).ToArgb());
        }
    
        [Fact]
        public void HorizontalSliderDrawsAndDragsItsThumb()
        {
            var slider = new TestSlider { Size = new Size(200, 20), Value = 25 };
            var scrolls = new List<ScrollEventArgs>();
            slider.Scroll += (s, e) => scrolls.Add(e);

            // (200 - 16) * 25 / 100 = 46; the groove runs through the thumb centre at 8.
            Assert.Equal(46, slider.m_xLeftImg);
            var bmp = new Bitmap(200, 20);
            slider.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 20));
            // At y 8 the groove is black at x 150, clear of the thumb, while 50,4 lies inside the
            // thumb at 46..62 and is expected in grey 128.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(150, 8).ToArgb());
            Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), bmp.GetPixel(50, 4).ToArgb());

            // Grabbed 4 px into the thumb and moved 92 px: 100 * 138 / 184 = 75.
            slider.LeftDown(50, 10);
            slider.LeftMove(142, 10);
            Assert.Equal(75, slider.Value);
            Assert.Single(scrolls);
            Assert.Equal(ScrollEventType.SmallIncrement, scrolls[0].Type);
            Assert.Equal(25, scrolls[0].OldValue);
            Assert.Equal(75, scrolls[0].NewValue);
            // A move past the right end clamps to 100.
            slider.LeftMove(1000, 10);
            Assert.Equal(100, slider.Value);

            // The thumb now sits at 184..200, so a press at x 10 misses it and the following move
            // leaves Value at 100.
            slider.LeftDown(10, 10);
            slider.LeftMove(50, 10);
            Assert.Equal(100, slider.Value);

            // LeaveControl after a press on the thumb ends the drag, so the later move has no
            // effect.
            slider.LeftDown(190, 10);
            slider.LeaveControl();
            slider.LeftMove(50, 10);
            Assert.Equal(100, slider.Value);
        }

        [Fact]
        public void VerticalSliderHasMaximumAtTheTopAndRisesWhenDraggedUp()
        {
            // With Value at 0, the thumb sits at the bottom: 196 - 16 = 180.
            var slider = new TestSlider { Size = new Size(20, 196) };
            Assert.Equal(180, slider.m_yTopImg);

            // Grabbed 5 px into the thumb; the thumb moves to 45 of a 180 px track.
            slider.LeftDown(10, 185);
            // The press at 185 is 5 px below the thumb top at 180. A move to 50 puts the top at
            // 45, and (180 - 45) * 100 / 180 = 75.
            slider.LeftMove(10, 50);
            Assert.Equal(75, slider.Value);
        }

        [Fact]
        public void AutoScaleTakesTheSmallerRatio()
        {
            var dial = new Slider { Style = 1, AutoScale = true };

            // A 48 px image in 96 x 58 gives ratios 2 and 58 / 48.
            dial.Size = new Size(96, 58);
            // The height ratio is the smaller one, so both scaled sides are 58.
            Assert.Equal(58, dial.m_widthImgScaled);
            Assert.Equal(58, dial.m_heightImgScaled);

            // A 16 px thumb in 200 x 40 grows to 40 px; at Value 50 it covers 80..120 of the
            // 160 px free span, and a grab at 85 drags it to the end.
            var slider = new TestSlider { Size = new Size(200, 40), Value = 50 };
            slider.AutoScale = true;
            // The press is 5 px into the thumb, whose left edge is at 80. A move to 165 puts that
            // edge at 160, the end of the free span, so Value becomes 100.
            slider.LeftDown(85, 20);
            slider.LeftMove(165, 20);
            Assert.Equal(100, slider.Value);
        }
    }
}
