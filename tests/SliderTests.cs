using System.Collections.Generic;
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
    }

    public class SliderTests
    {
        [Fact]
        public void ValueIsClampedAndRaisesValueChangedOnlyWhenItChanges()
        {
            var slider = new Slider();
            var cChanged = 0;
            slider.ValueChanged += (s, e) => cChanged++;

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

            slider.Image = 99;
            Assert.Equal(16, slider.Image);
            Assert.Equal(22, slider.m_iImg);
            Assert.Equal(16, slider.m_widthImg);

            slider.Style = 5;
            Assert.Equal(1, slider.Style);
            Assert.Equal(4, slider.Image);
            Assert.Equal(4, slider.m_iImg);
            Assert.Equal(48, slider.m_widthImg);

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

            dial.LeftDown(20, 100);
            dial.LeftMove(20, 93);
            Assert.Equal(52, dial.Value);
            Assert.Single(scrolls);
            Assert.Equal(ScrollEventType.SmallIncrement, scrolls[0].Type);
            Assert.Equal(50, scrolls[0].OldValue);
            Assert.Equal(52, scrolls[0].NewValue);

            dial.LeftMove(20, -1000);
            Assert.Equal(100, dial.Value);
            dial.LeftMove(20, 1000);
            Assert.Equal(0, dial.Value);
            Assert.Equal(ScrollEventType.SmallDecrement, scrolls[scrolls.Count - 1].Type);
        }
    }
}
