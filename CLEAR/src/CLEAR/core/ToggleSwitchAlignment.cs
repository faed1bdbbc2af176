/*
 * Declares three public values: Near, Center and Far, numbered 0 to 2.
 */
namespace CLEAR.core
{
    public enum ToggleSwitchAlignment
    {
        Near,
        Center,
        Far
    }
}
