// Replacement for the MetroFramework library (not served by any registry): the combo box and
// scroll bar of the Settings dialog as plain WinForms controls, with the members its designer
// sets. The style and theme members are kept but change nothing.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle
    {
        Silver
    }

    public enum MetroThemeStyle
    {
        Dark
    }
}

namespace MetroFramework.Controls
{
    public enum MetroScrollOrientation
    {
        Vertical
    }

    public class MetroComboBox : ComboBox
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }

        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
        }
    }

    public class MetroScrollBar : VScrollBar
    {
        public MetroScrollOrientation Orientation { get; set; }
        public bool HighlightOnWheel { get; set; }
        public int MouseWheelBarPartitions { get; set; } = 10;
        public bool UseCustomBackColor { get; set; }
        public bool UseSelectable { get; set; }

        /// <summary>The bar's width in pixels.</summary>
        public int ScrollbarSize
        {
            get => Width;
            set => Width = value;
        }
    }
}
