using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ManagedFramework.Plugin;
using Xunit;

/// <summary>The processor of a test extension point: it keeps the content of each extension it processes.</summary>
public class GreetingProcessor : IExtensionProcessor
{
    public static readonly List<string> Processed = new List<string>();

    public void ProcessExtension(IExtension extension)
    {
        Processed.Add(extension.Plugin.Name + ":" + extension.Content);
    }
}

[Collection("Framework")]
public class PluginTests
{
    public PluginTests(Framework framework) { }

    /// <summary>
    /// Two plugin folders beside this test's DLL (two levels above a plugin folder, where the loader
    /// looks for it): TestBase defines the extension point Greeting, TestUser extends it.
    /// </summary>
    [Fact]
    public void Processor_LoadsPluginsExtensionPointsAndExtensions()
    {
        string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin");
        string tested = "/FlashDisk/Public/ManagedFramework/TestedPluginList.xml";
        string testedBefore = File.Exists(tested) ? File.ReadAllText(tested) : null;
        Directory.CreateDirectory(folder + "/TestBase");
        Directory.CreateDirectory(folder + "/TestUser");
        File.WriteAllText(folder + "/TestBase/Manifest.xml", "<Plugin><Name Value=\"TestBase\"/><Version Value=\"1\"/><DllFileName Value=\"ManagedFramework.Tests.dll\"/>"
            + "<LoadPriority Value=\"5\"/><ExtensionPoint><Name Value=\"Greeting\"/><SchemaList><Schema Name=\"Greeting.xsd\"/></SchemaList>"
            + "<ExtensionProcessor Value=\"GreetingProcessor\"/></ExtensionPoint></Plugin>");
        File.WriteAllText(folder + "/TestUser/Manifest.xml", "<Plugin><Name Value=\"TestUser\"/><Version Value=\"1\"/>"
            + "<Extension Base=\"TestBase\" Point=\"Greeting\" Name=\"Hello\"><Content><Text>hello</Text></Content></Extension></Plugin>");
        try
        {
            // What the start's Processor.Process does for each plugin folder: the plugin and its extension
            // points first, then the extensions.
            foreach (string step in new[] { "Load_PluginAndExtensionPoint", "Load_PluginExtension" })
                foreach (string plugin in new[] { "/TestUser", "/TestBase" })
                    typeof(Processor).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(List<string>) }, null)
                        .Invoke(Processor.Instance, new object[] { folder + plugin, null });
            ExtensionManager.Instance.Process(List.Instance["TestBase"]);

            Assert.Equal("ManagedFramework", List.Instance.Keys[0]);
            Assert.True(List.Instance.Keys.IndexOf("TestBase") < List.Instance.Keys.IndexOf("TestUser"));
            Assert.Same(typeof(GreetingProcessor).Assembly, List.Instance["TestBase"].Assembly);
            Assert.Equal(new[] { "TestUser:<Content><Text>hello</Text></Content>" }, GreetingProcessor.Processed);

            // A plugin's Customized files are copied once to \FlashDisk\Extern\Customized.
            Directory.CreateDirectory(folder + "/TestUser/Customized/Logos");
            File.WriteAllText(folder + "/TestUser/Customized/Logos/TestLogo.txt", "logo");
            typeof(Processor).GetMethod("Customized", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Processor.Instance, null);
            Assert.Equal("logo", File.ReadAllText("/FlashDisk/Extern/Customized/Logos/TestLogo.txt"));
            File.Delete("/FlashDisk/Extern/Customized/Logos/TestLogo.txt");
        }
        finally
        {
            Processor.Instance.RemovePlugin("TestBase");
            Processor.Instance.RemovePlugin("TestUser");
            Directory.Delete(folder, true);
            if (testedBefore == null)
                File.Delete(tested);
            else
                File.WriteAllText(tested, testedBefore);
        }
    }

    /// <summary>
    /// A plugin folder of the flash-disk layout loaded as the start loads it: the plugin's DLL, read two
    /// folders above, keeps its own .dll.config, which maps the device library it imports (DoubleWeighing's
    /// NativeCore.dll, the Indicod check digit of its ticket barcode).
    /// </summary>
    [Fact]
    public void Processor_LoadsALaidOutPluginWithItsOwnLibraryMapping()
    {
        typeof(Processor).GetMethod("Load_PluginAndExtensionPoint", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(List<string>) }, null)
            .Invoke(Processor.Instance, new object[] { "/FlashDisk/Public/ManagedFramework/Plugin/DoubleWeighing", null });
        try
        {
            var code = new StringBuilder("400638133393", 14);
            List.Instance["DoubleWeighing"].Assembly.GetType("DoubleWeighing.Logic.Printer").GetMethod("CB_ChecksumIndicod").Invoke(null, new object[] { code });
            Assert.Equal("4006381333931", code.ToString());
        }
        finally
        {
            Processor.Instance.RemovePlugin("DoubleWeighing");
        }
    }

    /// <summary>
    /// A terminal runs one application: the start's plugin loading over the flash-disk layout loads
    /// DoubleWeighing and not the two other applications, whose folders are laid out hidden.
    /// </summary>
    [Fact]
    public void Processor_LoadsTheTerminalsOneApplicationFromTheLayout()
    {
        // Processor.Process's first step, for each plugin folder (its splash is closed by now).
        var before = List.Instance.Keys.ToList();
        foreach (string folder in Directory.GetDirectories("/FlashDisk/Public/ManagedFramework/Plugin"))
            typeof(Processor).GetMethod("Load_PluginAndExtensionPoint", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(List<string>) }, null)
                .Invoke(Processor.Instance, new object[] { folder, null });
        var loaded = List.Instance.Keys.Except(before).ToList();
        loaded.ForEach(Processor.Instance.RemovePlugin);
        Assert.Contains("DoubleWeighing", loaded);
        Assert.DoesNotContain("SeltaTro", loaded);
        Assert.DoesNotContain("AxleWeigher", loaded);
    }
}
