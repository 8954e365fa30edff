/*
 * Turns a knob image to follow the pointer while the left button is held, and shows the resulting
 * Value, 0 to 100, as text over it. Pressing captures the mouse and swaps in ImageDown. Each move
 * while captured turns the pointer's angle into Value, whose setter rotates the image, updates the
 * text and raises valueChange. Losing capture, on release or otherwise, restores ImageUp.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace BrivoLor
{
    /// <summary>
    /// A rotary knob: dragging it round sets Value from 0 to 100.
    /// </summary>
    public class rotateButton : UserControl
    {
        private Image image = new Image();
        private RotateTransform rotate = new RotateTransform();
        private TextBlock text = new TextBlock();
        private ImageSource imageUp;
        private int value;

        public event EventHandler valueChange;

        public rotateButton()
        {
            this.image.Stretch = Stretch.Fill;
            this.image.RenderTransform = this.rotate;
            this.image.RenderTransformOrigin = new Point(0.5, 0.5);
            this.text.HorizontalAlignment = HorizontalAlignment.Center;
            this.text.VerticalAlignment = VerticalAlignment.Center;
            this.text.Text = "0";
            Grid grid = new Grid();
            grid.Children.Add(this.image);
            grid.Children.Add(this.text);
            this.Content = grid;
        }

        public ImageSource ImageUp
        {
            get { return this.imageUp; }
            set
            {
                this.imageUp = value;
                this.image.Source = value;
            }
        }

        public ImageSource ImageDown { get; set; }

        public double TextSize
        {
            get { return this.text.FontSize; }
            set { this.text.FontSize = value; }
        }

        public Brush TextColor
        {
            get { return this.text.Foreground; }
            set { this.text.Foreground = value; }
        }

        public int Value
        {
            get { return this.value; }
            set
            {
                // Out-of-range values are clamped, and an unchanged value raises no event, so
                // moves within one step stay quiet.
                value = Math.Max(0, Math.Min(100, value));
                if (value == this.value)
                    return;
                this.value = value;
                // Each unit is 3.6 degrees, so 25 turns the image 90 degrees clockwise.
                this.rotate.Angle = value * 3.6;
                this.text.Text = value.ToString();
                if (this.valueChange != null)
                    this.valueChange(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            this.CaptureMouse();
            this.image.Source = this.ImageDown;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.IsMouseCaptured)
                return;
            Point p = e.GetPosition(this);
            // The angle is measured clockwise from straight up around the centre: a point level
            // with the centre on the right gives Atan2(positive, 0), which is 90 degrees.
            double angle = Math.Atan2(p.X - this.ActualWidth / 2, this.ActualHeight / 2 - p.Y) * 180 / Math.PI;
            // Adding 360 and taking the remainder maps the negative angles left of the top into
            // 180 to 360. So 90 degrees gives Value 25, and a point just left of the top gives
            // close to 100.
            this.Value = (int)Math.Round((angle + 360) % 360 / 3.6);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            this.ReleaseMouseCapture();
        }

        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            this.image.Source = this.ImageUp;
        }
    }
}
