// Stand-in for the YnWinformUi control library (not served by any registry): the styled form
// and its style manager as plain Windows Forms types; the styling settings are only kept.
using System.Windows.Forms;
using YnWinformUi.Components;

namespace YnWinformUi.Forms
{
    public class MetroForm : Form
    {
        public bool Shadow { get; set; }
        public bool Resizable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
    }
}

namespace YnWinformUi.Components
{
    public class MetroStyleManager
    {
        public Form OwnerForm { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }
}
