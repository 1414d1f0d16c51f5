using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// One menu of the job panel (users, charts, tables, reports): a header and a scrolling list of
    /// entries. Each entry keeps its id in Tag.
    /// </summary>
    public partial class ucJobMenu : MetroUserControl
    {
        public delegate void SelectMenuEventHandler(object sender, string id);

        /// <summary>
        /// Raised by a click on a clickable entry. The highlight is left to the listener, which
        /// calls SetMenu once the entry's view is shown.
        /// </summary>
        public event SelectMenuEventHandler SelectMenu;

        private static readonly Color SelectedColor = Color.FromArgb(210, 210, 210);

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public ucJobMenu()
        {
            InitializeComponent();
        }

        public void ClearMenu()
        {
            // Disposing an entry also takes it out of the list.
            while (lstMenu.Controls.Count > 0)
                lstMenu.Controls[0].Dispose();
        }

        /// <summary>
        /// Entries that are not clickable (the users) are shown grey and raise nothing.
        /// </summary>
        public void AddMenu(string caption, string id, bool clickable)
        {
            MetroLabel item = new MetroLabel();
            item.AutoEllipsis = true;
            item.Margin = new Padding(0, 0, 0, 1);
            item.Padding = new Padding(4, 0, 0, 0);
            // The width leaves room for the scroll bar, so a long menu scrolls only up and down.
            item.Size = new Size(lstMenu.ClientSize.Width - SystemInformation.VerticalScrollBarWidth, 20);
            item.Tag = id;
            item.Text = caption;
            item.TextAlign = ContentAlignment.MiddleLeft;
            item.UseCustomBackColor = true;
            item.UseCustomForeColor = true;
            item.ForeColor = clickable ? Color.Navy : Color.DimGray;
            if (clickable)
            {
                item.Cursor = Cursors.Hand;
                item.Click += new EventHandler(item_Click);
            }
            lstMenu.Controls.Add(item);
        }

        /// <summary>
        /// Highlights the entry with this id and scrolls it into view. An id that is not in the
        /// menu leaves the menu as it is.
        /// </summary>
        public void SetMenu(string id)
        {
            Control selected = null;
            foreach (Control item in lstMenu.Controls)
            {
                if ((item.Tag as string) == id) selected = item;
            }
            if (selected == null) return;

            foreach (MetroLabel item in lstMenu.Controls)
            {
                item.BackColor = item == selected ? SelectedColor : Color.Transparent;
                item.FontWeight = item == selected ? MetroLabelWeight.Bold : MetroLabelWeight.Regular;
            }
            lstMenu.ScrollControlIntoView(selected);
        }

        private void item_Click(object sender, EventArgs e)
        {
            SelectMenuEventHandler handler = SelectMenu;
            if (handler != null)
                handler(this, (sender as Control).Tag.ToString());
        }
    }
}
