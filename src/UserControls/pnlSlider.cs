using System.Windows.Forms;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// The base of every panel of the main window: a panel that is laid over the panels already
    /// shown, filling the client area under the owner's header, and taken away again.
    /// </summary>
    public partial class pnlSlider : UserControl
    {
        private Form _owner;

        /// <summary>
        /// For the designer only.
        /// </summary>
        public pnlSlider()
        {
            InitializeComponent();
        }

        public pnlSlider(Form owner)
        {
            InitializeComponent();
            _owner = owner;
        }

        /// <summary>
        /// True shows the panel on top of the owner's panels; false removes and disposes it and
        /// leaves the panels beneath as they were.
        /// </summary>
        public void swipe(bool show)
        {
            if (show)
            {
                Dock = DockStyle.Fill;
                _owner.Controls.Add(this);
                BringToFront();
            }
            else
            {
                if (_owner != null) _owner.Controls.Remove(this);
                Dispose();
            }
        }
    }
}
