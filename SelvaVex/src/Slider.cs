/*
 * Draws and drives a value control that appears either as a horizontal or vertical slider with a
 * draggable thumb image, or as a dial face with a dot. The thumb and dial images come from an
 * embedded resource set. The Style and Image properties select which image is loaded, and
 * SetTopLeftImg turns the control size and the current value into a scale and a thumb position.
 * Mouse handlers turn drags into new values through SetValueInternal, which clamps to
 * Minimum..Maximum, repaints and raises ValueChanged. A drag that changes the value also raises
 * the base Scroll event. Paint and mouse events go to the slider or dial handlers according to
 * m_iStyleProp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelvaVex
{
    public class Slider : UserControl
    {
        private IContainer components;
        private const int m_def_BorderColor = 0;
        private const int m_def_Image = 0;
        private const string m_def_ToolTipText = "";
        private const int m_def_Min = 0;
        private const int m_def_Max = 100;
        private const int m_def_BorderStyle = 0;
        private const int m_def_Value = 0;
        private const int m_def_BorderWidth = 0;
        private const int m_def_Sensitivity = 50;
        private const int m_def_Style = 0;
        private const int Err_InvalidPropertyValue = 380;
        private const int SRCAND = 8913094;
        private const int SRCPAINT = 15597702;
        private const int CTLSTYLE_Slider = 0;
        private const int CTLSTYLE_Dial = 1;
        private const int RGB_Black = 0;
        private const int RGB_White = 16777215;
        private const int RGB_DarkGrey = 2039583;
        private const int RGB_Grey = 8355711;
        private const int RGB_LightGrey = 12632256;
        /// <summary>
        /// Image indices: 0-4 are dial faces, 5 is the dial dot, and 6-22 are slider thumbs. The
        /// Min/Max pairs are the ranges StyleOrImageChanged clamps the Image property into for each
        /// style.
        /// </summary>
        private const int IMG_MIN = 0;
        private const int IMG_DialMinValue = 0;
        private const int IMG_Dial1a = 0;
        private const int IMG_Dial1b = 1;
        private const int IMG_Dial1c = 2;
        private const int IMG_Dial1d = 3;
        private const int IMG_Dial1e = 4;
        private const int IMG_DialMaxValue = 4;
        private const int IMG_Dot1 = 5;
        private const int IMG_SliderMinValue = 6;
        private const int IMG_Ball1a = 6;
        private const int IMG_Ball1b = 7;
        private const int IMG_Ball1c = 8;
        private const int IMG_Ball1d = 9;
        private const int IMG_Ball1e = 10;
        private const int IMG_SlGrey0 = 11;
        private const int IMG_SlGrey1 = 12;
        private const int IMG_SlGrey2 = 13;
        private const int IMG_SlGrey3 = 14;
        private const int IMG_SlGrey4 = 15;
        private const int IMG_SlGrey5 = 16;
        private const int IMG_SlBlue0 = 17;
        private const int IMG_SlBlue1 = 18;
        private const int IMG_SlBlue2 = 19;
        private const int IMG_SlBlue3 = 20;
        private const int IMG_SlBlue4 = 21;
        private const int IMG_SlBlue5 = 22;
        private const int IMG_SliderMaxValue = 22;
        private const int IMG_MAX = 22;
        private Color m_colorBorder;
        /// <summary>
        /// Rebuilt whenever BorderColor is set, and disposed in Dispose_true.
        /// </summary>
        private Pen m_penBorder;
        private Image m_img;
        private Image m_imgDot1;
        private ResourceManager m_rsmgr;
        public EventHandler ValueChanged;
        public int m_iSensitivity;
        public int m_BorderColor;
        public int m_iStyleProp;
        public int m_iImageProp;
        public int m_iImg;
        public int m_widthImg;
        public int m_heightImg;
        public int m_widthImgScaled;
        public int m_heightImgScaled;
        public float m_scaleImg;
        public bool m_fAutoScale;
        public int m_iMin;
        public int m_iMax;
        public int m_iValue;
        public int m_BorderStyle;
        public int m_BorderWidth;
        public int m_hdcMem;
        /// <summary>
        /// Used as a 0/1 flag: set on a left press, narrowed by the slider hit test, and cleared on
        /// mouse up or leave; moves are ignored while it is 0.
        /// </summary>
        public int m_fTracking;
        public int m_yTopImg;
        public int m_xLeftImg;
        public bool m_fVerticalOrientation;
        public int m_widthCtrl;
        public int m_heightCtrl;
        /// <summary>
        /// Distance from the press point to the thumb's left or top edge, so that dragging keeps
        /// the thumb under the same spot of the cursor instead of jumping its edge to the pointer.
        /// </summary>
        public int m_xMouseOffset;
        public int m_yMouseOffset;
        /// <summary>
        /// Last Y used for a dial step; it only advances when a move actually changed the value, so
        /// small moves add up.
        /// </summary>
        public int m_yMouseMovePrev;
        public int m_iValuePrevPaint;

        public Slider()
        {
            try
            {
                InitializeComponent();
                try
                {
                    // A failure here is swallowed and leaves m_rsmgr null, which ImageResource
                    // then dereferences.
                    m_rsmgr = new ResourceManager("SelvaVex.rsrc.rsrc", Assembly.GetExecutingAssembly());
                }
                catch (Exception)
                {
                }
                m_img = null;
                m_imgDot1 = null;
                m_iSensitivity = m_def_Sensitivity;
                m_iStyleProp = m_def_Style;
                m_iMin = m_def_Min;
                m_iMax = m_def_Max;
                m_iValue = m_def_Value;
                // The dial dot is loaded once here, independent of the selected Image.
                m_imgDot1 = ImageResource(StrNameOfImage(IMG_Dot1));
                // InitializeComponent disables the control, so it is turned back on here.
                Enabled = true;
                // Setting the property, rather than the field, creates m_penBorder, which
                // SliderPaint draws with.
                BorderColor = Color.DarkGray;
                // Going through the setter runs StyleOrImageChanged, which loads slider image 0
                // and sets the scale and position.
                Image = m_def_Image;
                // After this the getter reports -1 while image 0 stays loaded; the next Image or
                // Style assignment clamps a negative index back to 0.
                m_iImageProp = -1;
            }
            catch
            {
                // A partly built control still releases the components and pen it created before
                // the exception is rethrown.
                this.Dispose(true);
                throw;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Managed resources are released before the base dispose runs, and the finally
                    // block makes the base dispose run even if that throws.
                    Dispose_true();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void Dispose_true()
        {
            if (components != null)
            {
                components.Dispose();
            }
            if ((m_penBorder != null))
            {
                m_penBorder.Dispose();
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            DoubleBuffered = true;
            Enabled = false;
            Name = "Slider";
            ResumeLayout(false);
        }

        /// <summary>
        /// Raised from SetValueInternal only when the clamped value differs from the old one.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            if ((ValueChanged != null))
            {
                ValueChanged(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if ((m_iStyleProp == CTLSTYLE_Slider))
            {
                SliderPaint(e);
            }
            else
            {
                DialPaint(e);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left))
            {
                // For the dial this is the only place tracking starts; SliderMouseDown overwrites
                // it with its own hit test.
                m_fTracking = 1;
            }
            if ((m_iStyleProp == CTLSTYLE_Slider))
            {
                SliderMouseDown(e);
            }
            else
            {
                DialMouseDown(e);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_fTracking = 0;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if ((m_iStyleProp == CTLSTYLE_Slider))
            {
                SliderMouseMove(e);
            }
            else
            {
                DialMouseMove(e);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_fTracking = 0;
            base.OnMouseUp(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Every position is computed from the stored client size, so a new size moves the
            // thumb too.
            m_widthCtrl = ClientSize.Width;
            m_heightCtrl = ClientSize.Height;
            SetTopLeftImg();
            base.OnResize(e);
        }

        private int Range()
        {
            // Returns 1 when Maximum equals Minimum so the position and value formulas never
            // divide by zero; the result is negative when Maximum is below Minimum.
            var result = (m_iMax - m_iMin);
            if ((result == 0))
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Maps the public Image index onto the resource index for the current style, loads that
        /// image and recomputes the layout. Example: slider style with Image 7 gives resource index
        /// 13 (slgrey2); Image 40 is clamped to 16, giving index 22 (slblue5); dial style with
        /// Image 7 is clamped to 4 (dial1e).
        /// </summary>
        private void StyleOrImageChanged()
        {
            if ((m_iImageProp < 0))
            {
                m_iImageProp = 0;
            }
            if ((m_iStyleProp == CTLSTYLE_Slider))
            {
                if ((m_iImageProp > (IMG_SliderMaxValue - IMG_SliderMinValue)))
                {
                    m_iImageProp = (IMG_SliderMaxValue - IMG_SliderMinValue);
                }
                m_iImg = (m_iImageProp + IMG_SliderMinValue);
            }
            else
            {
                if ((m_iImageProp > (IMG_DialMaxValue - IMG_DialMinValue)))
                {
                    m_iImageProp = (IMG_DialMaxValue - IMG_DialMinValue);
                }
                m_iImg = m_iImageProp;
            }
            m_img = ImageResource(StrNameOfImage(m_iImg));
            m_widthImg = m_img.Width;
            m_heightImg = m_img.Height;
            SetTopLeftImg();
        }

        /// <summary>
        /// Returns the resource name for an image index, or null for any index outside 0-22.
        /// </summary>
        private string StrNameOfImage(int iImg)
        {
            string result;
            switch (iImg)
            {
                case IMG_Dial1a:
                    result = "dial1a";
                    break;
                case IMG_Dial1b:
                    result = "dial1b";
                    break;
                case IMG_Dial1c:
                    result = "dial1c";
                    break;
                case IMG_Dial1d:
                    result = "dial1d";
                    break;
                case IMG_Dial1e:
                    result = "dial1e";
                    break;
                case IMG_Dot1:
                    result = "dot1";
                    break;
                case IMG_Ball1a:
                    result = "ball1a";
                    break;
                case IMG_Ball1b:
                    result = "ball1b";
                    break;
                case IMG_Ball1c:
                    result = "ball1c";
                    break;
                case IMG_Ball1d:
                    result = "ball1d";
                    break;
                case IMG_Ball1e:
                    result = "ball1e";
                    break;
                case IMG_SlGrey0:
                    result = "slgrey0";
                    break;
                case IMG_SlGrey1:
                    result = "slgrey1";
                    break;
                case IMG_SlGrey2:
                    result = "slgrey2";
                    break;
                case IMG_SlGrey3:
                    result = "slgrey3";
                    break;
                case IMG_SlGrey4:
                    result = "slgrey4";
                    break;
                case IMG_SlGrey5:
                    result = "slgrey5";
                    break;
                case IMG_SlBlue0:
                    result = "slblue0";
                    break;
                case IMG_SlBlue1:
                    result = "slblue1";
                    break;
                case IMG_SlBlue2:
                    result = "slblue2";
                    break;
                case IMG_SlBlue3:
                    result = "slblue3";
                    break;
                case IMG_SlBlue4:
                    result = "slblue4";
                    break;
                case IMG_SlBlue5:
                    result = "slblue5";
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Computes the image scale and, for the slider, the thumb position from the current value.
        /// With AutoScale the smaller of the two axis ratios is used so that the image fits both
        /// ways: a 200x40 control and a 20x20 image give ratios 10 and 2, so scale 2 and a 40x40
        /// thumb. The dial is not positioned here; DialPaint centres it.
        /// </summary>
        private void SetTopLeftImg()
        {
            m_scaleImg = 1f;
            if (m_fAutoScale)
            {
                var scaleX = ((float)m_widthCtrl / m_widthImg);
                m_scaleImg = scaleX;
                var scaleY = ((float)m_heightCtrl / m_heightImg);
                if ((scaleY < scaleX))
                {
                    m_scaleImg = scaleY;
                }
            }
            m_widthImgScaled = (int)(m_widthImg * m_scaleImg);
            m_heightImgScaled = (int)(m_heightImg * m_scaleImg);
            if ((m_iStyleProp == CTLSTYLE_Slider))
            {
                // A control taller than wide is vertical, and there Maximum is at the top.
                m_fVerticalOrientation = m_widthCtrl < m_heightCtrl;
                // Example for 0..100: client height 100, thumb height 20 and Value 25 give
                // (80*75)/100 = 60, so the thumb top sits 60 pixels down. Both coordinates are
                // always computed, and the orientation decides which one is used.
                m_yTopImg = (m_heightCtrl - m_heightImgScaled) * (m_iMax - m_iValue) / Range();
                m_xLeftImg = (m_iValue - m_iMin) * (m_widthCtrl - m_widthImgScaled) / Range();
            }
            Invalidate();
        }

        private void SliderPaint(PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            if ((BorderStyle == BorderStyle.Fixed3D))
            {
                gr.DrawRectangle(m_penBorder, 0, 0, m_widthCtrl, m_heightCtrl);
            }
            else if ((BorderStyle == BorderStyle.FixedSingle))
            {
                gr.DrawRectangle(m_penBorder, 0, 0, (m_widthCtrl - 1), (m_heightCtrl - 1));
            }
            // Disposed at the end of the method.
            SolidBrush brushBackColor = new SolidBrush(BackColor);
            int center;
            if (m_fVerticalOrientation)
            {
                // The groove runs through the middle of the thumb, measured from its left edge at
                // x 0, not from the middle of the control.
                center = (m_widthImgScaled / 2);
                // The two fills leave a three-pixel strip unfilled around the groove, where the
                // black line and the white line beside it form a sunken track.
                gr.FillRectangle(brushBackColor, 0, 0, (center - 1), m_heightCtrl);
                gr.FillRectangle(brushBackColor, (center + 2), 0, (m_widthCtrl - center), m_heightCtrl);
                gr.DrawLine(Pens.Black, center, 0, center, m_heightCtrl);
                var rightOfCenter = (center + 1);
                gr.DrawLine(Pens.White, rightOfCenter, 0, rightOfCenter, m_heightCtrl);
                if ((m_img != null))
                {
                    gr.DrawImage(m_img, 0, m_yTopImg, m_widthImgScaled, m_heightImgScaled);
                }
            }
            else
            {
                center = (m_heightImgScaled / 2);
                gr.FillRectangle(brushBackColor, 0, 0, m_widthCtrl, (center - 1));
                gr.FillRectangle(brushBackColor, 0, (center + 2), m_widthCtrl, m_heightCtrl);
                gr.DrawLine(Pens.Black, 0, center, m_widthCtrl, center);
                var belowCenter = (center + 1);
                gr.DrawLine(Pens.White, 0, belowCenter, m_widthCtrl, belowCenter);
                if ((m_img != null))
                {
                    gr.DrawImage(m_img, m_xLeftImg, 0, m_widthImgScaled, m_heightImgScaled);
                }
            }
            brushBackColor.Dispose();
        }

        private void SliderMouseDown(MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left))
            {
                int fTracking;
                if (m_fVerticalOrientation)
                {
                    // A press only starts a drag when it lands within the thumb's span along the
                    // track; the other coordinate is not checked.
                    if (((e.Y >= m_yTopImg) && (e.Y <= (m_heightImgScaled + m_yTopImg))))
                    {
                        fTracking = 1;
                    }
                    else
                    {
                        fTracking = 0;
                    }
                    m_fTracking = fTracking;
                    if ((fTracking > 0))
                    {
                        m_yMouseOffset = (e.Y - m_yTopImg);
                    }
                }
                else
                {
                    if (((e.X >= m_xLeftImg) && (e.X <= (m_widthImgScaled + m_xLeftImg))))
                    {
                        fTracking = 1;
                    }
                    else
                    {
                        fTracking = 0;
                    }
                    m_fTracking = fTracking;
                    if ((fTracking > 0))
                    {
                        m_xMouseOffset = (e.X - m_xLeftImg);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the thumb to the cursor minus the grab offset, clamped to the track, and derives
        /// the value from that pixel position. Example, vertical, range 0..100, track height 80: a
        /// thumb top of 60 gives 100 - 100*60/80 = 25, which is what SetTopLeftImg would place back
        /// at 60.
        /// </summary>
        private void SliderMouseMove(MouseEventArgs e)
        {
            int newValue;
            int widthTrack;
            int value;
            int heightTrack;
            var oldValue = m_iValue;
            if ((e.Button == MouseButtons.Left) && (m_fTracking != 0))
            {
                if (m_fVerticalOrientation)
                {
                    var yCtrl = (e.Y - m_yMouseOffset);
                    if ((yCtrl < 0))
                    {
                        yCtrl = 0;
                    }
                    heightTrack = (m_heightCtrl - m_heightImgScaled);
                    if ((yCtrl > heightTrack))
                    {
                        yCtrl = heightTrack;
                    }
                    newValue = m_iMax - Range() * yCtrl / heightTrack;
                    // The thumb follows the pixel position directly; SetValueInternal is told this
                    // is a mouse move, so it only invalidates and does not snap the thumb to the
                    // value's own position.
                    m_yTopImg = yCtrl;
                }
                else
                {
                    var xCtrl = (e.X - m_xMouseOffset);
                    if ((xCtrl < 0))
                    {
                        xCtrl = 0;
                    }
                    widthTrack = m_widthCtrl - m_widthImgScaled;
                    if ((xCtrl > widthTrack))
                    {
                        xCtrl = widthTrack;
                    }
                    newValue = Range() * xCtrl / widthTrack + m_iMin;
                    m_xLeftImg = xCtrl;
                }
                // Clamping and ValueChanged happen inside; Scroll below is raised only if the
                // value actually moved, marked as an increment or a decrement.
                SetValueInternal(newValue, true);
                ScrollEventType type;
                ScrollEventArgs eScroll;
                value = m_iValue;
                if ((value != oldValue))
                {
                    type = (value > oldValue ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
                    eScroll = new ScrollEventArgs(type, oldValue, value);
                    base.OnScroll(eScroll);
                }
            }
        }

        /// <summary>
        /// Draws the dial face and places the dot on a circle of 40% of the scaled width around the
        /// image centre. The angle is 0 at the midpoint of the range and sweeps to about ±150
        /// degrees at the ends. Example for 0..100: Value 0 gives theta 50*3.14159/60 ≈ 2.62 rad,
        /// so the dot sits left of centre and below it. Value 100 mirrors that to the right, and
        /// Value 50 puts the dot straight above the centre.
        /// </summary>
        private void DialPaint(PaintEventArgs e)
        {
            int yOffset;
            double theta;
            int wid;
            int xDot;
            int yDot;
            int xGap;
            var max = m_iMax;
            var min = m_iMin;
            var drawnValue = (2 * max - min);
            m_iValuePrevPaint = drawnValue;
            if ((max > min))
            {
                var value = m_iValue;
                // Example: Min 0, Max 100 and Value 40 give drawnValue 200 and a ratio of 1.6, so
                // the face and dot are drawn.
                if ((((float)(drawnValue - value)) / (max - min) >= 0.03))
                {
                    m_iValuePrevPaint = value;
                    var gr = e.Graphics;
                    yOffset = 0;
                    var xOffset = 0;
                    if (m_fAutoScale)
                    {
                        // With AutoScale the same offset, the smaller of the two centring gaps, is
                        // used on both axes, so the image moves diagonally inward.
                        xGap = ((m_widthCtrl - m_widthImgScaled) / 2);
                        yOffset = ((m_heightCtrl - m_heightImgScaled) / 2);
                        if ((xGap < yOffset))
                        {
                            yOffset = xGap;
                        }
                        xOffset = yOffset;
                    }
                    if ((m_img != null))
                    {
                        gr.DrawImage(m_img, xOffset, yOffset, m_widthImgScaled, m_heightImgScaled);
                    }
                    // The midpoint uses integer division, so for 0..5 it is 2 rather than 2.5.
                    theta = ((m_iMin + m_iMax) / 2) - m_iValue;
                    wid = m_widthImgScaled;
                    var faceRadiusPixel = (int)(wid * 0.4);
                    if ((Range() >= 1))
                    {
                        theta = (theta * 3.14159) / (Range() * 0.6);
                    }
                    // The dot's X is measured from the face image's left edge, without the
                    // xOffset/yOffset used for the face itself.
                    xDot = (int)((wid / 2) - Math.Sin(theta) * faceRadiusPixel - 1);
                    yDot = (int)((m_heightImgScaled / 2) - Math.Cos(theta) * faceRadiusPixel - 1);
                    if ((m_imgDot1 != null))
                    {
                        gr.DrawImage(m_imgDot1, xDot, yDot);
                    }
                }
            }
        }

        private void DialMouseDown(MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left))
            {
                m_yMouseMovePrev = e.Y;
            }
        }

        /// <summary>
        /// Dragging up raises the value. Each step costs Sensitivity*0.05 + 1 pixels, half a step
        /// is added to round, and the int cast truncates after adding the old value. Example with
        /// Sensitivity 50 (3.5 pixels per step) and Value 40: 7 pixels up gives 40 + 2.5, so 42; 7
        /// pixels down gives 40 - 1.5, so 38.
        /// </summary>
        private void DialMouseMove(MouseEventArgs e)
        {
            int value;
            if (((e.Button == MouseButtons.Left)
                        && ((m_fTracking != 0) && (m_yMouseMovePrev != e.Y))))
            {
                var pixelsPerStep = ((m_iSensitivity * 0.05) + 1);
                var oldValue = m_iValue;
                var newValue = (int)((m_yMouseMovePrev - e.Y + (pixelsPerStep * 0.5)) / pixelsPerStep + oldValue);
                SetValueInternal(newValue, true);
                if ((m_iValue != oldValue))
                {
                    m_yMouseMovePrev = e.Y;
                    value = m_iValue;
                    ScrollEventType type = (value > oldValue ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
                    var eScroll = new ScrollEventArgs(type, oldValue, value);
                    base.OnScroll(eScroll);
                }
            }
        }

        /// <summary>
        /// Changing this re-runs SetTopLeftImg, so the scale and position update immediately.
        /// </summary>
        public bool AutoScale
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_fAutoScale;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_fAutoScale = value;
                SetTopLeftImg();
            }
        }

        public Color BorderColor
        {
            get
            {
                return m_colorBorder;
            }
            set
            {
                m_colorBorder = value;
                if ((m_penBorder != null))
                {
                    m_penBorder.Dispose();
                }
                m_penBorder = new Pen(value);
            }
        }

        public int Value
        {
            get
            {
                return m_iValue;
            }
            set
            {
                SetValueInternal(value, false);
            }
        }

        /// <summary>
        /// Clamps to Minimum..Maximum, stores the value, repaints and raises ValueChanged if the
        /// value changed. A mouse move only invalidates, because the drag has already placed the
        /// thumb; a programmatic set recomputes the thumb position from the value via
        /// SetTopLeftImg.
        /// </summary>
        protected void SetValueInternal(int valNew, [MarshalAs(UnmanagedType.U1)] bool fByMouseMove)
        {
            var oldValue = m_iValue;
            if ((valNew < m_iMin))
            {
                valNew = m_iMin;
            }
            if ((valNew > m_iMax))
            {
                valNew = m_iMax;
            }
            m_iValue = valNew;
            if (fByMouseMove)
            {
                Invalidate();
            }
            else
            {
                SetTopLeftImg();
            }
            if ((oldValue != m_iValue))
            {
                OnValueChanged(new EventArgs());
            }
        }

        public int Minimum
        {
            get
            {
                return m_iMin;
            }
            // The new minimum is stored first. The current value is pulled into range only while
            // Minimum < Maximum, and Value's setter clamps it and raises ValueChanged if it moves.
            set
            {
                m_iMin = value;
                if ((value < m_iMax))
                {
                    if ((m_iValue < value))
                    {
                        Value = value;
                    }
                    if ((m_iValue > m_iMax))
                    {
                        Value = m_iMax;
                    }
                }
                SetTopLeftImg();
            }
        }

        public int Maximum
        {
            get
            {
                return m_iMax;
            }
            // Mirrors Minimum: the maximum is stored, then the value is pulled into range only
            // when Minimum < Maximum.
            set
            {
                m_iMax = value;
                if ((m_iMin < value))
                {
                    if ((m_iValue < m_iMin))
                    {
                        Value = m_iMin;
                    }
                    if ((m_iValue > m_iMax))
                    {
                        Value = m_iMax;
                    }
                }
                SetTopLeftImg();
            }
        }

        public int Sensitivity
        {
            get
            {
                return m_iSensitivity;
            }
            // Kept within 0..100, so a dial step costs between 1 and 6 pixels of vertical drag.
            set
            {
                if ((value < 0))
                {
                    value = 0;
                }
                else if ((value > 100))
                {
                    value = 100;
                }
                m_iSensitivity = value;
            }
        }

        public int Image
        {
            get
            {
                return m_iImageProp;
            }
            // Any int is accepted here; StyleOrImageChanged clamps it to the range for the current
            // style and loads that image.
            set
            {
                m_iImageProp = value;
                StyleOrImageChanged();
            }
        }

        public int Style
        {
            get
            {
                return m_iStyleProp;
            }
            set
            {
                // Only 0 (slider) and 1 (dial) exist; other values are clamped, and the image
                // index is re-clamped for the new style.
                if ((value > CTLSTYLE_Dial))
                {
                    value = CTLSTYLE_Dial;
                }
                else if ((value < CTLSTYLE_Slider))
                {
                    value = CTLSTYLE_Slider;
                }
                m_iStyleProp = value;
                StyleOrImageChanged();
            }
        }

        /// <summary>
        /// The cast assumes the named resource is an image.
        /// </summary>
        private Image ImageResource(string strName)
        {
            return ((Image)(m_rsmgr.GetObject(strName)));
        }
    }
}
