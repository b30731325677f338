// Stand-in for the MetroFramework (MetroModernUI) control library, which NuGet does not serve
// here: thin subclasses of the Windows Forms controls with only the types and members that src/
// uses. They draw as the plain Windows Forms controls do.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, Blue }
    public enum MetroThemeStyle { Default, Light }
    public enum MetroLabelSize { Small, Medium, Tall }
    public enum MetroButtonSize { Small, Medium, Tall }
    public enum MetroTileTextSize { Small, Medium, Tall }
    public enum MetroTileTextWeight { Light, Regular, Bold }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        /// <summary>Whether the user may resize the window.</summary>
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}

namespace MetroFramework.Components
{
    public class MetroStyleExtender : Component
    {
        public MetroStyleExtender(IContainer container) { container.Add(this); }
    }

    public class MetroStyleManager : Component, ISupportInitialize
    {
        public MetroStyleManager(IContainer container) { container.Add(this); }
        public Form Owner { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public bool UseSelectable { get; set; }
        public ContentAlignment TextAlign { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroLabel : Label
    {
        public MetroLabelSize FontSize { get; set; }
    }

    public class MetroLink : LinkLabel
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroButton : Button
    {
        public MetroButtonSize FontSize { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTile : Button
    {
        public Control ActiveControl { get; set; }
        public MetroTileTextSize TileTextFontSize { get; set; }
        public MetroTileTextWeight TileTextFontWeight { get; set; }
        public bool UseSelectable { get; set; }
    }

    /// <summary>A toggle is a check box.</summary>
    public class MetroToggle : CheckBox
    {
        public bool DisplayStatus { get; set; }
        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class MetroRadioButton : RadioButton
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBox() { DropDownStyle = ComboBoxStyle.DropDownList; }
        public bool UseSelectable { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
    }

    public class MetroProgressSpinner : ProgressBar
    {
        public MetroProgressSpinner() { Style = ProgressBarStyle.Marquee; }
        public bool UseSelectable { get; set; }
    }

    /// <summary>The button that a MetroTextBox can show inside it; never shown here.</summary>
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
    }
}
