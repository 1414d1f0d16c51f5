// Stand-in for the MetroFramework library: each Metro control as a plain subclass of the matching
// WinForms control, holding only the members this program sets or reads.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroUserControl : UserControl
    {
        /// <summary>
        /// UseSelectable and the UseCustom flags only store a value here and change nothing. In
        /// MetroFramework they decide whether the control can take focus and whether its own colors
        /// replace the theme's.
        /// </summary>
        public bool UseSelectable { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    public class MetroLabel : Label
    {
        private MetroLabelWeight fontWeight = MetroLabelWeight.Regular;
        private MetroLabelSize fontSize = MetroLabelSize.Small;

        public MetroLabel()
        {
            ApplyFont();
        }

        public MetroLabelWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; ApplyFont(); }
        }

        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; ApplyFont(); }
        }

        public bool UseCustomForeColor { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool WrapToLine { get; set; }

        private void ApplyFont()
        {
            Font = new Font(FontFamily.GenericSansSerif, fontSize == MetroLabelSize.Tall ? 18F : 11F,
                fontWeight == MetroLabelWeight.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }

    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
        public bool UseCustomForeColor { get; set; }
    }

    /// <summary>The small button a MetroTextBox carries; the program only sets it up and hides it.</summary>
    public class MetroTextButton : Button
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        private readonly MetroTextButton customButton = new MetroTextButton();

        public MetroTextButton CustomButton { get { return customButton; } }
        public bool UseSelectable { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
        /// <summary>
        /// WaterMark and PromptText are only stored here and never drawn. MetroFramework's text box
        /// shows the prompt while the box is empty.
        /// </summary>
        public string WaterMark { get; set; }
        public string PromptText { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public MetroComboBoxSize FontSize { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public string PromptText { get; set; }
        public bool UseSelectable { get; set; }
    }

    /// <summary>A clickable link with an optional image, drawn as a flat button.</summary>
    public class MetroLink : Button
    {
        public MetroLink()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public int ImageSize { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public int VerticalScrollbarSize { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    /// <summary>A button-like tile.</summary>
    public class MetroTile : Button
    {
        public MetroTile()
        {
            ForeColor = Color.White;
        }

        public Control ActiveControl { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroTileTextSize TileTextFontSize { get; set; }
        public MetroTileTextWeight TileTextFontWeight { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
    }
}
