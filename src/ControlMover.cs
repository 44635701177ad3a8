using System.Drawing;
using System.Windows.Forms;

namespace velleTo.Helper
{
    /// <summary>
    /// Lets a control be moved by dragging a handle on it: while the left button is held on the
    /// handle, the container follows the mouse in the allowed directions.
    /// </summary>
    public static class ControlMover
    {
        public enum Direction
        {
            Any,
            Horizontal,
            Vertical
        }

        public static void Init(Control handle, Control container, Direction direction)
        {
            bool dragging = false;
            Point start = Point.Empty;
            handle.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button != MouseButtons.Left)
                    return;
                dragging = true;
                start = e.Location;
            };
            handle.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                dragging = false;
            };
            handle.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                if (!dragging)
                    return;
                int dx = direction == Direction.Vertical ? 0 : e.X - start.X;
                int dy = direction == Direction.Horizontal ? 0 : e.Y - start.Y;
                container.Location = new Point(container.Left + dx, container.Top + dy);
            };
        }
    }
}
