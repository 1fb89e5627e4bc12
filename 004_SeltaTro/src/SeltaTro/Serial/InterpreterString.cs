using System;

namespace SeltaTro.Serial
{
    /// <summary>
    /// One configured input string of an interpreter: the markers that frame it, the Format that
    /// splits it into variables, the sequence (Macro) it runs, and the text received so far.
    /// </summary>
    public class InterpreterString
    {
        public string Format { get; set; } = string.Empty;
        public string StartsWith { get; set; } = string.Empty;
        public string EndsWith { get; set; } = string.Empty;
        public Guid Macro { get; set; }
        public string Buffer { get; set; } = string.Empty;
        public bool Started { get; set; }
    }
}
