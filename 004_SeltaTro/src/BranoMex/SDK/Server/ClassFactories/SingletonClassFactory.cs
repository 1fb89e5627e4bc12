/*
 * Provides a class factory that serves one shared service instance, created on the first request,
 * and controls concurrent use of it. SingletonBehavior decides access: Multiple lets every caller
 * use the instance at once, Wait blocks on the instance's monitor until it is free, and Fail
 * throws SingletonBusyException if another thread holds it. With Wait or Fail, each
 * AcquireInstance must be matched by ReleaseInstance on the same thread, because that call exits
 * the monitor.
 */
using System;
using System.Threading;
using BranoMex.SDK.Exceptions;

namespace BranoMex.SDK.Server.ClassFactories
{
	public class SingletonClassFactoryAttribute : ClassFactoryAttribute
	{
		private SingletonBehavior fSingletonBehavior;

		/// <summary>
		/// Without an argument the attribute uses Multiple, so the factory takes no monitor.
		/// </summary>
		public SingletonClassFactoryAttribute()
		{
			fSingletonBehavior = SingletonBehavior.Multiple;
		}

		public SingletonClassFactoryAttribute(SingletonBehavior aSingletonBehavior)
		{
			fSingletonBehavior = aSingletonBehavior;
		}

		public override IClassFactory CreateClassFactory(string aInterfaceName, Type aType)
		{
			return new SingletonClassFactory(aInterfaceName, aType, this.SingletonBehavior, null);
		}

		public override IClassFactory CreateClassFactory(string aInterfaceName, Type aType, ServiceAttribute aAttribute)
		{
			return new SingletonClassFactory(aInterfaceName, aType, this.SingletonBehavior, aAttribute);
		}

		public SingletonBehavior SingletonBehavior { get { return fSingletonBehavior; } set { fSingletonBehavior = value; } }
	}

	public class SingletonClassFactory : ClassFactory
	{
		private IROService fInstance;
		private SingletonBehavior fSingletonBehavior;

		protected internal SingletonClassFactory(string aInterfaceName, Type aType, SingletonBehavior aSingletonBehavior, ServiceAttribute aAttribute)
			: base(aInterfaceName, aType, aAttribute)
		{
			fSingletonBehavior = aSingletonBehavior;
		}

		public override IROService AcquireInstance(Guid aClientID)
		{ 
			if (fInstance == null)
			{
				// double-checked locking subject to torn reads bug shouldn't cause any problems in for the single reference read
				// reference: http://en.wikipedia.org/wiki/Double-checked_locking
				lock (this)
				{
					if (fInstance == null)
					{
						fInstance = DoCreateInstance();
					}
				}
			}

			// Monitor is reentrant, so under Wait or Fail a thread that already holds the instance
			// passes here again and then needs one release for each acquire.
			switch (fSingletonBehavior)
			{
				case SingletonBehavior.Multiple:
					break;
				case SingletonBehavior.Fail:
					if (!Monitor.TryEnter(fInstance))
						throw new SingletonBusyException();
					break;
				case SingletonBehavior.Wait:
					Monitor.Enter(fInstance);
					break;
			}

			// If activation throws, ReleaseInstance deactivates the instance and, for Wait or
			// Fail, exits the monitor entered above before the exception is rethrown.
			try
			{
				ActivateInstance(aClientID, fInstance);
			}
			catch (Exception)
			{
				ReleaseInstance(aClientID, fInstance);
				throw;
			}
			return fInstance;
		}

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
				if ((fSingletonBehavior == SingletonBehavior.Wait) || (fSingletonBehavior == SingletonBehavior.Fail))
					Monitor.Exit(fInstance);
			}
		}
	}
}
