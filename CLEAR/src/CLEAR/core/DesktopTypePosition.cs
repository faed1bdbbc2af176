/*
 * Declares three values, Top, Middle and Bottom, numbered 0 to 2.
 */
namespace CLEAR.core
{
    enum DesktopTypePosition
    {
        Top,
        Middle,
        Bottom
    }
}
