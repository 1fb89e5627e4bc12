/*
 * Abstract factory base: subclasses implement CreateInstance to supply an IROService.
 */
namespace BranoMex.SDK.Server
{
    public abstract class ServiceActivator
    {
        public abstract IROService CreateInstance();

        public ServiceActivator()
        {
        }
    }
}
