// Stand-in for the StickyWindow library (Blue.Windows), which no registry serves. While a form
// with a StickyWindow moves, an edge that comes within a few pixels of the screen's working area
// or of another sticky form snaps to it; when the parent form moves, the sticky forms that touch
// it move along.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Blue.Windows
{
    public class StickyWindow
    {
        const int Gap = 10;
        static readonly List<StickyWindow> windows = new List<StickyWindow>();
        static bool moving;
        readonly Form form;
        Rectangle last;

        public StickyWindow(Form form)
        {
            this.form = form;
            StickOnMove = true;
            last = form.Bounds;
            windows.Add(this);
            form.Move += Form_Move;
            form.Disposed += delegate { windows.Remove(this); };
        }

        public bool StickOnMove { get; set; }
        public bool IsParent { get; set; }

        void Form_Move(object sender, EventArgs e)
        {
            if (moving || form.WindowState == FormWindowState.Minimized) { last = form.Bounds; return; }
            moving = true;
            try
            {
                Rectangle before = last;
                if (StickOnMove) form.Location = Snap(form.Bounds);
                if (IsParent)
                {
                    Size delta = new Size(form.Left - before.Left, form.Top - before.Top);
                    foreach (StickyWindow w in windows.ToArray())
                        if (w != this && w.form.Visible && Touches(before, w.form.Bounds))
                        {
                            w.form.Location = w.form.Location + delta;
                            w.last = w.form.Bounds;
                        }
                }
            }
            finally
            {
                moving = false;
                last = form.Bounds;
            }
        }

        /// <summary>The location at which an edge of r lies on a near screen or form edge.</summary>
        Point Snap(Rectangle r)
        {
            Rectangle screen = Screen.FromRectangle(r).WorkingArea;
            int x = SnapEdge(r.Left, r.Right, screen.Left, screen.Right, true);
            int y = SnapEdge(r.Top, r.Bottom, screen.Top, screen.Bottom, true);
            foreach (StickyWindow w in windows)
            {
                Rectangle o = w.form.Bounds;
                if (w == this || !w.form.Visible) continue;
                if (r.Bottom >= o.Top - Gap && r.Top <= o.Bottom + Gap)
                    x = x != r.Left ? x : SnapEdge(r.Left, r.Right, o.Right, o.Left, false);
                if (r.Right >= o.Left - Gap && r.Left <= o.Right + Gap)
                    y = y != r.Top ? y : SnapEdge(r.Top, r.Bottom, o.Bottom, o.Top, false);
            }
            return new Point(x, y);
        }

        /// <summary>
        /// Moves [start, end) so that start lies on a, or end on b, when it is within Gap; inside
        /// a screen start meets its left/top and end its right/bottom, beside a form the edges meet
        /// the form's far sides, and aligned edges count too.
        /// </summary>
        static int SnapEdge(int start, int end, int a, int b, bool inside)
        {
            if (Math.Abs(start - a) <= Gap) return a;
            if (Math.Abs(end - b) <= Gap) return start + b - end;
            if (!inside && Math.Abs(start - b) <= Gap) return b;
            if (!inside && Math.Abs(end - a) <= Gap) return start + a - end;
            return start;
        }

        static bool Touches(Rectangle a, Rectangle b)
        {
            Rectangle grown = a;
            grown.Inflate(1, 1);
            return grown.IntersectsWith(b);
        }
    }
}
