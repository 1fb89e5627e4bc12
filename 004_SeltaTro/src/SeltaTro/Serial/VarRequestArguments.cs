namespace SeltaTro.Serial
{
    /// <summary>A variable asked for by name; a handler of OnVariableNeeded/OnVarNeeded fills in Value.</summary>
    public class VarRequestArguments
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
