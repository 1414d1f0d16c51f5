// Stand-in for the MetroFramework library: the enums the program sets on its controls.
namespace MetroFramework
{
    public enum MetroLabelWeight { Regular, Bold }
    public enum MetroLabelSize { Small, Tall }
    public enum MetroThemeStyle { Light }
    public enum MetroColorStyle { Blue, Silver, Teal }
    public enum MetroComboBoxSize { Small }
    public enum MetroTileTextWeight { Bold }
    public enum MetroTileTextSize { Small }
}
