// Stand-in for the MetroFramework library: MetroForm and its style manager as plain WinForms types.
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        private bool resizable = true;

        public bool Resizable
        {
            get { return resizable; }
            set
            {
                resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }

        public MetroStyleManager StyleManager { get; set; }
    }
}

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component, ISupportInitialize
    {
        public MetroStyleManager(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        /// <summary>
        /// Setting Owner only stores the form here; MetroFramework's manager restyles that form's
        /// controls.
        /// </summary>
        public Form Owner { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
