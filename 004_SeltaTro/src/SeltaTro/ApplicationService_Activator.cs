/*
 * Gives the remoting server a new ApplicationService each time CreateInstance is called.
 */
namespace SeltaTro
{
    using System;
    using BranoMex.SDK;
    using BranoMex.SDK.Server;

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    [BranoMex.SDK.Activator()]
    public class ApplicationService_Activator : BranoMex.SDK.Server.ServiceActivator
    {
        
        public ApplicationService_Activator()
        {
        }
        
        /// <summary>
        /// A fresh instance is returned on every call; no instance is cached here.
        /// </summary>
        public override BranoMex.SDK.IROService CreateInstance()
        {
            return (new ApplicationService());
        }
    }
}
