using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvoNo.Class
{
    public static class ControlExtensions
    {
        /// <summary>
        /// A grab of the screen area the control covers, so it holds what is drawn there (a
        /// browser's page as well). Graphics.CopyFromScreen reads the X screen under Mono; the
        /// User32/Gdi32 declarations are the Windows way and do not exist there. Null when the
        /// control has no area on the screen.
        /// </summary>
        public static Image DrawToImage(this Control control)
        {
            Rectangle bounds;
            // The chart captures on its UI thread. A caller on another thread reads the place
            // straight from there (Mono's X11 calls are locked for that), or on the control's own
            // thread when cross-thread calls are checked.
            if (control.InvokeRequired && Control.CheckForIllegalCrossThreadCalls)
                bounds = (Rectangle)control.Invoke((Func<Rectangle>)(() => ScreenBounds(control)));
            else
                bounds = ScreenBounds(control);

            if (bounds.Width <= 0 || bounds.Height <= 0) return null;

            Bitmap image = new Bitmap(bounds.Width, bounds.Height);
            // Only the part on the screen can be read; the rest of the picture stays blank.
            Rectangle visible = Rectangle.Intersect(bounds, SystemInformation.VirtualScreen);
            if (visible.Width <= 0 || visible.Height <= 0) return image;
            try
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.CopyFromScreen(visible.Location, new Point(visible.X - bounds.X, visible.Y - bounds.Y), visible.Size);
                }
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Draw To Image");
            }
            return image;
        }

        private static Rectangle ScreenBounds(Control control)
        {
            if (!control.IsHandleCreated || !control.Visible) return Rectangle.Empty;
            return control.RectangleToScreen(control.ClientRectangle);
        }
    }
}
