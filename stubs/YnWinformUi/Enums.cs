// Stand-in for the YnWinformUi control library (not served by any registry): the enums that
// MainForm names, with only the values it names.
namespace YnWinformUi
{
    public enum MetroColorStyle { Teal, Yellow }

    public enum MetroThemeStyle { Light }

    public enum MetroTabControlSize { Tall }

    public enum MetroTabControlWeight { Regular }

    public enum MetroLabelSize { Medium, Tall, Taller }

    public enum MetroLabelWeight { Regular }

    public enum MetroLinkSize { Medium }

    public enum MetroLinkWeight { Regular }

    public enum MetroProgressBarSize { Taller }

    public enum MetroProgressBarWeight { Regular }
}
