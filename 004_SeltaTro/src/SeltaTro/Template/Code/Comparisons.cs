namespace SeltaTro.Template.Code
{
    /// <summary>The operator codes of the Compare step, in the order the step editor offers them (==, &lt;, &lt;=, &gt;, &gt;=, !=).</summary>
    public static class Comparisons
    {
        public const int EqualTo = 0;
        public const int LessThan = 1;
        public const int LessEqualThan = 2;
        public const int GreaterThan = 3;
        public const int GreaterEqualThan = 4;
        public const int NotEqualTo = 5;
    }
}
