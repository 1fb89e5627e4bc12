/*
 * Names three options for how a class factory's pool behaves: CreateAdditional, Wait and Fail.
 */
namespace BranoMex.SDK.Server.ClassFactories
{
  public enum PoolBehavior { CreateAdditional, Wait, Fail }
}
