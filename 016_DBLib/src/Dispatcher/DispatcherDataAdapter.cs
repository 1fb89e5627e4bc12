using System.Data.Common;

namespace DBLib.Dispatcher
{
    /// <summary>
    /// Data adapter for dispatcher commands: fills tables through the command's reader.
    /// </summary>
    public class DispatcherDataAdapter : DbDataAdapter
    {
    }
}
