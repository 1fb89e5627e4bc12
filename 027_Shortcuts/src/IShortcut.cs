/*
 * Contract for creating a named shortcut and listing available shortcut names.
 */
namespace Shortcuts
{
    public interface IShortcut
    {
        Shortcut Create(string name, bool designTime);
        string[] ShortcutsList { get; }
    }
}
