/*
 * Gives a service type one fresh instance per acquisition. The attribute builds a
 * StandardClassFactory for an interface name and type, AcquireInstance creates and activates an
 * instance, and ReleaseInstance deactivates it and then disposes it.
 */
using System;
using BranoMex.SDK;

namespace BranoMex.SDK.Server.ClassFactories {
	[AttributeUsage( AttributeTargets.Class, Inherited = true, AllowMultiple = false )]
	public class StandardClassFactoryAttribute : ClassFactoryAttribute {
		public override IClassFactory CreateClassFactory( String aInterfaceName, Type aType) {
			return new StandardClassFactory( aInterfaceName, aType );
		}
		public override IClassFactory CreateClassFactory( String aInterfaceName, Type aType, ServiceAttribute aAttribute ) {
			return new StandardClassFactory( aInterfaceName, aType, aAttribute );
		}
	}

	public class StandardClassFactory :ClassFactory {

		protected internal StandardClassFactory( String aInterfaceName, Type aType ) : base( aInterfaceName, aType ) {
		}
		protected internal StandardClassFactory( String aInterfaceName, Type aType, ServiceAttribute aAttribute ) : base( aInterfaceName, aType, aAttribute ) {
		}

		public override IROService AcquireInstance( Guid aClientID ) {
			IROService retVal = DoCreateInstance();
			// If activation throws, the new instance is released (deactivated and disposed) before
			// the exception propagates, so a half-activated instance is not handed to the caller.
			try {
				ActivateInstance( aClientID, retVal );
			} catch( Exception ) {
				ReleaseInstance( aClientID, retVal );
				throw;
			}
			return retVal;
		}

		public override void ReleaseInstance( Guid aClientID, IROService aInstance) {
			if( aInstance == null )
				return;
			try {
				DeactivateInstance( aClientID, aInstance );
			} finally {
				IDisposable x = aInstance as IDisposable;
				if( x != null )
					x.Dispose();
			}
		}
	}
}
