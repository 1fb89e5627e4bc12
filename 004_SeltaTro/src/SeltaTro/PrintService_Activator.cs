/*
 * Supplies PrintService objects: CreateInstance builds a new PrintService on every call and
 * returns it as the IROService that ServiceActivator requires.
 */
namespace SeltaTro
{
    using System;
    using System.Reflection;
    using BranoMex.SDK;

    [BranoMex.SDK.Activator()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class PrintService_Activator : BranoMex.SDK.Server.ServiceActivator
    {
        
        public PrintService_Activator()
        {
        }
        
        public override BranoMex.SDK.IROService CreateInstance()
        {
            return new global::SeltaTro.PrintService();
        }
    }
}
