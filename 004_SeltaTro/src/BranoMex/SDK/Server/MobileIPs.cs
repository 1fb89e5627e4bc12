/*
 * Declares the delegate for service activation events that carry ServiceActivationEventArgs.
 */
using BranoMex.SDK.Types;


namespace BranoMex.SDK.Server
{
  public delegate void ServiceActivationEventHandler(object sender, ServiceActivationEventArgs e);
}
