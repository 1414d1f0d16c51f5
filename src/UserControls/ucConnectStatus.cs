using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Class.Events;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// The round connect / disconnect button of the connection panel. A click flips Connected and
    /// raises Changed, unless the owner has locked the button while it works.
    /// </summary>
    public partial class ucConnectStatus : MetroUserControl
    {
        public delegate void ChangeEventHandler(object sender, DeviceStateArgs e);
        public event ChangeEventHandler Changed;

        // Both values are set from worker threads (the connect task, the status timer). The value
        // is taken at once, so a read right after a set sees it; only the repaint goes to the UI
        // thread.
        private volatile bool _connected = false;
        private volatile bool _lock = false;

        public ucConnectStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown as the colour of the round button: green when connected, grey when not.
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
            set
            {
                _connected = value;
                RefreshState();
            }
        }

        /// <summary>
        /// While locked a click does nothing, and the button is drawn faded.
        /// </summary>
        public bool Lock
        {
            get { return _lock; }
            set
            {
                _lock = value;
                RefreshState();
            }
        }

        private void RefreshState()
        {
            if (IsDisposed || Disposing)
                return;

            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new Action(RefreshState));
                }
                catch (InvalidOperationException)
                {
                    // The handle went away between the check and the call: nothing left to paint.
                }
                return;
            }

            this.Cursor = _lock ? Cursors.Default : Cursors.Hand;
            Invalidate();
        }

        private void ucConnectStatus_Click(object sender, EventArgs e)
        {
            if (_lock)
                return;

            this.Connected = !_connected;

            // The control knows only what the user asked for; the device state is read by the
            // owner once it has connected.
            Changed?.Invoke(this, new DeviceStateArgs(_connected, MQG.DeviceState.MQG_Disconnect, "", 0));
        }

        private void ucConnectStatus_Paint(object sender, PaintEventArgs e)
        {
            int diameter = Math.Min(ClientSize.Width, ClientSize.Height) - 16;
            if (diameter <= 0)
                return;

            Rectangle circle = new Rectangle((ClientSize.Width - diameter) / 2, (ClientSize.Height - diameter) / 2, diameter, diameter);
            int alpha = _lock ? 110 : 255;
            Color fill = _connected ? Color.FromArgb(alpha, 0, 158, 73) : Color.FromArgb(alpha, 150, 150, 150);
            Color ring = _connected ? Color.FromArgb(alpha, 0, 110, 50) : Color.FromArgb(alpha, 110, 110, 110);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (SolidBrush brush = new SolidBrush(fill))
                g.FillEllipse(brush, circle);
            using (Pen pen = new Pen(ring, 2))
                g.DrawEllipse(pen, circle);

            // The power sign: an open arc with a bar through its gap.
            int sign = diameter / 2;
            Rectangle arc = new Rectangle(circle.X + (diameter - sign) / 2, circle.Y + (diameter - sign) / 2 + 2, sign, sign);
            using (Pen pen = new Pen(Color.FromArgb(alpha, Color.White), Math.Max(3, diameter / 16)))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                g.DrawArc(pen, arc, -60, 300);
                int x = arc.X + arc.Width / 2;
                g.DrawLine(pen, x, arc.Y - sign / 6, x, arc.Y + arc.Height / 2);
            }
        }
    }
}
