/*
 * Lets a service report, through CanBeDisposed, whether it may be disposed.
 */
namespace BranoMex.SDK.Server
{
  public interface IDisposableService
  {
    bool CanBeDisposed { get; }
  }
}
