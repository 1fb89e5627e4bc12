#region Using directives
using System;
using System.Collections;
using System.Collections.Generic;
using BranoMex.SDK.Exceptions;
using System.Threading; 
#endregion


namespace BranoMex.SDK.Pooling
{
  public abstract class BaseObjectPool<TItem> : IObjectPool<TItem>
    where TItem: class
  {
    #region Private and protected fields
    private object fLock;

    //pool
    private LinkedList< TItem> fInstances;
    private IEnumerator fInstancesEnumerator = null;

    //semaphore to acquire instance from pool, do not create more object instances 
    //then pool size for concurrent threads
    private Semaphore Semaphore = null;

    //number of items in pool that were acquired are not released yet
    private int fAcquiredInstancesCount;
    //maximum size of pool. Acquiring of instances will wait when currently acquired instances count
    // reach such value even there are free instances in pool

    private int fMaxPoolSize;
    //timeout to wait semaphore
    private int fWaitTimeOut;
    
    private PoolBehavior fBehavior;

    #endregion

    #region Destructors
    //----------------------------------------------------
    public void Dispose()
    {
      CloseSemaphore();
      FinalizePool();
    } 
    #endregion


    #region Constructor
    /// <summary>
    /// Constructor for ObjectPool
    /// </summary>
    public BaseObjectPool(PoolBehavior aBehavior, int anInitialSize, int aMaxSize, int aWaitTimeOut)
    {
      fLock = new object();

      AcquiredInstancesCount = 0;
      Instances = new LinkedList<TItem>();
      fInstancesEnumerator = null;
      MaxPoolSize = aMaxSize;
      WaitTimeOut = aWaitTimeOut;
      Behavior = aBehavior;

      InitializePool();
    } 

    //----------------------------------------------------

    public BaseObjectPool(): this(PoolBehavior.Wait, 0, 0, -1)
    {
    } 
    #endregion

    #region IObjectPool<TItem> Members
    /// <summary>
    /// Gets an object from the pool
    /// </summary>
    /// <returns>An object from the pool</returns>
    /// <exception cref="BranoMex.SDK.Exceptions.NoFreeObjectsInPoolException">
    /// Throws when MaxPoolSize is reached and the specified
    /// Behavior is PoolBehavior.ReturnNullTypeRef.    
    /// </exception>
    public TItem AcquireInstance()
    {
      // retval stays null only on the IgnoreAndReturn path; every other path either returns an
      // instance or throws.
      TItem retval = null;

      bool gotSomething;
      //wait if semaphore allows, for not greedy behavior
      if (MaxPoolSize > 0)
      {
        // Wait behavior blocks without limit, so WaitTimeOut is used only by the other behaviors.
        // A semaphore only exists when MaxPoolSize is positive; otherwise acquiring never blocks
        // and the pool grows without bound.
        if (Behavior == PoolBehavior.Wait)
          gotSomething = Semaphore.WaitOne(-1, false);
        else
          gotSomething = Semaphore.WaitOne(WaitTimeOut, false);
      }
      else 
        gotSomething = true;

      if (!gotSomething)
      {
        // Any behavior other than IgnoreAndReturn that times out throws, which means Wait can
        // never reach this branch.
        if (Behavior == PoolBehavior.IgnoreAndReturn)
          return null;
        else
          throw new NoFreeObjectsInPoolException("All objects are currently acquired"); 
      }

      lock (fLock)
      {
        // A released item is put at the front, so the most recently returned instance is handed
        // out first. When no free item exists, a new one is created, and it counts as acquired,
        // not as part of the free list.
        if (NonAcquiredInstancesCount > 0)
        {
          retval = Instances.First.Value;
          fInstances.RemoveFirst();

        }
        else
        {
          try
          {
            retval = OnCreateInstance();
          }
          catch
          {
            if (Semaphore != null)
              Semaphore.Release();
            throw;
          }
        }

        // The count goes up even when OnCreateInstance returns null, as CustomObjectPool does
        // without a handler.
        fAcquiredInstancesCount++;
      }

      return retval;
    }

    //------------------------------------------

    public void Clear()
    {
      Resize(0, false);
    }

    //------------------------------------------
    public void ReleaseInstance(TItem anItem)
    {
      InternalReleaseInstance(anItem, true);
    }

    public void DropInstance(TItem anItem)
    {
      InternalReleaseInstance(anItem, false);
    }

    /// <summary>
    /// Changes size og objects in pool. If number of acquired intances are more then aNewSize then no changes are applied.
    /// </summary>
    public int Resize(int aNewSize, bool ResetMaxPoolSize)
    {
      // A pool whose MaxPoolSize is 0 or -1 has no upper bound, so it can grow to any size.
      // Resetting the max lets the new size exceed the old limit.
      if (aNewSize > MaxPoolSize)
        if (!ResetMaxPoolSize && MaxPoolSize > 0)
          throw new Exception(String.Format("This pool cannot have more than {0} elements", MaxPoolSize));

      int oldPoolSize = this.PoolSize;
      if (aNewSize == oldPoolSize && !ResetMaxPoolSize)
        return oldPoolSize;

      // Setting MaxPoolSize to 0 or less means "no limit" (-1) and removes the semaphore. For
      // example, Clear calls Resize(0, false), so it leaves the limit alone.
      if (ResetMaxPoolSize)
        MaxPoolSize = aNewSize;

      lock (fLock)
      {
        if (aNewSize > oldPoolSize)
        {
          // Only free items are created here. PoolSize also counts acquired ones, so 2 acquired
          // and 1 free with aNewSize 5 adds 2 items.
          for (int i = oldPoolSize; i < aNewSize; ++i)
            fInstances.AddLast(OnCreateInstance());
        }
        else
        {
          // Only free items can be removed. If more items are acquired than aNewSize, the loop
          // stops at zero free items and PoolSize stays above the requested size.
          while (this.PoolSize > aNewSize && fInstances.Count > 0)
            fInstances.RemoveLast();
        }
      }

      return this.PoolSize;
    }
    #endregion

    #region IObjectPool count properties
    /// <summary>
    /// Gets acquired instances count
    /// </summary>
    public int AcquiredInstancesCount
    {
      get { return fAcquiredInstancesCount; }
      private set { fAcquiredInstancesCount = value; }
    }

    /// <summary>
    /// Gets the behavior of AcquireInstance() method when MaxPoolSize is reached.
    /// </summary>
    public PoolBehavior Behavior
    {
      get { return fBehavior; }
      set { fBehavior = value; }
    }

    /// <summary>
    /// Gets or sets the maximum number of objects permitted in the pool
    /// </summary>
    public int MaxPoolSize
    {
      get { return fMaxPoolSize; }
      set
      {
        // Any non-positive value turns the limit and the semaphore off.
        if (value > 0)
        {
          if (MaxPoolSize != value)
          {
            // This throws before fMaxPoolSize changes or the semaphore is closed, so a rejected
            // value leaves the pool as it was.
            if (value - AcquiredInstancesCount < 0)
              throw new ArgumentOutOfRangeException("MaxPoolSize", String.Format("More objects are already acquired from pool ({0}) than new value of MaxPoolSize is ({1})", PoolSize, value));

            fMaxPoolSize = value;
            // The old semaphore is disposed before the new one is built. A thread blocked on it in
            // AcquireInstance at that moment is left waiting on a disposed handle.
            CloseSemaphore();

            // Initial count is the number of free slots. For example, max 10 with 3 acquired
            // starts the semaphore at 7 of 10.
            Semaphore = new Semaphore(value - AcquiredInstancesCount, value);
          }
        }
        else
        {
          fMaxPoolSize = -1;
          CloseSemaphore();
        }
      }
    }

    /// <summary>
    /// Gets non acquired objects count
    /// </summary>
    public int NonAcquiredInstancesCount
    {
      get 
      {
        lock (fLock)
        {
          return fInstances.Count;
        }
      }
    }

    /// <summary>
    /// Gets the number of objects currently allocated in the pool
    /// (Acquired and non acquired)
    /// </summary>
    public int PoolSize
    {
      get 
      {
        lock (fLock)
        {
          return fInstances.Count + fAcquiredInstancesCount;
        }
      }
    }

    /// <summary>
    /// gets and sets wait time out for AcquireInstance when semaphore is waiting. 
    /// </summary>
    public int WaitTimeOut
    {
      get { return fWaitTimeOut; }
      set { fWaitTimeOut = value; }
    }

    #endregion

    #region IEnumerator<TItem> Members

    /// <summary>
    /// A single enumerator is shared and created lazily. Changing Instances after it is created
    /// makes later MoveNext calls throw, as LinkedList enumerators do.
    /// </summary>
    private IEnumerator InstancesEnumerator
    {
      get 
      {
        if (fInstancesEnumerator == null)
          fInstancesEnumerator = Instances.GetEnumerator();

        return fInstancesEnumerator;
      }
    }

    public object Current
    {
      get { return InstancesEnumerator.Current;}
    }

    public bool MoveNext()
    {
      return InstancesEnumerator.MoveNext();
    }

    public void Reset()
    {
      InstancesEnumerator.Reset();
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return Instances.GetEnumerator();
    }


    /// <summary>
    /// The delegate runs under the pool lock, so it sees a stable free list. It must not call back
    /// into pool members from another thread, or that thread will block.
    /// </summary>
    public void ExposeNonAcquiredInstances(ExposeNonAcquiredInstancesDelegate<TItem> aDelegate)
    {
      lock (fLock)
      {
        if (aDelegate != null)
          aDelegate(Instances);
      }
    }
    #endregion

    #region Protected members
    protected LinkedList<TItem> Instances
    {
      get { return fInstances; }
      private set { fInstances = value; }
    }

    protected virtual void InitializePool()
    {
    }

    protected virtual void FinalizePool()
    {
    }

    #endregion

    #region Private and protect methods

    private void CloseSemaphore()
    {
      if (Semaphore != null)
        Semaphore.Dispose();
      Semaphore = null;
    }

    void InternalReleaseInstance(TItem anItem, bool returnInstanceToPool)
    {
      if (anItem == null)
        return;

      lock (fLock)
      {
        // Dropped items are not put back into the pool, but they still free their semaphore slot
        // and their acquired count.
        if (returnInstanceToPool)
          Instances.AddFirst(anItem);

        // The count never goes below zero. Releasing an item more times than it was acquired is
        // not counted twice.
        if (fAcquiredInstancesCount > 0)
          fAcquiredInstancesCount--;

        // Semaphore.Release throws once the count is back at its maximum, for example when an item
        // is released twice.
        if (Semaphore != null)
          Semaphore.Release();
      }
    }

    #endregion
    #region Protected methods
    protected abstract TItem OnCreateInstance();
    #endregion
  }
}
