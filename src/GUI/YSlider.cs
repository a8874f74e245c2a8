/*
 * A slider drawn from two bitmaps: the channel, and the thumb that moves along it between
 * Minimum and Maximum. Clicking or dragging moves the thumb and raises PositionChanged; setting
 * Position from code moves it without raising the event. A new Minimum or Maximum leaves Position
 * as it is until Position is set again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuaviNor.GUI
{
    public class YSlider : Control
    {
        private Bitmap channel;
        private Bitmap thumb;
        private int position;
        private int minimum;
        private int maximum = 100;

        public event EventHandler PositionChanged;

        public YSlider(Bitmap channel, Bitmap thumb)
        {
            this.channel = channel;
            this.thumb = thumb;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(channel.Width, Math.Max(channel.Height, thumb.Height));
        }

        public bool PlusMinus { get; set; }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        /// <summary>
        /// Kept between Minimum and Maximum.
        /// </summary>
        public int Position
        {
            get { return position; }
            set
            {
                position = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(channel, 0, (Height - channel.Height) / 2);
            int travel = Width - thumb.Width;
            int x = maximum == minimum ? 0 : (int)((long)(position - minimum) * travel / (maximum - minimum));
            e.Graphics.DrawImage(thumb, x, (Height - thumb.Height) / 2);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MoveTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                MoveTo(e.X);
            }
        }

        private void MoveTo(int x)
        {
            int travel = Math.Max(1, Width - thumb.Width);
            int old = position;
            Position = minimum + (int)Math.Round((double)(x - thumb.Width / 2) * (maximum - minimum) / travel);
            if (position != old && PositionChanged != null)
            {
                PositionChanged(this, EventArgs.Empty);
            }
        }
    }
}
