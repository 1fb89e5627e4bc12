using System;
using System.Reflection;
using ManagedFramework.Plugin;
using Xunit;

/// <summary>The shipped Manifest.xml as ManagedFramework's plugin manager reads it.</summary>
public class PluginTests
{
    /// <summary>Loads a plugin folder of the flash-disk layout through ManagedFramework's PluginManager.</summary>
    public static IPlugin Load(string name)
    {
        string folder = "/FlashDisk/Public/ManagedFramework/Plugin/" + name;
        Type manager = typeof(IPluginProcessor).Assembly.GetType("ManagedFramework.Plugin.PluginManager");
        object instance = manager.GetProperty("Instance").GetValue(null);
        return (IPlugin)manager.GetMethod("Load", new[] { typeof(string), typeof(string), typeof(bool) }).Invoke(instance, new object[] { folder, "Manifest.xml", false });
    }

    [Fact]
    public void Manifest_NamesThePluginEntry()
    {
        IPlugin plugin = Load(".SeltaTro");
        Assert.Equal("SeltaTro", plugin.Name);
        Assert.Equal("Aurora.StartPlugin", plugin.Processor.GetType().FullName);
    }
}
