using System.Collections.Generic;

namespace SeltaTro.Components
{
    /// <summary>A plug-in command of the ticket formatter, asked before the built-in commands.</summary>
    public interface IPrintExtension
    {
        bool ImplementsCommand(string Command);
        string ProcessCommand(string Command, Dictionary<string, object> Variables, string[] Parameters);
    }
}
