/*
 * Object pool whose items come from a caller-supplied factory delegate, which the base pool calls
 * whenever it needs a new item; with no delegate set, new items are null.
 */
#region Using directives
#endregion


namespace BranoMex.SDK.Pooling
{
  public class CustomObjectPool<TItem>: BaseObjectPool<TItem>
    where TItem: class
  {
    CreateInstanceEventHandler<TItem> fCreateInstance;

    #region Public Constructors
    public CustomObjectPool(CreateInstanceEventHandler<TItem> aCreateInstanceEventHandler, PoolBehavior aBehavior, int aInitialSize):
      this(aCreateInstanceEventHandler, aBehavior, aInitialSize, -1, -1)
    {
    }

    public CustomObjectPool(CreateInstanceEventHandler<TItem> aCreateInstanceEventHandler, PoolBehavior aBehavior, int aInitialSize, int aMaxSize, int aWaitTimeOut):
      base (aBehavior, 0, aMaxSize, aWaitTimeOut)
    {
      fCreateInstance = aCreateInstanceEventHandler;
      // The base is built with initial size 0 because the delegate is stored only after the base
      // constructor runs; Resize then fills the pool to aInitialSize with it.
      Resize(aInitialSize, false);
    }

    public CustomObjectPool( CreateInstanceEventHandler<TItem> aCreateInstanceEventHandler)
    {
      fCreateInstance = aCreateInstanceEventHandler;
    }
    #endregion

    #region public events
    public event CreateInstanceEventHandler<TItem>  CreateInstance
    {
      // Adding replaces any existing handler instead of combining; removing clears it whatever
      // handler is passed.
      add
      {
        fCreateInstance = value;
      }
      remove
      {
        fCreateInstance = null;
      }
    }

    protected override TItem OnCreateInstance()
    {
      return
        (fCreateInstance == null)
        ? default(TItem)
        : fCreateInstance();
    }

    #endregion

  }
}
