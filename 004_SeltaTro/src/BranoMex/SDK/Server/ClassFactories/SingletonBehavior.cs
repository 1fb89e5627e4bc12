/*
 * Names three options for singleton class factories: Multiple, Wait and Fail.
 */
namespace BranoMex.SDK.Server.ClassFactories
{
  public enum SingletonBehavior { Multiple, Wait, Fail }
}
