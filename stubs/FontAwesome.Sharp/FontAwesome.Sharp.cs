// Stand-in for the FontAwesome.Sharp icon library, which NuGet does not serve here: an icon
// button is a plain Windows Forms button, and its icon is left blank.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum IconChar { None, Save, PlusCircle, MinusCircle, Times, ArrowCircleUp, ArrowCircleDown, AngleDown, Sync }

    public enum IconFont { Auto, Regular }

    public class IconButton : Button
    {
        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; }
        public IconFont IconFont { get; set; }
        public int IconSize { get; set; }
    }
}
