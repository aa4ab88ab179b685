/*
 * Draws a custom button control with GDI+. It has a rounded body filled with a gradient or a solid
 * color, an optional image, a header line and a smaller description line. The image is either
 * small beside the text or stretched over the whole button, and it is grayed when the control is
 * disabled. Mouse, focus and enable events move the private state among Normal, Hover, Pushed and
 * Disabled and then repaint. OnPaint picks a Draw*State method by that state; each one paints the
 * body and any full-size image, then calls DrawForeground for the text and the small image. A
 * click, whether from the mouse, the Enter key or PerformClick, can also set the parent form's
 * DialogResult and close that form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace ZenviZo
{
    /// <summary>
    /// Makes Click the event the Windows Forms designer picks as the default for this control.
    /// </summary>
    [DefaultEvent("Click")]
    public sealed class NiceButton : UserControl
    {
        #region Private Members

        private IContainer components = null;
        /// <summary>
        /// Current visual state; OnPaint reads it to choose a drawing method, and the mouse and
        /// enable handlers write it.
        /// </summary>
        private State state = State.Normal;
        /// <summary>
        /// Pixel shift for drawn images. DrawPushedState sets it to 1 just before DrawForeground,
        /// so the small image moves one pixel right and down while pushed. DrawNormalState and
        /// DrawHoverState reset it to 0 after drawing any full-size image.
        /// </summary>
        private int offset = 0;
        private string headerText = "Button";
        /// <summary>
        /// An empty description makes DrawForeground skip the second text line, though it is still
        /// measured for layout.
        /// </summary>
        private string descriptionText = "";
        private Bitmap image = null;
        /// <summary>
        /// Grayscale copy of image, built by the Image setter or lazily by the drawing code, and
        /// used whenever the control is disabled. Dispose releases it because this control creates
        /// it.
        /// </summary>
        private Bitmap grayImage = null;
        /// <summary>
        /// Size of the small image, used both for drawing it and for the text offset. With the
        /// default width of 24, the text starts at x = 2 + 7 + 24 + 5 = 38.
        /// </summary>
        private Size imageSize = new Size(24, 24);
        private VerticalAlign imageAlign = VerticalAlign.Top;
        /// <summary>
        /// Built by the Font setter as the same family at 3 points smaller, and used for the
        /// description line.
        /// </summary>
        private Font descriptFont = null;
        /// <summary>
        /// Angle in degrees passed to LinearGradientBrush; the default of 90 runs the start color
        /// at the top to the end color at the bottom.
        /// </summary>
        private float grAngle = 90;
        private bool borderFocus = true;
        private Color borderColor = Color.Azure;
        private Color normalStartColor = Color.LightBlue;
        private Color normalEndColor = Color.Transparent;
        private Color hoverStartColor = Color.White;
        private Color hoverEndColor = Color.Transparent;
        private Color bgColor = Color.Transparent;
        private Color pushedColor = Color.FromArgb(0xE3, 0xE3, 0xE3);
        private int borderWidth = 1;
        private int borderCurve = 5;
        private trueFalse fullImage = trueFalse.False;
        private trueFalse verticalFont = trueFalse.False;
        private trueFalse solidbackground = trueFalse.False;
        private bool borderVisible = true;
        private HorizontalAlign descHorizon = HorizontalAlign.Center;
        private HorizontalAlign textHor = HorizontalAlign.Center;
        private DialogResult diagResult = DialogResult.None;
        int textShift = 0;
        /// <summary>
        /// Optional bitmap that replaces image in the full-size slot while hovered or pushed; no
        /// grayscale copy is prepared for it in advance.
        /// </summary>
        private Bitmap hoverImage = null;

        #endregion

        #region Public Enumerations

        public enum State { Normal, Hover, Pushed, Disabled }
        public enum VerticalAlign { Top, Middle, Bottom }
        public enum HorizontalAlign { Left, Center, Right }
        /// <summary>
        /// Designer-facing yes/no choice. True is the first member, so default(trueFalse) is True,
        /// while the fields here start at False.
        /// </summary>
        public enum trueFalse { True, False }

        #endregion
        /// <summary>
        /// Of the bitmaps, only grayImage is disposed, since it is the one this class creates;
        /// image and hoverImage arrive through their setters.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            if (disposing && grayImage != null)
                grayImage.Dispose();

            base.Dispose(disposing);
        }
        /// <summary>
        /// Assigning this.Font runs the overridden Font setter, which creates descriptFont. That
        /// font is in place before the first paint, where DrawForeground measures text with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // NiceButton
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F,
               System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
               ((byte)(204)));
            this.Name = "NiceButton";
            this.Size = new System.Drawing.Size(74, 24);
            this.ResumeLayout(false);
        }

        #region Public Constructors and Destructor

        public NiceButton()
            : base()
        {
            this.InitializeComponent();
            // Paints into an off-screen buffer, so the many Refresh calls redraw without visible
            // flicker.
            this.DoubleBuffered = true;
        }
        #endregion

        #region Public Properties

        [DefaultValue(90)]
        [Description("Gradient angle / Угол градиента")]
        [Category("Button Appearance")]
        [Browsable(true)]
        public float GradientAngle
        {
            get { return grAngle; }
            // Like every Button Appearance setter, this one calls Refresh, which invalidates and
            // repaints right away instead of waiting for the next paint cycle.
            set { grAngle = value; this.Refresh(); }
        }

        [Category("Button Appearance")]
        [DefaultValue(true)]
        [Browsable(true)]
        [Description("Draw border on control focus/Рисовать гарницу при получении фокуса")]
        public bool BorderFocus
        {
            get { return borderFocus; }
            set { borderFocus = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Color), "Azure")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Button border color/Цвет границы кнопки")]
        public Color ColorBorder
        {
            get { return borderColor; }
            set { borderColor = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Starting gradient color/Цвет начала заливки градиентом")]
        public Color ColorNormalStart
        {
            get { return normalStartColor; }
            set { normalStartColor = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Color), "Transparent")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("End gradient color/Цвет конца заливки градиентом")]
        public Color ColorNormalEnd
        {
            get { return normalEndColor; }
            set { normalEndColor = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Color), "White")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Hover start gradient color/Цвет начала заливки градиентом при наведении")]
        public Color ColorHoverStart
        {
            get { return hoverStartColor; }
            set { hoverStartColor = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Color), "Transparent")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Hover end gradient color/Цвет конца заливки градиентом при наведении")]
        public Color ColorHoverEnd
        {
            get { return hoverEndColor; }
            set { hoverEndColor = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Color), "Transparent")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Button background color/Цвет фона кнопки")]
        public Color ColorBackground
        {
            get { return bgColor; }
            set { bgColor = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Color), "0xE3E3E3")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Pushed button color/Цвет нажатой кнопки")]
        public Color ColorPushed
        {
            get { return pushedColor; }
            set { pushedColor = value; this.Refresh(); }
        }

        [DefaultValue("1")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Border width/Ширина границы кнопки")]
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; this.Refresh(); }
        }
        [DefaultValue("5")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Button corner curve/Радиус округления углов")]
        public int BorderCurve
        {
            get { return borderCurve; }
            set { borderCurve = value; this.Refresh(); }
        }

        [DefaultValue("0")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Text shift to the right/Сдвиг текста вправо")]
        public int TextShift
        {
            get { return textShift; }
            set { textShift = value; this.Refresh(); }
        }

        [DefaultValue("Header Text")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Button text/Текст на кнопке")]
        public string TextMessage
        {
            // TextMessage and HeaderText read and write the same headerText field, so setting
            // either one changes both.
            get { return headerText; }
            set { headerText = value; this.Refresh(); }
        }

        [DefaultValue("Header Text")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Button text (deprecated)/Текст на кнопке (устарело, для совместимости)")]
        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; this.Refresh(); }
        }

        [DefaultValue("Description")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Description text/Текст небольшого описания")]
        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; this.Refresh(); }
        }

        [DefaultValue(null)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Image/Картинка")]
        public Bitmap Image
        {
            get { return image; }
            set
            {
                // The old grayscale copy is disposed before the replacement is made, so only one
                // copy is held at a time. Setting null clears both image and its gray copy.
                image = value;
                if (grayImage != null)
                    grayImage.Dispose();
                if (image != null)
                    grayImage = GetGrayscale(image);
                else
                    grayImage = null;
                this.Refresh();
            }
        }

        [DefaultValue(null)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Hover Image/Картинка при наведении")]
        public Bitmap HoverImage
        {
            get { return hoverImage; }
            // No grayscale copy is made here; when disabled, the drawing code falls back to
            // whatever grayImage holds or builds one lazily.
            set { hoverImage = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Size), "24,24")]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Image scaling size/Размер изображения")]
        public Size ImageScalingSize
        {
            get { return imageSize; }
            set { imageSize = value; this.Refresh(); }
        }

        [DefaultValue(trueFalse.False)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Display full image on the button/Отображать картинку на всю кнопку")]
        public trueFalse ImageFull
        {
            get { return fullImage; }
            set { fullImage = value; this.Refresh(); }
        }

        [DefaultValue(trueFalse.False)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Use vertical font on the button/Использовать вертикальный шрифт текста")]
        public trueFalse FontVertical
        {
            get { return verticalFont; }
            set { verticalFont = value; this.Refresh(); }
        }

        [DefaultValue(trueFalse.False)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Use solid bg color instead of gradient/Использовать цвет кнопки вместо заливки градиентом")]
        public trueFalse SolidBackground
        {
            get { return solidbackground; }
            set { solidbackground = value; this.Refresh(); }
        }

        /// <summary>
        /// Hides the base BorderStyle with an auto-property that keeps its value in its own backing
        /// field rather than in the base property, and Browsable(false) keeps it out of the
        /// property grid.
        /// </summary>
        [Browsable(false)]
        [Category("Appearance")]
        public new BorderStyle BorderStyle
        {
            get;set;   
        }

        [DefaultValue(true)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Show borders/Отображать границы")]
        public bool BorderVisible
        {
            get { return borderVisible; }
            set { borderVisible = value; this.Refresh(); }
        }

        [DefaultValue(VerticalAlign.Top)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Image vertical align/Вертикальное положение картинки")]
        public VerticalAlign ImageVerticalAlign
        {
            get { return imageAlign; }
            set { imageAlign = value; this.Refresh(); }
        }

        [DefaultValue(HorizontalAlign.Center)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Description horizontal align/Горизонтальное положение текста описания")]
        public HorizontalAlign DescriptionHorizontal
        {
            get { return descHorizon; }
            set { descHorizon = value; this.Refresh(); }
        }

        [DefaultValue(HorizontalAlign.Center)]
        [Category("Button Appearance")]
        [Browsable(true)]
        [Description("Text horizontal align/Горизонтальное положение текста")]
        public HorizontalAlign TextHorizontal
        {
            get { return textHor; }
            set { textHor = value; this.Refresh(); }
        }

        [DefaultValue(typeof(Font), "Microsoft Sans Serif; 10pt")]
        [Category("Button Appearance")]
        [Description("Text font/Шрифт текста")]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // The description font is rebuilt from the new font at 3 points smaller. A font of
                // 3 points or less would give a non-positive size, which the Font constructor
                // rejects.
                base.Font = value;
                if (descriptFont != null)
                    descriptFont.Dispose();
                descriptFont = new Font(Font.FontFamily, Font.Size - 3);
                this.Refresh();
            }
        }

        [DefaultValue(DialogResult.None)]
        [Category("Behavior")]
        [Description("DialogResult value/Возвращаемое значение при нажатии")]
        public DialogResult DialogResult
        {
            get { return diagResult; }
            // Read only in OnClick; setting it does not repaint because it has no visual effect.
            set { diagResult = value; }
        }

        // Hide base properties
        [Browsable(false)]
        public override Image BackgroundImage { get; set; }

        /// <summary>
        /// These auto-property overrides keep their own values and do not pass them to the base
        /// implementation. Browsable(false) hides them from the designer, since the drawing code
        /// paints its own background.
        /// </summary>
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout { get; set; }

        [Browsable(false)]
        public override Color BackColor { get; set; }

        #endregion

        #region Protected Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint and input events can still arrive while the control is being torn down; each
            // handler returns early in that case.
            if (IsDisposed) return;
            
            // The base call runs first so that Paint event subscribers draw before the custom
            // drawing, which then paints over them.
            base.OnPaint(e);

            switch (state)
            {
                case State.Normal:
                    DrawNormalState(e.Graphics);
                    break;
                case State.Hover:
                    DrawHoverState(e.Graphics);
                    break;
                case State.Pushed:
                    DrawPushedState(e.Graphics);
                    break;
                // Disabled reuses the normal drawing; because Enabled is false there, the drawing
                // code substitutes grayImage and gray text.
                case State.Disabled:
                    DrawNormalState(e.Graphics);
                    break;
            }
            // The outer highlight shows while hovered, or while focused in the normal state. It is
            // not shown while pushed, or while disabled.
            if ((this.Focused && state == State.Normal) || state == State.Hover)
                DrawHighlight(e.Graphics);
        }

        /// <summary>
        /// Raises Click through the base first, then, when a DialogResult is set and the control
        /// sits on a form, copies the value to that form and closes it.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (IsDisposed) return;
            base.OnClick(e);

            if (diagResult != DialogResult.None && ParentForm != null)
            {
                ParentForm.DialogResult = diagResult;
                ParentForm.Close();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IsDisposed) return;
            // Carriage return, as produced by the Enter key, acts as a click. PerformClick runs
            // before the base handler raises KeyPress.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
                PerformClick();
            base.OnKeyPress(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (IsDisposed) return;
            // Repaints so the focus highlight in OnPaint appears or disappears along with the
            // focus change.
            this.Refresh();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (IsDisposed) return;
            this.Refresh();
            base.OnLostFocus(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (IsDisposed) return;
            // The state changes only while enabled, so a disabled button keeps its Disabled state
            // but still repaints.
            if (this.Enabled) state = State.Hover;
            this.Refresh();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (IsDisposed) return;
            if (this.Enabled) state = State.Normal;
            this.Refresh();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (IsDisposed) return;
            // Pushed lasts until OnMouseUp decides between Hover and Normal.
            if (this.Enabled) state = State.Pushed;
            this.Refresh();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (IsDisposed) return;
            // Compares in screen coordinates: if the release happens inside the control, it
            // returns to Hover, and if the mouse was dragged off before release, it returns to
            // Normal.
            if (this.Enabled)
                if (this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position))
                    state = State.Hover;
                else
                    state = State.Normal;
            this.Refresh();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (IsDisposed) return;
            // Keeps the state in step with Enabled, so the next paint chooses the gray or normal
            // rendering.
            state = (this.Enabled) ? State.Normal : State.Disabled;
            this.Refresh();
            base.OnEnabledChanged(e);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Draws a pen borderWidth + 2 wide around the button; with the default width of 1 that is
        /// a 3-pixel outline over the normal border.
        /// </summary>
        private void DrawHighlight(Graphics g)
        {
            if (IsDisposed) return;
            if (BorderFocus)
            {
                // The path is Width-2 by Height-2, shifted one pixel right and down, so it runs
                // from 1 to Width-1. The wide pen, centered on the path, then spreads about
                // equally inward and outward.
                GraphicsPath focusPath = RoundedRect(0, 0, this.Width - 2, this.Height - 2, BorderCurve);
                Matrix m = new Matrix();
                m.Translate(1, 1);
                focusPath.Transform(m);
                m.Dispose();

                Pen outerFocusPen = new Pen(ColorBorder, borderWidth+2);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawPath(outerFocusPen, focusPath);
                outerFocusPen.Dispose();

                focusPath.Dispose();
            }
        }

        /// <summary>
        /// Hover fills with the hover gradient, or with ColorBackground when SolidBackground is
        /// True, then draws the full-size image and the foreground.
        /// </summary>
        private void DrawHoverState(Graphics g)
        {
            // The path is one pixel smaller than the control, so the right and bottom border
            // strokes land on pixels Width-1 and Height-1 instead of outside the client area.
            GraphicsPath topPath = RoundedRect(this.Width - 1, this.Height - 1, BorderCurve);
            GraphicsPath lowerPath = RoundedRect(this.Width - 3, this.Height - 3, BorderCurve);

            Matrix m = new Matrix();
            m.Translate(1, 1);
            lowerPath.Transform(m);
            m.Dispose();

            // Only its size is used, to span the hover gradient over Width-2 by Height-2.
            Rectangle paintArea = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            Pen borderPen = new Pen(ColorBorder, borderWidth);
            Pen outerBorderPen = new Pen(ColorBorder);
            Brush gradientBrush;

            if (SolidBackground == trueFalse.False)
            {
                LinearGradientBrush brush = new LinearGradientBrush(
                    new Rectangle(0, 0, paintArea.Width, paintArea.Height),
                    ColorHoverStart, ColorHoverEnd, this.grAngle);
                // TileFlipX mirrors the gradient wherever the path reaches past the brush
                // rectangle, instead of restarting it.
                brush.WrapMode = WrapMode.TileFlipX;
                gradientBrush = brush;
            }
            else
            {
                gradientBrush = new SolidBrush(ColorBackground);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillPath(gradientBrush, topPath);
            if (BorderVisible) g.DrawPath(borderPen, topPath);

            // Drawing HoverImage (занимает всю кнопку)
            if (hoverImage != null)
            {
                // Full-size images fill a 2-pixel inset, Width-4 by Height-4; a small image is
                // drawn later by DrawForeground instead.
                if (ImageFull == trueFalse.True)
                {
                    if (this.Enabled)
                    {
                        g.DrawImage(hoverImage, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                    else
                    {
                        // The lazily built gray copy is cached in grayImage, so later paints reuse
                        // whatever copy is already stored there.
                        if (grayImage == null)
                            grayImage = GetGrayscale(hoverImage);
                        g.DrawImage(grayImage, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                }
            }
            else if (image != null) // Drawing Image if HoverImage is null
            {
                if (ImageFull == trueFalse.True)
                {
                    if (this.Enabled)
                    {
                        g.DrawImage(image, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                    else
                    {
                        if (grayImage == null)
                            grayImage = GetGrayscale(image);
                        g.DrawImage(grayImage, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                }
            }
            // Clears any pushed shift left from an earlier paint before DrawForeground places the
            // small image.
            offset = 0;

            DrawForeground(g);

            borderPen.Dispose();
            outerBorderPen.Dispose();
            topPath.Dispose();
            lowerPath.Dispose();
            gradientBrush.Dispose();
        }

        /// <summary>
        /// The pushed body is a flat ColorPushed fill, drawn only when there is no hover image;
        /// with a hover image, only the image and the foreground are painted over the base
        /// background.
        /// </summary>
        private void DrawPushedState(Graphics g)
        {
            if(HoverImage == null)
            {
                GraphicsPath topPath = RoundedRect(this.Width - 1, this.Height - 1, BorderCurve);
                GraphicsPath lowerPath = RoundedRect(this.Width - 3, this.Height - 3, BorderCurve);

                Matrix m = new Matrix();
                m.Translate(1, 1);
                lowerPath.Transform(m);
                m.Dispose();

                Pen borderPen = new Pen(ColorBorder, borderWidth);
                Pen outerBorderPen = new Pen(ColorBorder);
                SolidBrush bgBrush = new SolidBrush(ColorPushed);

                g.SmoothingMode = SmoothingMode.AntiAlias;


                // Fills the full-size path with the pushed color, then draws the border on the
                // same path when borders are visible.
                g.FillPath(bgBrush, topPath);
                if (BorderVisible) g.DrawPath(borderPen, topPath);

                borderPen.Dispose();
                outerBorderPen.Dispose();
                topPath.Dispose();
                lowerPath.Dispose();
                bgBrush.Dispose();
            }
            // Drawing HoverImage (занимает всю кнопку)
            if (hoverImage != null)
            {
                // The full-size image uses whatever offset the previous paint left: 0 after a
                // normal or hover paint, 1 after an earlier pushed paint.
                if (ImageFull == trueFalse.True)
                {
                    if (this.Enabled)
                    {
                        g.DrawImage(hoverImage, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                    else
                    {
                        if (grayImage == null)
                            grayImage = GetGrayscale(hoverImage);
                        g.DrawImage(grayImage, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                }
            }
            else if (image != null) // Drawing Image if HoverImage is null
            {
                if (ImageFull == trueFalse.True)
                {
                    if (this.Enabled)
                    {
                        g.DrawImage(image, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                    else
                    {
                        if (grayImage == null)
                            grayImage = GetGrayscale(image);
                        g.DrawImage(grayImage, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                    }
                }
            }
            // Set just before DrawForeground so the small image is drawn one pixel right and down,
            // giving the pressed look.
            offset = 1;

            DrawForeground(g);
        }

        /// <summary>
        /// Used for both Normal and Disabled. With the gradient, the body covers the full path;
        /// with a solid color, a body inset by one pixel is filled and outlined.
        /// </summary>
        private void DrawNormalState(Graphics g)
        {
            if (SolidBackground == trueFalse.False)
            {
                GraphicsPath topPath = RoundedRect(this.Width - 1, this.Height - 1, BorderCurve);
                GraphicsPath lowerPath = RoundedRect(this.Width - 3, this.Height - 3, BorderCurve);

                Matrix m = new Matrix();
                m.Translate(1, 1);
                lowerPath.Transform(m);
                m.Dispose();

                Pen borderPen = new Pen(ColorBorder, borderWidth);
                Pen outerBorderPen = new Pen(ColorBorder);
                // The gradient rectangle is Width by Height-1, matching the outer path, at angle
                // grAngle.
                LinearGradientBrush brush = new LinearGradientBrush(
                    new Rectangle(0, 0, Width, this.Height - 1),
                    ColorNormalStart, ColorNormalEnd, this.grAngle);
                brush.WrapMode = WrapMode.TileFlipX;

                g.SmoothingMode = SmoothingMode.AntiAlias;


                g.FillPath(brush, topPath);
                if (BorderVisible) g.DrawPath(borderPen, topPath);

                borderPen.Dispose();
                outerBorderPen.Dispose();
                topPath.Dispose();
                lowerPath.Dispose();
                brush.Dispose();
            }
            else
            {
                // A path of Width-3 by Height-3, shifted by (1,1), covers pixels 1 through
                // Width-2, one pixel in from every edge.
                GraphicsPath lowerPath = RoundedRect(this.Width - 3, this.Height - 3, BorderCurve);

                Matrix m = new Matrix();
                m.Translate(1, 1);
                lowerPath.Transform(m);
                m.Dispose();

                SolidBrush bgBrush = new SolidBrush(ColorBackground);
                g.FillPath(bgBrush, lowerPath);

                Pen borderPen = new Pen(ColorBorder, BorderWidth);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (BorderVisible) g.DrawPath(borderPen, lowerPath);

                borderPen.Dispose();
                lowerPath.Dispose();
                bgBrush.Dispose();
            }

            // Only the full-size image is drawn here; the nested if statements bind the else to
            // the Enabled test, so a disabled button gets the gray copy.
            if (image != null)
                if (ImageFull == trueFalse.True)
                if (this.Enabled)
                    g.DrawImage(image, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                else
                {
                    if (grayImage == null)
                        grayImage = GetGrayscale(image);
                    g.DrawImage(grayImage, new Rectangle(2 + offset, 2 + offset, this.Width - 4, this.Height - 4));
                }
            offset = 0;

            DrawForeground(g);
        }

        /// <summary>
        /// Lays out and draws the header, the description and the small image; each state method
        /// calls it after painting the body.
        /// </summary>
        private void DrawForeground(Graphics g)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            int y = 0;
            // The header and description are measured to size a text block r. Its width is the
            // wider line, and its height is both heights minus 4.
            SizeF s1 = g.MeasureString(headerText, Font);
            SizeF s2 = g.MeasureString(descriptionText, descriptFont);

            Rectangle r = new Rectangle(0, 0, (int)Math.Max(s1.Width, s2.Width), (int)(s1.Height + s2.Height) - 4);
            int xshift = 0;

            // When there is a small image, the text origin moves past it: 2 + 7 + image width + 5.
            // With no image, xshift stays 0.
            if (image != null)
                xshift = r.X = 2 + 7 + imageSize.Width + 5;
            else
                r.X = 2 + 8;
            // Centers r vertically with a 2-pixel upward bias. For Height 40 and r.Height 25: 40/2
            // - 25/2 - 2 = 20 - 12 - 2 = 6, using integer division.
            r.Y = this.Height / 2 - r.Height / 2 - 2;

            // The header box spans the whole control height and starts at xshift; the description
            // box starts s1.Height lower. Both rely on StringFormat centering rather than on r.
            RectangleF rect1 = new RectangleF(xshift, 0, Width, Height);
            RectangleF rect2 = new RectangleF(xshift, s1.Height, Width, Height);

            // Places the small image against r. For r.Y 6, r.Height 25 and image height 24, Top
            // gives y 6, Middle gives 6 + 12 - 12 = 6, and Bottom gives 6 + 25 - 24 = 7.
            if (image != null)
                switch (imageAlign)
                {
                    case VerticalAlign.Top:
                        y = r.Y;
                        break;
                    case VerticalAlign.Middle:
                        y = r.Y + r.Height / 2 - imageSize.Height / 2;
                        break;
                    case VerticalAlign.Bottom:
                        y = r.Y + r.Height - imageSize.Height;
                        break;
                };

            Color fgColor = this.ForeColor;
            // Disabled text uses the system gray text color in place of ForeColor.
            if (!this.Enabled)
                fgColor = SystemColors.GrayText;
            SolidBrush txtBrush = new SolidBrush(fgColor);
            StringFormat sf;

            // The header defaults to centered on both axes, and TextHorizontal can override only
            // the horizontal part.
            sf = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            if (textHor == HorizontalAlign.Left)
                sf.Alignment = StringAlignment.Near;
            if (textHor == HorizontalAlign.Right)
                sf.Alignment = StringAlignment.Far;
            // DirectionVertical lays the text out top to bottom in the same box.
            if (verticalFont == trueFalse.True)
                sf.FormatFlags = StringFormatFlags.DirectionVertical;

            g.DrawString(headerText, Font, txtBrush, rect1,sf);
            sf.Dispose();

            // A fresh StringFormat is built because the header's one was disposed. The description
            // follows DescriptionHorizontal and is always centered vertically.
            if (!string.IsNullOrEmpty(DescriptionText))
            {
                sf = new StringFormat();
                if (descHorizon == HorizontalAlign.Center)
                    sf.Alignment = StringAlignment.Center;
                if (descHorizon == HorizontalAlign.Left)
                    sf.Alignment = StringAlignment.Near;
                if (descHorizon == HorizontalAlign.Right)
                    sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                if (verticalFont == trueFalse.True)
                    sf.FormatFlags = StringFormatFlags.DirectionVertical;
                
                g.DrawString(DescriptionText, descriptFont, txtBrush, rect2,sf);
                sf.Dispose();
            }

            // The small image is drawn last, so it sits on top of the text. It uses x 2 + 7 plus
            // the pushed offset and y from the alignment switch.
            if (image != null && ImageFull == trueFalse.False)
            {
                if (this.Enabled)
                    g.DrawImage(image, new Rectangle(2+ 7 + offset, y + offset, imageSize.Width, imageSize.Height));
                else
                {
                    if (grayImage == null)
                        grayImage = GetGrayscale(image);
                    g.DrawImage(grayImage, new Rectangle(2 + 7 + offset, y + offset, imageSize.Width, imageSize.Height));
                }
            }

            txtBrush.Dispose();
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Creates a Rectangle with rounded corners.
        /// </summary>
        /// <param name="width">Width of bounding rectangle.</param>
        /// <param name="height">Height of bounding rectangle.</param>
        /// <param name="radius">Radius of edges.</param>
        /// <returns>Path forming a rectangle with rounded corners.</returns>
        static GraphicsPath RoundedRect(int width, int height, int radius)
        {
            // Starts the rounded rectangle at the origin; callers move the path with a Matrix when
            // they need an inset.
            return RoundedRect(0, 0, width, height, radius);
        }

        /// <summary>
        /// Creates a Rectangle with rounded corners.
        /// </summary>
        /// <param name="left">Left location.</param>
        /// <param name="top">Left top.</param>
        /// <param name="width">Width of bounding rectangle.</param>
        /// <param name="height">Height of bounding rectangle.</param>
        /// <param name="radius">Radius of edges.</param>
        /// <returns>Path forming a rectangle with rounded corners.</returns>
        static GraphicsPath RoundedRect(int left, int top, int width, int height, int radius)
        {
            RectangleF r = new RectangleF(left, top, width, height);
            // Each corner arc sits in a square box twice the radius wide. With radius 5 and width
            // 73, the right arcs start at x 73 - 10 = 63.
            float diameter = radius * 2.0F;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(r.Location, sizeF);
            GraphicsPath path = new GraphicsPath();

            // The arcs run clockwise: top-left from 180°, top-right from 270°, bottom-right from
            // 0° and bottom-left from 90°. GraphicsPath joins consecutive arcs with straight
            // edges.
            path.AddArc(arc, 180, 90);
            arc.X = r.Right - diameter;
            path.AddArc(arc, 270, 90);
            arc.Y = r.Bottom - diameter;
            path.AddArc(arc, 0, 90);
            arc.X = r.Left;
            path.AddArc(arc, 90, 90);
            // Closing the figure adds the left edge from the last arc back to the first, which
            // FillPath and DrawPath need.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Gets grayscale image.
        /// </summary>
        /// <param name="original">Color image.</param>
        /// <returns>Grayscale image.</returns>
        static Bitmap GetGrayscale(Image original)
        {
            // The blank bitmap has the source's pixel dimensions and receives the recolored
            // drawing.
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                // Rows are the input red, green, blue, alpha and offset; columns are the outputs.
                // Every output color channel gets 0.30·R + 0.59·G + 0.11·B, and alpha passes
                // through. Pure red 255 becomes 76.5 in all three channels.
                ColorMatrix colorMatrix = new ColorMatrix(new float[][]
               {
                  new float[] { 0.30f, 0.30f, 0.30f, 0, 0 },
                  new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                  new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                  new float[] { 0, 0, 0, 1, 0 },
                  new float[] { 0, 0, 0, 0, 1 }
               });
                using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    // The matrix is applied as the source is drawn one-to-one into the new bitmap,
                    // pixel for pixel.
                    attributes.SetColorMatrix(colorMatrix);
                    g.DrawImage(
                        original,
                        new Rectangle(0, 0, original.Width, original.Height),
                        0, 0, original.Width, original.Height,
                        GraphicsUnit.Pixel,
                        attributes);
                }
            }
            // The caller owns the returned bitmap; this class stores it in grayImage and disposes
            // it there.
            return newBitmap;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Generates a Click event for a button.
        /// </summary>
        public void PerformClick() { OnClick(null); }
        #endregion
    }
}
