/*
 * Enumerates four button states, Normal through StickyPressed, with no behavior.
 */
namespace PolychromeLib
{
    public enum KButtonState
    {
        Normal,
        Highlighted,
        Pressed,
        StickyPressed
    }
}
