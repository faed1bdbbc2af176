/*
 * Declares five named values: Program, Folder, Link, File and Command.
 */
namespace CLEAR.core
{
    enum DesktopItemType
    {
        Program,
        Folder,
        Link,
        File,
        Command
    }
}
