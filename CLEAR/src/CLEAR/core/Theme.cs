/*
 * Declares six public values, Zerg through Minimal, numbered 0 to 5.
 */
namespace CLEAR.core
{
    public enum Theme
    {
        Zerg,
        Ocean,
        Caramel,
        Magma,
        Lime,
        Minimal
    }
}
