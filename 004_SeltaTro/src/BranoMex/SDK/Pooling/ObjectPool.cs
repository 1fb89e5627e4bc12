/*
 * Object pool that makes each new item with the type's parameterless constructor and reports the
 * item type through ObjectType.
 */
#region Using directives
using System;
#endregion


namespace BranoMex.SDK.Pooling
{
  public class ObjectPool<TItem>
     : BaseObjectPool<TItem>
     , ITypedObjectPool<TItem>
     where TItem : class, new()
  {
    public ObjectPool(PoolBehavior aBehavior, int anInitialSize, int aMaxSize, int aWaitTimeOut):
      base(aBehavior, anInitialSize, aMaxSize, aWaitTimeOut)
    {
    }

    /// <summary>
    /// Starts empty with no size limit.
    /// </summary>
    public ObjectPool()
    {
    }

    public Type ObjectType
    {
      get { return typeof(TItem); }
    }

    protected override TItem OnCreateInstance()
    {
      return new TItem();
    }
  }
}
