using ManagedFramework.Command;
using ManagedFramework.ConfigurationSystem;
using Log;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;
using ManagedFramework.Utility;
using System;
using System.Collections.Generic;
using System.Xml;
namespace ManagedFramework.Device
{
    /// <summary>
    /// Device services manager
    /// </summary>
    public class DeviceServiceManager
    {
        /// <summary>
        /// Singleton
        /// </summary>
        private static readonly DeviceServiceManager instance;
        /// <summary>
        /// Static constructor
        /// </summary>
        static DeviceServiceManager()
        {
            // The instance is built in the static constructor, so its constructor, and the command
            // registration in it, runs once, before first use.
            instance = new DeviceServiceManager();
        }
        /// <summary>
        /// Singleton
        /// </summary>
        /// 
        public static DeviceServiceManager Instance
        {
            get
            {
                return instance;
            }
        }
        private Dictionary<string, ADeviceService> pServices = new Dictionary<string, ADeviceService>();

        /// <summary>
        /// Initializes a new instance of the DeviceServiceManager class
        /// </summary>
        public DeviceServiceManager()
        {
            // Registers the handler that remote nodes call through the MF subsystem; assigning by
            // index replaces an earlier entry under the same name.
            ManagedFramework.Command.CommandList.Instance["ManagedFramework.GetServiceAlias"] = new GetServiceAlias();            
        }

        /// <summary>
        /// Gets the services aliases
        /// </summary>
        /// <param name="serviceName">service name (name of service ADeviceService)</param>
        /// <returns>list of aliases</returns>
        public List<string> GetServiceAlias(string serviceName)
        {
            // Returns null, not an empty list, for an unknown service; callers that loop over the
            // result must check for it.
            if (pServices.ContainsKey(serviceName))
                return pServices[serviceName].GetLocalAliasList();
            return null;
        }
        /// <summary>
        /// Gets the managed services aliases (framework 2.0)
        /// </summary>
        /// <param name="nodeName">node where the services are executed</param>
        /// <param name="serviceName">service name (name of service ADeviceService)</param>
        /// <returns>list of aliases</returns>
        public List<string> GetRemoteManagedServiceAlias(string nodeName, string serviceName)
        {
            if (pServices.ContainsKey(serviceName))
                return pServices[serviceName].GetRemoteManagedServiceAlias(nodeName);
            return null;
        }
        /// <summary>
        /// Gets the native services aliases (framework 1.0)
        /// </summary>
        /// <param name="nodeName">node where the services are executed</param>
        /// <param name="serviceName">service name (name of service ADeviceService)</param>
        /// <returns>list of aliases</returns>
        public List<string> GetRemoteNativeServiceAlias(string nodeName, string serviceName)
        {
            if (pServices.ContainsKey(serviceName))
                return pServices[serviceName].GetRemoteNativeServiceAlias(nodeName);
            return null;
        }

        /// <summary>
        /// Add a ADeviceService
        /// </summary>
        /// <param name="service">service to add</param>
        public void AddService(ADeviceService service)
        {
            // Dictionary.Add throws on a second service with the same Name, so each service name
            // can be registered only once.
            pServices.Add(service.Name, service);

        }
        /// <summary>
        /// Add a component for a particular ADeviceService
        /// </summary>
        /// <param name="component">component to add</param>
        public void AddComponent(ConfigComponent component)
        {
            // Throws KeyNotFoundException unless the component's service was added first with
            // AddService.
            pServices[component.ServiceName].AddComponent(component);
        }
    }

    /// <summary>
    /// Represents a command to get the aliases of a Managed services
    /// </summary>
    class GetServiceAlias : AParameterCommandExecute<string>
    {
        /// <summary>
        /// Implements the AParameterCommand.Exe
        /// </summary>
        /// <param name="parameters"> service name (parameter <item>, not loaded)</param>
        /// <returns>aliases list</returns>
        protected override string Exe(string parameters)
        {
            string buffer = "";

                
                using (Xml xml = new Xml())
                {
                    using (XmlReader reader = xml.CreateStringReader(parameters))
                    {
                        try
                        {

                            // Only the Name attribute of the first Service element is read.
                            reader.ReadToFollowing("Service");

                            // An unknown service name gives null here; the loop then throws, and
                            // the catch turns that into an MFException.
                            foreach (string alias in DeviceServiceManager.Instance.GetServiceAlias(reader.GetAttribute("Name")))
                            {
                                buffer += "<Alias Name=\"" + alias + "\"/>";
                            }
                        }
                        catch (Exception error)
                        {
                            throw new MFException(ExceptionCategory.CommandProcess, ExceptionDetail.Generic, error.Message) { StackTrace = error.StackTrace };

                        }
                    }


                }

            
            // With no aliases the reply is an empty AliasList, which the remote reader parses as a
            // list with no entries.
            return "<AliasList>"+buffer+"</AliasList>";
        } 
    }

    /// <summary>
    /// Represents a particular service on the device
    /// </summary>
    /// <remarks>
    /// Used to manage a service on the device using alias
    /// </remarks>
    public abstract class ADeviceService
    {
        /// <summary>
        /// Method to get the service name
        /// </summary>
        public abstract string Name { get;}
        /// <summary>
        /// Method to get all local alias
        /// </summary>
        public abstract List<string> GetLocalAliasList();
        /// <summary>
        /// Method to adding a service instance
        /// </summary>
        /// <param name="component">new instance</param>
        public virtual void AddComponent(ConfigComponent component)
        {
        }
        /// <summary>
        /// Method to get all remote alias of a remote managed service
        /// </summary>
        /// <param name="nodeName">node where the services are executed</param>
        /// <returns>aliases list </returns>
        public virtual List<string> GetRemoteManagedServiceAlias(string nodeName)
        {
            // Asks the MF subsystem on the other node to run the GetServiceAlias command
            // registered by DeviceServiceManager.
            string buffer = Sys.Application.Instance.Command(nodeName, "MF", "ManagedFramework.GetServiceAlias", "<Service Name= \"" + this.Name + "\"/>");

            List<string> res = new List<string>();

            // Network and execution errors are only logged, so the caller gets an empty list, not
            // an exception.
            switch (ReplyParser.Instance.Error(buffer))
            {
                case ReplyParser.ErrorType.None:

                    Xml xml = new Xml();

                    XmlReader reader = xml.CreateStringReader(buffer);
                    try
                    {
                       
                        reader.ReadToFollowing("Alias");

                        // ReadToFollowing stops at the end of input when no further Alias exists,
                        // so the name test ends the loop.
                        while (reader.Name == "Alias")
                        {
                            res.Add(reader.GetAttribute("Name"));

                            reader.ReadToFollowing("Alias");
                        }

                    }
                    catch(Exception exc)
                    {
                        throw new MFException(ExceptionCategory.CommandProcess, ExceptionDetail.XmlNotValid){ StackTrace = exc.StackTrace};
                    }
                    finally
                    {
                        reader.Close();
                        xml.Close();
                    }
                    break;
                case ReplyParser.ErrorType.Network:
            
                    Log.LogFile.StoreMessage("ServiceAlias " + ConnectionManager.Instance.GetClient(nodeName, "MF").ErrorMessage, Log.DebugLVL.TRACE);
                    break;

                case ReplyParser.ErrorType.Execution:

                    Log.LogFile.StoreMessage("ServiceAlias "+ReplyParser.Instance.GetData(buffer), Log.DebugLVL.TRACE);
                    break;

            }
            return res;
        }
        /// <summary>
        /// Method to get all remote alias of a remote native service
        /// </summary>
        /// <param name="nodeName">node where the services are executed</param>
        /// <returns>aliases list </returns>
        public virtual List<string> GetRemoteNativeServiceAlias(string nodeName)
        {
            List<string> res = new List<string>();


            // The native reply is a list of sibling Item elements with no single root, so it is
            // wrapped in a root element before parsing.
            string buffer = Sys.Application.Instance.Command(nodeName, "UMF", "Core.GetAlias");

            string buffer2 = "<root>" + buffer + "</root>";
            switch (ReplyParser.Instance.Error(buffer))
            {                

                case ReplyParser.ErrorType.Network:
                    Log.LogFile.StoreMessage("GetRemoteNativeServiceAlias " + ConnectionManager.Instance.GetClient(nodeName, "UMF").ErrorMessage, Log.DebugLVL.TRACE);
                    break;

                case ReplyParser.ErrorType.Execution:
                    Log.LogFile.StoreMessage("GetRemoteNativeServiceAlias " + ReplyParser.Instance.GetData(buffer), Log.DebugLVL.TRACE);
                    break;



            }

            // buffer2 always holds at least the root tags, so the reply is parsed even after the
            // logged errors above.
            if (!string.IsNullOrEmpty(buffer2))
            {
                
            Xml xml = new Xml();

            XmlReader reader = xml.CreateStringReader(buffer2);
                        try                        
                        {

                            reader.ReadToFollowing("Item");

                            while (reader.Name == "Item")
                            {
                                string instName = reader.GetAttribute("Instance");
                                // A substring match: any instance whose name contains this
                                // service's Name counts, and an Item with no Instance attribute
                                // throws here and is reported as XmlNotValid.
                                if (instName.IndexOf(this.Name) > -1)
                                {
                                    res.Add(reader.GetAttribute("Alias"));
                                }

                            reader.ReadToFollowing("Item");
                            }

                        }
                        catch (Exception exc)
                        {
                            throw new MFException(ExceptionCategory.CommandProcess, ExceptionDetail.XmlNotValid) { StackTrace = exc.StackTrace };
                        }
                        finally
                        {
                            reader.Close();
                            xml.Close();
                        }
            }
            return res;
        }
        
    }
}
