/*
 * Gives the remoting server a new SettingsService each time CreateInstance is called.
 */
namespace SeltaTro
{
    using System;
    using BranoMex.SDK;
    using BranoMex.SDK.Server;

    [BranoMex.SDK.Activator()]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class SettingsService_Activator : BranoMex.SDK.Server.ServiceActivator
    {
        
        public SettingsService_Activator()
        {
        }
        
        /// <summary>
        /// A fresh instance is returned on every call; no instance is cached here.
        /// </summary>
        public override BranoMex.SDK.IROService CreateInstance()
        {
            return (new SettingsService());
        }
    }
}
