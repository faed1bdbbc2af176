/*
 * Declares four values: Folder, HKLM, HKLMWoW and HKCU, numbered 0 to 3.
 */
namespace CLEAR.core
{
    enum StartupItemLocation
    {
        Folder,
        HKLM,
        HKLMWoW,
        HKCU
    }
}
