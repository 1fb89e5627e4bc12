/*
 * Fields are plain typed entities used as items of structs and exceptions.
 */
using BranoMex.SDK.Rodl.Base;
namespace BranoMex.SDK.Rodl {
  public class RodlField : RodlTypedEntity
{
}
}
