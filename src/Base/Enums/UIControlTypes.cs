/*
 * Kinds of UI control; Label is zero, the default value.
 */
namespace SysaVan.Base.Enums
{
    public enum UIControlTypes
    {
        Label,
        TextBox,
        CheckBox,
        ComboBox,
        DateTimePicker
    }
}
