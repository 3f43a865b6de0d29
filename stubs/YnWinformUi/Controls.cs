// Stand-in for the YnWinformUi control library (not served by any registry): each control is the
// matching Windows Forms control, so pages, texts, buttons, bars and the checkbox really show;
// the styling settings are only kept.
using System.Drawing;
using System.Windows.Forms;
using YnWinformUi.Components;

namespace YnWinformUi.Controls
{
    public enum MetroLabelMode { Default }

    public class MetroTabControl : TabControl
    {
        public bool CustomBackground { get; set; }
        public MetroTabControlSize FontSize { get; set; }
        public MetroTabControlWeight FontWeight { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool CustomBackground { get; set; }
        public bool HorizontalScrollbar { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool VerticalScrollbar { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroLabel : Label
    {
        public bool CustomBackground { get; set; }
        public MetroLabelSize FontSize { get; set; }
        public MetroLabelWeight FontWeight { get; set; }
        public MetroLabelMode LabelMode { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        public bool CustomBackground { get; set; }
        public MetroLinkSize FontSize { get; set; }
        public MetroLinkWeight FontWeight { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class MetroButton : Button
    {
        public bool Highlight { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
        public MetroProgressBarSize FontSize { get; set; }
        public MetroProgressBarWeight FontWeight { get; set; }
        public bool HideProgressText { get; set; }

        public ProgressBarStyle ProgressBarStyle
        {
            get { return base.Style; }
            set { base.Style = value; }
        }

        public new MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }
}
