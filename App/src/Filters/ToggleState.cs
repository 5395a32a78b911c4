/*
 * Defines a two-valued on/off state with Off as 0 and On as 1.
 */
namespace App.Filters
{
    public enum ToggleState
    {
        Off = 0,
        On = 1
    }
}
