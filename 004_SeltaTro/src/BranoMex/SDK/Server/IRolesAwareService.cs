/*
 * Lets a service check required role names, and declares the delegate for ValidateRolesEventArgs
 * events.
 */
namespace BranoMex.SDK.Server
{
  public interface IRolesAwareService
  {
    void ServiceValidateRoles(string[] aRequiredRoles);
  }

  public delegate void ValidateRolesEventHandler(object sender, ValidateRolesEventArgs args);
}
