/*
 * Shows a skill button whose front image covers the back image during a cooldown, then shrinks
 * from the top as the seconds pass. Setting MaxCounter starts the cooldown, and a 50 ms timer
 * drives the shrinking; while the timer runs, clicks are ignored. Click is raised both for a user
 * click, with isClickEvent true, and when the cooldown ends, with isClickEvent false. A click does
 * not start the cooldown itself, so a handler has to set MaxCounter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
namespace BrivoLor
{
    /// <summary>
    /// A game's skill button: after a click, ImageFront covers it for the MaxCounter seconds of its cooldown.
    /// </summary>
    public class coolDownButton : UserControl
    {
        private Image back = new Image();
        private Image front = new Image();
        private DispatcherTimer timer = new DispatcherTimer();
        private DateTime start;
        private double maxCounter;

        public event EventHandler Click;

        public coolDownButton()
        {
            this.back.Stretch = Stretch.Fill;
            this.front.Stretch = Stretch.Fill;
            // An empty clip hides the front image entirely until a cooldown begins.
            this.front.Clip = Geometry.Empty;
            Grid grid = new Grid();
            grid.Children.Add(this.back);
            grid.Children.Add(this.front);
            this.Content = grid;
            this.timer.Interval = TimeSpan.FromMilliseconds(50);
            this.timer.Tick += new EventHandler(timer_Tick);
        }

        public bool isClickEvent { get; private set; }

        public ImageSource ImageBack
        {
            get { return this.back.Source; }
            set { this.back.Source = value; }
        }

        public ImageSource ImageFront
        {
            get { return this.front.Source; }
            set { this.front.Source = value; }
        }

        public double MaxCounter
        {
            get { return this.maxCounter; }
            set
            {
                this.maxCounter = value;
                this.start = DateTime.Now;
                // A null clip shows the whole front image, and timing restarts even if a cooldown
                // is already running.
                this.front.Clip = null;
                this.timer.Start();
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (this.timer.IsEnabled)
                return;
            this.isClickEvent = true;
            if (this.Click != null)
                this.Click(this, EventArgs.Empty);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            double counter = (DateTime.Now - this.start).TotalSeconds;
            if (counter < this.maxCounter)
            {
                // With height 100, MaxCounter 10 and 2.5 s elapsed, left is 75, so the clip keeps
                // the lower 75 pixels, starting at y 25.
                double left = this.front.ActualHeight * (1 - counter / this.maxCounter);
                this.front.Clip = new RectangleGeometry(new Rect(0, this.front.ActualHeight - left, this.front.ActualWidth, left));
                return;
            }
            this.timer.Stop();
            this.front.Clip = Geometry.Empty;
            this.isClickEvent = false;
            if (this.Click != null)
                this.Click(this, EventArgs.Empty);
        }
    }
}
