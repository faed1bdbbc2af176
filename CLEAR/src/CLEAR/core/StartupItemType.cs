/*
 * Declares three values; None comes first, so it is the default of 0.
 */
namespace CLEAR.core
{
    enum StartupItemType
    {
        None,
        Run,
        RunOnce
    }
}
