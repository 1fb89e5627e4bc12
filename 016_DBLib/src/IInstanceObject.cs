namespace DBLib
{
    /// <summary>
    /// Row kept under the key column "Instance" (InstanceRepository).
    /// </summary>
    public interface IInstanceObject
    {
        string Instance { get; }
    }

    /// <summary>
    /// Row kept under the key column "Code" (CodeRepository).
    /// </summary>
    public interface ICodeKeyObject
    {
        string GetCode();
    }
}
