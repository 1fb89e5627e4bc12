/*
 * Runs the application's startup sequence on its main thread, setting
 * Load.Start.Instance.ProcessName before each phase. System folders, the event manager, the TCP
 * listener and the Framework process come first. Next come authentication, device services and the
 * database; then plugin loading, resource copying, local configuration, printer buffers, the
 * dispatcher and layouts. Time sync, extensions and plugin start come last. Any exception stops
 * the rest of the sequence and is logged and shown as fatal, and EndStart is then never set.
 */
using System;
using System.IO;
using System.Threading;
using AdvUIControls;
using AdvUIControls.DateTimeComponent;
using AdvUIControls.DateTimeComponent.TimeZones;
using AdvUIControls.Messagebox;
using DorteTor.AdvUIControls.Drawing;
using DBLib;
using DesignPatterns;
using Log;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Device;
using ManagedFramework.Device.InputOutput;
using ManagedFramework.Device.Printer;
using ManagedFramework.Metrology;
using ManagedFramework.Device.Printer.LayoutV2;
using ManagedFramework.Device.Reader;
using ManagedFramework.Net.Sockets;
using Path;
using ManagedFramework.Plugin;
using ManagedFramework.Sys;
using ManagedFramework.Localization.Resources;
using Microsoft.Win32;
using AccessLvl.Configuration;
using OpenNETCF.WindowsCE;
using TaskManager;
using Network;

namespace ManagedFramework
{
    internal class Program
    {

        /// <summary>
        /// Used for threaded for generic task: only ManagedFramework.exe
        /// </summary>
        /// <param name="args"></param>
        [MTAThread]
        static void Main(string[] args)
        {
            // One try covers the whole sequence, so a failure at any step skips every later step.
            try
            {
                Thread.CurrentThread.Name = "ManagedFramework";
                // Runs first and never throws: registry errors are shown and startup continues.
                CheckAllRegKey();
                ColorSet.Load();
                AdvUIControls.Drawing.ColorSet.Load();
                ManagedFramework.Load.Start.Instance.ProcessName = Resource.stBooting;
                EnvironmentInfo.Args = args;
                createSystemDirectory();
                // ManagedFramework Tcpserver thread 
                ManagedFramework.Load.Start.Instance.ProcessName = Resource.stStartingServer;
                EventManager.Instance.StartEventManagerThread();
                // The listener gets the server port and a protocol provider chosen for that same
                // port.
                TcpListener.Instance = new TcpListener(Path.EnvironmentInfo.Instance.MFServerPortNumber,
                    ManagedFramework.ServerProtocol.ProtocolProviderFactory.Instance.GetProtocolProvider(
                        Path.EnvironmentInfo.Instance.MFServerPortNumber));
                // Framework.exe is started only when no running process with that name is found,
                // so an instance that is already running is reused.
                if (!TaskManager.TaskManager.IsRunning("Framework.exe"))
                {
                    // Framework thread
                    ManagedFramework.Load.Start.Instance.ProcessName = Resource.stStartingFramework;
                    Utility.UMFManagement.Instance.UMFStart();
                }
                // Registered only at this point, so exceptions on other threads before here do not
                // reach the handler. Exceptions on this thread are caught by the surrounding try.
                System.AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(currentDomain_UnhandledException);
                // Subscribe to an event from others Plugin - should be done after Framework is started transparent to the user
                // could be configurable
                AuthenticationManager.Instance.SubscribeToAutenticationEvents();
                  AuthenticationManager.Instance.Authenticate();
                Device.Reader.Manager.Instance.SubscribeToUMFEvent();
                Singleton<Statistic>.Instance.MakeStats();
                IOService.Instance.Start();
                PrinterService.Instance.Start();
                ScaleService.Instance.Start();
                Singleton<Database>.Instance.Init();
                // Loads every plugin with its extension points and extensions. copyResourceFiles,
                // the layouts and extension processing below all read the plugin list that this
                // call fills.
                ManagedFramework.Plugin.Processor.Instance.Process();
                copyResourceFiles(); // plugins must be prepare earlier think to resource plugin
                // Error manager 
                Command.CommandList.Instance["Error"] = new ManagedFramework.Command.Error();
                // load local configuration
                loadLocalConfiguration();
                // create the output buffers
                PrinterService.Instance.Init();
                // Register to the server
                DispatcherManager.Instance.StartServer();
                // layout files must be loaded before extension is processes
                LayoutManager.Instance.LoadPrintLayouts();
                LayoutMng.Instance.LoadLayouts();
                // -- Test if mustsync at startup
                if (NTPCfgManager.Instance.CurrentCfg.EnableSyncAtStartup)
                {
                    ManagedFramework.Load.Start.Instance.ProcessName = Resource.stSyncNTP;
                    // The date returned by Sync is then set as the local date and time.
                    var localDate = DateTimeManager.Sync(); 
                    DateTimeManager.SetLocalDateTime(localDate);
                }

                // Ask user to reconfigure the date if it's not correct
                if (DateTime.Now.Year <= 2010)
                {
                    // Runs only if the clock's year is at or below the bound in the condition.
                    // Answering No continues startup with the current clock.
                    if (YesNoMessage.ShowDialog(Resource.txt_DateError) == System.Windows.Forms.DialogResult.Yes)
                    GraphicCommand.ShowDataTimeForm();
                }
                // extensions are only applicable if plugin are loaded
                ManagedFramework.Load.Start.Instance.ProcessName = Resource.stProcessingExtensions;
                ExtensionManager.Instance.Process();
                ManagedFramework.Load.Start.Instance.ProcessName = Resource.stStartingPlugins;
                // All plugins can be now started
                ManagedFramework.Plugin.Processor.Instance.Start();
                
                   // Fires first 30 days after startup and then every 7 days. Each tick only
                   // stores the reboot warning text in the log.
                   var restartTimer = new LargeIntervalTimer { FirstEventTime = DateTime.Now.AddDays(30), Interval = TimeSpan.FromDays(7),OneShot = false, Enabled = true };
                 restartTimer.Tick += (sender, eventArgs) => { Log.LogFile.StoreMessage(Resource.txt_RebootWarningText); };
                  // Reached only when every step above succeeded.
                  Load.Start.EndStart = true;
            }
            catch (Exception e)
            {
                // Logging is wrapped on its own so that a failure while logging is swallowed, and
                // the fatal dialog in finally is still shown.
                try
                {
                    Log.LogFile.StoreError(e, DebugLVL.Error, "FATAL MANAGEDFRAMEWORK EXCEPTION");
                }
                catch
                {
                }
                finally
                {
                    GraphicCommand.ShowFatalException(e);
                }
            }
        }

        private static void CheckAllRegKey()
        {
            // Ensure SSL connection for AppStore or any IIS server that don't accept TLS 1.0 protocol
            // All the window OS is affected
            try
            {
                CheckRegKeyTLS();
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Acts only when the SCHANNEL key exists and has no Protocols subkey; an existing
        /// Protocols key is left as it is, whatever it holds. Otherwise TLS 1.0 and TLS 1.1 are
        /// written disabled (Enabled 0, DisabledByDefault 1) and TLS 1.2 enabled (Enabled 1,
        /// DisabledByDefault 0), each for both Client and Server.
        /// </summary>
        private static void CheckRegKeyTLS()
        {
            RegistryKey tlsRegKey = Registry.LocalMachine.OpenSubKey(@"COMM\SecurityProviders\SCHANNEL\", true);
            if (tlsRegKey != null)
            {
                RegistryKey protocols = tlsRegKey.OpenSubKey("Protocols");
                if (protocols == null)
                {
                    // Scenario of each m/sec OS: 
                     // 1. TLS 1.0:  DisabledByDefault = 0, Enabled = 0x0 
                     // 2. TLS 1.1:  DisabledByDefault = 1, Enabled = 0x0 
                     // 3. TLS 1.2:  DisabledByDefault = 1, Enabled = 0x0 
                     
                    // To make sure these values exist, create new sub key to TLS 1.0, TLS 1.1 & TLS 1.2 
                    // under the \SCHANNEL\Protocols 

                    protocols = tlsRegKey.CreateSubKey("Protocols");

                    // Create sub key: TLS 1.0 and add Client & server
                        RegistryKey tls10 = protocols.CreateSubKey("TLS 1.0");
                    // CreateSubKey opens a key that already exists, so the second call for Client,
                    // and likewise for Server, writes into the same key.
                    tls10.CreateSubKey("Client").SetValue("Enabled", 0);
                    tls10.CreateSubKey("Client").SetValue("DisabledByDefault", 1);
                    tls10.CreateSubKey("Server").SetValue("Enabled", 0);
                    tls10.CreateSubKey("Server").SetValue("DisabledByDefault", 1);
                    tls10.Close();
                        RegistryKey tls11 = protocols.CreateSubKey("TLS 1.1");
                    tls11.CreateSubKey("Client").SetValue("Enabled", 0);
                    tls11.CreateSubKey("Client").SetValue("DisabledByDefault", 1);
                    tls11.CreateSubKey("Server").SetValue("Enabled", 0);
                    tls11.CreateSubKey("Server").SetValue("DisabledByDefault", 1);
                    tls11.Close();
                        RegistryKey tls12 = protocols.CreateSubKey("TLS 1.2");
                    tls12.CreateSubKey("Client").SetValue("Enabled", 1);
                    tls12.CreateSubKey("Client").SetValue("DisabledByDefault", 0);
                    tls12.CreateSubKey("Server").SetValue("Enabled", 1);
                    tls12.CreateSubKey("Server").SetValue("DisabledByDefault", 0);
                    tls12.Close();

                    // Flush writes the new keys to the registry store at once.
                    Registry.LocalMachine.Flush();

                }
                // Reached on both paths: protocols is either the opened key or the newly created
                // one.
                protocols.Close();
                tlsRegKey.Close();
            }
        }

        private static void copyResourceFiles()
        {
            foreach (IPlugin plugin in ManagedFramework.Plugin.List.Instance.Plugins)
            {
                if (Directory.Exists(plugin.Folder + @"\LanguageResources"))
                {
                    foreach (string file in Directory.GetFiles(plugin.Folder + @"\LanguageResources"))
                    {
                       // The name is cut to the part below LanguageResources: for folder
                       // C:\P\Scale and file C:\P\Scale\LanguageResources\PublicText.resx it is
                       // PublicText.resx. Only names containing Public, in any letter case, are
                       // copied, into CustomResourcesFolder under the plugin's Name rather than
                       // its folder name. An existing copy is never overwritten.
                       string customFile = file.Remove(0, plugin.Folder.Length +
                                             @"\LanguageResources".Length + 1);
                        if (customFile.IndexOf("Public", StringComparison.OrdinalIgnoreCase) > -1)
                            if (!File.Exists(Path.EnvironmentInfo.Instance.CustomResourcesFolder + @"\" +
                                             plugin.Name + @"\" + customFile))
                        {
                            if(!Directory.Exists(Path.EnvironmentInfo.Instance.CustomResourcesFolder + @"\" +
                                             plugin.Name))
                                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomResourcesFolder + @"\" +
                                             plugin.Name);
                            File.Copy(file, Path.EnvironmentInfo.Instance.CustomResourcesFolder +
                                                @"\" + plugin.Name + @"\" + customFile);
                       }
                    }
                }
            }
        }

        /// <summary>
        /// Each folder is created only if missing, and existing folders and their contents are left
        /// untouched. Directory.CreateDirectory also creates any missing parent folders.
        /// </summary>
        private static void createSystemDirectory()
        {
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.ExternFolder))
            {
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.ExternFolder);
            }
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.ConfigFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.ConfigFolder);
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomFolder);
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomLogoFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomLogoFolder);
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomImageFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomImageFolder);
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomKeysFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomKeysFolder);
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomResourcesFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomResourcesFolder);
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder);
            if(!Directory.Exists(Path.EnvironmentInfo.Instance.DBStoreDir))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.DBStoreDir);
            // 3.8
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomColorsSetFolder ))
              Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomColorsSetFolder );
            // 3.9.15
            if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomShortcutFolder))
              Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomShortcutFolder);
            if(!Directory.Exists(Path.EnvironmentInfo.Instance.CustomLayoutManagerFolder))
                Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomLayoutManagerFolder);
        }

        /// <summary>
        /// The two phases are caught separately, so a failure loading the local UMF configuration
        /// still lets Refresh and Configure run. Within the second phase, a Refresh failure skips
        /// Configure.
        /// </summary>
        private static void loadLocalConfiguration()
        {
            ManagedFramework.Load.Start.Instance.ProcessName = Resource.stLoadingHW;
            try
            {
                ConfigurationManager.Instance.LoadLocalUMF();
            }
            catch (Exception e)
            {
                LogFile.ReportError(e);
            }
            ManagedFramework.Load.Start.Instance.ProcessName = Resource.stLoadingSW;
            try
            {
                ConnectionManager.Instance.Refresh();
                ConfigurationManager.Instance.Configure();
            }
            catch (Exception e)
            {
                LogFile.ReportError(e);
            }
        }
         /// <summary>
         /// Only reports the exception to the log; it does not recover or resume the failed work.
         /// </summary>
         private static void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogFile.ReportError((Exception)e.ExceptionObject);


        }

    }
}
