/*
 * Declares three public values: Left, Center and Right, numbered 0 to 2.
 */
namespace CLEAR.core
{
    public enum ToggleSwitchButtonAlignment
    {
        Left,
        Center,
        Right
    }
}
