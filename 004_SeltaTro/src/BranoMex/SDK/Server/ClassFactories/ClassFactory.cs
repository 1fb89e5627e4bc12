/*
 * ClassFactoryAttribute declares how a type builds an IClassFactory from an interface name and a
 * service type, with an optional ServiceAttribute. ClassFactory is the base these factories share:
 * it keeps the service type and name, and builds an optional ServiceActivator when the attribute
 * names one. DoCreateInstance makes new service objects through that activator, or by reflection
 * if there is none. Subclasses implement AcquireInstance and ReleaseInstance, and can call
 * ActivateInstance and DeactivateInstance to pass the client ID to services that implement
 * IActivatableService.
 */
using System;

using System.Reflection;

namespace BranoMex.SDK.Server.ClassFactories
{
 #region ClassFactoryAttribute
 [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]

 public abstract class ClassFactoryAttribute : Attribute
 {
  public abstract IClassFactory CreateClassFactory(string aInterfaceName, Type aType);
  public abstract IClassFactory CreateClassFactory(string aInterfaceName, Type aType, ServiceAttribute aAttribute);
 }
 #endregion

 #region ClassFactory

 public abstract class ClassFactory : IClassFactory
 {
  #region Private Members
  private Type fServiceClass;
  private string fServiceName;
  private ServiceActivator fServiceActivator;
  private Type fInvokerClass;
  #endregion

  #region Lifetime Control
  protected ClassFactory(string aServiceName, Type aType)
  : this(aServiceName, aType, null) { }

  protected ClassFactory(string aServiceName, Type aType, ServiceAttribute aAttribute)
  {
   fServiceClass = aType;
   fServiceName = aServiceName;
   // The activator is built only when both the attribute and its ActivatorClass are given; that
   // class needs a public parameterless constructor, and the cast throws if the instance is not a
   // ServiceActivator.
   if (aAttribute != null && aAttribute.ActivatorClass != null)
    fServiceActivator = (ServiceActivator)Activator.CreateInstance(aAttribute.ActivatorClass);
  }
  #endregion

  #region Abstract methods

  public abstract IROService AcquireInstance(Guid iClientID);

  public abstract void ReleaseInstance(Guid iClientID, IROService iInstance);
  #endregion

  #region Protected Methods
  public virtual IROService DoCreateInstance()
  {
   if (fServiceActivator != null)
    return fServiceActivator.CreateInstance();
   // Needs ServiceClass to have a public parameterless constructor and to implement IROService,
   // otherwise the cast or the creation throws.
   return (IROService)Activator.CreateInstance(ServiceClass);
  }

  protected void ActivateInstance(Guid aClientID, IROService aInstance)
  {
   if (aInstance is IActivatableService)
    ((IActivatableService)aInstance).Activate(aClientID);
  }

  protected void DeactivateInstance(Guid aClientID, IROService aInstance)
  {
   if (aInstance is IActivatableService)
    ((IActivatableService)aInstance).Deactivate(aClientID);
  }

  #endregion

  #region Public Properties

  public Type ServiceClass { get { return fServiceClass; } }

  public virtual string ServiceName { get { return fServiceName; } }

  protected ServiceActivator ServiceActivator { get { return fServiceActivator; } }

  public virtual Type InvokerClass
  {
   get
   {
    // Only a non-null result is cached, so when no ServiceAttribute is found the attribute lookup
    // runs again on each read.
    if (fInvokerClass != null)
     return fInvokerClass;

    // With inherit set to true, an attribute on a base class also counts; only the first match is
    // used.
    object[] attributes = ServiceClass.GetCustomAttributes(typeof(ServiceAttribute), true);
    if (attributes.Length > 0)
     // service class has attribute indicating a different invoker class than the default 
     fInvokerClass = ((ServiceAttribute)attributes[0]).InvokerClass;
    return fInvokerClass;
   }
  }
  #endregion
 }
 #endregion
}
