/*
 * Builds server-side class factories that hand out service instances from a reusable pool instead
 * of creating one per request. The attribute only stores pool settings (size, behavior on
 * exhaustion, pre-creation) and passes them to a new PooledClassFactory. That factory turns the
 * settings into CustomObjectPool arguments once, in its constructor. After that, AcquireInstance
 * takes an entry from the pool and activates it, and ReleaseInstance deactivates it and returns
 * it. Idle entries are pruned by age through ExpireInstances or disposed together through
 * ClearPool, and both work on the pool's non-acquired list.
 */
using System;
using System.Collections.Generic;
using BranoMex.SDK.Pooling;
using BranoMex.SDK.Exceptions;

namespace BranoMex.SDK.Server.ClassFactories
{
	public class PooledClassFactoryAttribute : ClassFactoryAttribute
	{
		private int fPoolSize;
		private bool fPreInitializePool;
		private PoolBehavior fPoolBehavior;

		/// <summary>
		/// Defaults are five instances, Fail when the pool is exhausted, and nothing created up
		/// front; the other constructors chain here, so any argument they omit keeps these values.
		/// </summary>
		public PooledClassFactoryAttribute()
		{
			this.fPoolSize = 5;
			this.fPoolBehavior = PoolBehavior.Fail;
			this.fPreInitializePool = false;
		}

		public PooledClassFactoryAttribute(int aPoolSize)
			: this()
		{
			this.fPoolSize = aPoolSize;
		}

		public PooledClassFactoryAttribute(int aPoolSize, PoolBehavior aPoolBehavior)
			: this()
		{
			this.fPoolSize = aPoolSize;
			this.fPoolBehavior = aPoolBehavior;
		}

		public PooledClassFactoryAttribute(int aPoolSize, PoolBehavior aPoolBehavior, bool aPreInitializePool)
			: this()
		{
			this.fPoolSize = aPoolSize;
			this.fPoolBehavior = aPoolBehavior;
			this.fPreInitializePool = aPreInitializePool;
		}

		public override IClassFactory CreateClassFactory(string aInterfaceName, Type aType)
		{
			return new PooledClassFactory(aInterfaceName, aType, this.PoolSize, this.PoolBehavior, this.PreInitializePool, null);
		}

		public override IClassFactory CreateClassFactory(string aInterfaceName, Type aType, ServiceAttribute aAttribute)
		{
			return new PooledClassFactory(aInterfaceName, aType, this.PoolSize, this.PoolBehavior, this.PreInitializePool, aAttribute);
		}

		public int PoolSize { get { return fPoolSize; } set { fPoolSize = value; } }
		public bool PreInitializePool { get { return fPreInitializePool; } set { fPreInitializePool = value; } }
		public PoolBehavior PoolBehavior { get { return fPoolBehavior; } set { fPoolBehavior = value; } }
	}

	public class PooledClassFactory : ExpiringClassFactory
	{
		private CustomObjectPool<ServiceEntry> fServicePool;

		protected internal PooledClassFactory(string aInterfaceName, Type aType, int aPoolSize, PoolBehavior aPoolBehavior, bool aPreInitializePool, ServiceAttribute aAttribute)
			: base(aInterfaceName, aType, aAttribute)
		{
			InitializePool(aPoolSize, aPoolBehavior, aPreInitializePool);		
		}

		/// <summary>
		/// Maps the factory behavior onto pool arguments. For size 5 with pre-initialization on,
		/// Wait gives initial 5, max 5, limit -1 and pool behavior Wait, and Fail gives initial 5,
		/// max 5, limit 0 and RaiseError. CreateAdditional forces initial 0 and max 0 with Wait and
		/// -1, so pre-initialization has no effect there. A value not listed in the switch keeps
		/// the Wait settings.
		/// </summary>
		private void InitializePool(int size, PoolBehavior behavior, bool initialize)
		{
			BranoMex.SDK.Pooling.PoolBehavior retPooledObjectBehavior = BranoMex.SDK.Pooling.PoolBehavior.Wait;
			int initialSize = initialize ? size : 0;
			int maxPoolSize = size;
			int totalObjectLimit = -1;

			switch (behavior)
			{
				case PoolBehavior.CreateAdditional:
					initialSize = 0;
					maxPoolSize = 0;
					break;
				case PoolBehavior.Wait:
					break;
				case PoolBehavior.Fail:
					retPooledObjectBehavior = BranoMex.SDK.Pooling.PoolBehavior.RaiseError;
					totalObjectLimit = 0;
					break;
			}
			
			fServicePool = new BranoMex.SDK.Pooling.CustomObjectPool<ServiceEntry>(CreatePooledServiceEntry, retPooledObjectBehavior, initialSize, maxPoolSize, totalObjectLimit);
		}

		private ServiceEntry CreatePooledServiceEntry()
		{
			return new ServiceEntry
					   {
						   Instance = DoCreateInstance(),
					   };
		}

		/// <summary>
		/// If activation throws, the instance goes back to the pool through ReleaseInstance, which
		/// deactivates it first, and then the exception is rethrown, so a failed call does not keep
		/// a pooled entry.
		/// </summary>
		public override IROService AcquireInstance(Guid aClientID)
		{
			IROService ret = fServicePool.AcquireInstance().Instance;

			try
			{
				ActivateInstance(aClientID, ret);
			}
			catch (Exception)
			{
				ReleaseInstance(aClientID, ret);
				throw;
			}

			return ret;
		}

		/// <summary>
		/// A null instance is ignored, and the finally block returns the instance to the pool even
		/// when deactivation throws.
		/// </summary>
		public override void ReleaseInstance(Guid aClientID, IROService aInstance)
		{
			if (aInstance == null)
				return;

			try
			{
				DeactivateInstance(aClientID, aInstance);
			}
			finally
			{
				fServicePool.ReleaseInstance(new ServiceEntry(aInstance));
			}
		}

		/// <summary>
		/// Removes and disposes the entries for which IsExpired reports true against a cutoff 300
		/// seconds before the current UTC time. Matches are collected first and removed afterwards,
		/// because removing from a LinkedList while a foreach walks it would invalidate the
		/// enumerator.
		/// </summary>
		private void ExpireServicePool(LinkedList<ServiceEntry> pooledInstances)
		{
			var expiredPoint = DateTime.UtcNow.AddSeconds(-300d);
			var deathRow = new List<ServiceEntry>(fServicePool.NonAcquiredInstancesCount);

			var entry = default(ServiceEntry);
			foreach (var pooledInstance in pooledInstances)
			{
				entry = pooledInstance;
				if (entry.IsExpired(expiredPoint))
					deathRow.Add(entry);
			}

			foreach(var _entry in deathRow)
			{
				pooledInstances.Remove(_entry);
				var disposable = _entry.Instance as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

		protected override void ExpireInstances()
		{
			fServicePool.ExposeNonAcquiredInstances(ExpireServicePool);
		}

		/// <summary>
		/// Disposes every listed instance that implements IDisposable, then empties the list so the
		/// pool keeps none of them.
		/// </summary>
		private void DisposeServicePool(LinkedList<ServiceEntry> pooledInstances)
		{
			var entry = default(ServiceEntry); 
			var disposable = default(IDisposable);

			using (var iterator = pooledInstances.GetEnumerator())
			{
				while (iterator.MoveNext())
				{
					entry = iterator.Current;
					disposable = entry.Instance as IDisposable;
					if (disposable != null) 
						disposable.Dispose();
				} //while
			} //using

			pooledInstances.Clear();
		}

		public void ClearPool()
		{
			fServicePool.ExposeNonAcquiredInstances(DisposeServicePool);
		}
	}
}
