/*
 * Supplies DatabaseService objects: CreateInstance builds a new DatabaseService on every call and
 * returns it as the IROService that ServiceActivator requires; the class holds no state.
 */
namespace SeltaTro
{
    using System;
    using System.Reflection;
    using BranoMex.SDK;

    [BranoMex.SDK.Activator]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class DatabaseService_Activator : BranoMex.SDK.Server.ServiceActivator
    {
        
        public DatabaseService_Activator()
        {
        }
        
        public override BranoMex.SDK.IROService CreateInstance()
        {
            return new global::SeltaTro.DatabaseService();
        }
    }
}
