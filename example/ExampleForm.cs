using System;
using System.Drawing;
using System.Windows.Forms;
using IAddins;
using SelvaVex;

namespace Example
{
    /// <summary>
    /// An add-in's editor window: a frame holding a horizontal slider, a vertical slider and a
    /// dial, and a label that shows their values.
    /// </summary>
    public class ExampleForm : IAsEditForm
    {
        private Slider m_sliderHorizontal;
        private Slider m_sliderVertical;
        private Slider m_dial;
        private Label m_labelValues;

        public ExampleForm()
        {
            Text = "SelvaVex example";
            ClientSize = new Size(300, 240);
            var frame = new UiFrame1 { Text = "Controls", Bounds = new Rectangle(10, 10, 280, 220) };
            m_sliderHorizontal = new Slider { Bounds = new Rectangle(10, 30, 200, 20), Value = 25 };
            m_sliderVertical = new Slider { Bounds = new Rectangle(10, 60, 20, 150), Value = 75 };
            // The dial is larger than its 48 px face: under Mono an image that covers a whole
            // control is not drawn.
            m_dial = new Slider { Style = 1, Bounds = new Rectangle(60, 66, 60, 60), Value = 50 };
            m_labelValues = new Label { Bounds = new Rectangle(60, 140, 200, 20) };
            m_sliderHorizontal.ValueChanged += ShowValues;
            m_sliderVertical.ValueChanged += ShowValues;
            m_dial.ValueChanged += ShowValues;
            frame.Controls.AddRange(new Control[] { m_sliderHorizontal, m_sliderVertical, m_dial, m_labelValues });
            Controls.Add(frame);
            ShowValues(this, EventArgs.Empty);
        }

        private void ShowValues(object sender, EventArgs e)
        {
            m_labelValues.Text = string.Format("Horizontal {0}, vertical {1}, dial {2}",
                m_sliderHorizontal.Value, m_sliderVertical.Value, m_dial.Value);
        }

        [STAThread]
        public static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }
}
