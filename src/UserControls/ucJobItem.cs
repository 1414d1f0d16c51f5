using System;
using MetroFramework.Controls;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// An entry of the report view's lists: a saved chart or table of the job. A click hands the
    /// entry to the report view, which adds it to the report (IsAdd) or takes it out.
    /// </summary>
    public partial class ucJobItem : MetroUserControl
    {
        public delegate void SelectEventHandler(object sender, string type, string itemId, string caption, bool isAdd);
        public event SelectEventHandler SelectItem;

        /// <summary>
        /// "Chart" or "Table".
        /// </summary>
        public string Type
        {
            get { return lblType.Text; }
            set { lblType.Text = value; }
        }
        public string ItemID { get; set; }
        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }
        /// <summary>
        /// True in the list to choose from, false in the report's own list.
        /// </summary>
        public bool IsAdd { get; set; }

        public ucJobItem()
        {
            InitializeComponent();
        }

        private void item_Click(object sender, EventArgs e)
        {
            SelectEventHandler handler = SelectItem;
            if (handler != null)
                handler(this, Type, ItemID, Caption, IsAdd);
        }
    }
}
