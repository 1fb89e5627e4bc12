/*
 * Supplies FileService objects: CreateInstance builds a new FileService on every call and returns
 * it as the IROService that ServiceActivator requires.
 */
namespace SeltaTro
{
    using System;
    using System.Reflection;
    using BranoMex.SDK;

    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [BranoMex.SDK.Activator()]
    public class FileService_Activator : BranoMex.SDK.Server.ServiceActivator
    {
        
        public FileService_Activator()
        {
        }
        
        public override BranoMex.SDK.IROService CreateInstance()
        {
            return new global::SeltaTro.FileService();
        }
    }
}
