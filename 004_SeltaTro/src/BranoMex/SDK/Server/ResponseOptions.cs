/*
 * Names two response options: default, or no response.
 */
namespace BranoMex.SDK.Server
{
  public enum ResponseOptions { roDefault, roNoResponse }
}
