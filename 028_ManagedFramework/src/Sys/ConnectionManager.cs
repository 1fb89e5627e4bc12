using System.Collections.Generic;
using Dbg = System.Diagnostics.Debug;
using Log;

using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using ManagedFramework.ServerProtocol;
using ManagedFramework.Sys.Plan;
using System.Net;
using System.Net.Sockets;
using List = System.Collections.Generic.List<string>;
using ManagedFramework.TcpIp;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Net.Sockets;
using System.Net.NetworkInformation;
using System;
using ManagedFramework.ClientServer;

namespace ManagedFramework.Sys
{
    /// <summary>
    /// Provides methods for the management of the informations about the different nodes in the weight management network
    /// </summary>
    public class ConnectionManager
    {
        /// <summary>
        /// Created by the static constructor, so the hosts configuration is read on first use of
        /// the type; an exception there surfaces as TypeInitializationException.
        /// </summary>
        private static readonly ConnectionManager instance;
		
		/// <summary>
        /// Gets Singleton instance of <see cref="ConnectionManager"/> class
		/// </summary>
		public static ConnectionManager Instance { get { return instance; } }


        static ConnectionManager()
        {
            instance = new ConnectionManager();
        }
        private object syncNodes = new object();
        /// <summary>
        /// Keyed by the host's Instance name, plus the fixed "localhost" entry; the local machine's
        /// own row is never stored here.
        /// </summary>
        private Dictionary<string, Node> pNodes;

        private string pLocalName;
        private string pLocalAddress;
        private NodeType pLocalType;
        private string pLocalID;

        private System.EventHandler ap;
        private Dictionary<string, IClient> TCPConnections = new Dictionary<string, IClient>(9);
        private object syncTCPConnections = new object();

        private ConnectionManager()
        {
            pNodes = new Dictionary<string, Node>();
            create();
        }

        /// <summary>
        /// Gets Local name.
        /// </summary>
        /// <returns>Local name.</returns>
        public string PubLocalName
        {
            get { return pLocalName; }
        }

        /// <summary>
        /// Gets Local IP Address.
        /// </summary>
        /// <returns>Local IP Address.</returns>
        public string PubLocalAddress
        {
            get { return pLocalAddress; }
        }

        /// <summary>
        /// Returns the live key collection, so it changes when Refresh rebuilds the table.
        /// </summary>
        public ICollection NodesName
        {
            get { return pNodes.Keys; }
        }

        /// <summary>
        /// Returns a list of the nodes into the managed network.
        /// </summary>
        /// <returns>A list of the nodes into the managed network.</returns>
        static public List NodeList()
        {
            // Copies the names, "localhost" included, so the list stays stable across a later
            // Refresh.
            List l = new List(instance.pNodes.Keys.Count);
            foreach (string nodeName in instance.pNodes.Keys)
            {
                l.Add(nodeName);
            }
            return l;
        }

        /// <summary>
        /// Gets the info (IP address) of specific node into the network.
        /// </summary>
        public string GetNodeInfo(string nodeName)
        {
            // An unknown name throws KeyNotFoundException here, while Send and Remove throw
            // MFIndexException.
            return pNodes[nodeName].Info;
        }

        /// <summary>
        /// Gets the id of specific node into the network.
        /// </summary>
        public string GetNodeID(string nodeName)
        {
            return pNodes[nodeName].ID;
        }
        
        /// <summary>
        /// Gets the type of specific node into the network.
        /// </summary>
        public NodeType GetNodeType(string nodeName)
        {
            return pNodes[nodeName].NType;
        }

        /// <summary>
        /// Gets the name of the node represented by a specific IP address.
        /// </summary>
        public string GetNodeName(string info)
        {
            foreach (Node n in pNodes.Values)
            {
                if (n.Info == info)
                {
                    return n.Name;
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Reload the info of the nodes.
        /// </summary>
        public void Refresh()
        {
            lock (syncNodes)
            {
                // create takes syncNodes again; Monitor locks are reentrant, so the nested lock
                // does not block.
                pNodes.Clear();
                create();
                // Handlers run while syncNodes is still held.
                OnNetChange();
            }
        }



        private void create()
        {
            lock (syncNodes)
            {
                // Read before the loop because rows are split into local and remote by comparing
                // against it.
                pLocalAddress = Network.NetInfo.GetEthIpAddress();

                ConfigComponent dt = ConfigurationManager.Instance.GetConfigComponent("Core.Hosts");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        // The casts throw InvalidCastException on DBNull or non-string columns;
                        // param_ID goes through ToString, so any column type works.
                        string name = (string)r["Instance"];
                        var id = (r["param_ID"]).ToString();
                        // Parsed case-insensitively; an unknown type name throws ArgumentException
                        // and aborts loading.
                        NodeType nType = (NodeType)Enum.Parse(typeof(NodeType), (string)r["param_Type"], true);
                        string info = (string)r["param_IP"];

                        // The matching row only sets the local name, type and ID. With no match
                        // they stay null and NodeType.Default, and the localhost entry added below
                        // inherits them.
                        if (info == pLocalAddress)
                        {
                            pLocalName = name;
                            pLocalType = nType;
                            pLocalID = id;
                        }
                        else
                        {
                            // Add throws ArgumentException on a duplicate Instance name, including
                            // a host named "localhost", which collides with the entry added after
                            // the loop.
                            pNodes.Add(name, new Node(name, id, info, nType));
                        }
                    }
                }
                
                //Add "localhost" value
                pNodes.Add("localhost", new Node("localhost", pLocalID, "127.0.0.1", pLocalType));
            }
        }


        #region Network variation groups

        public event System.EventHandler NetChange
        {
            // Synchronized locks on this instance for both add and remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ap += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ap -= value; }
        }

        private void OnNetChange()
        {
            // Always passes null as the EventArgs.
            if (ap != null)
                ap(this, null);
        }

        #endregion

        public bool VerifyNode(string nodeName)
        {
            return pNodes.ContainsKey(nodeName);
        }

        #region Procedures of sending requests

        public string Send(string nodeName, string serverPortName, IProtocolManager protocol, string request)
        {
            string response;

            // The lock order is syncNodes, then syncTCPConnections inside GetClient; taking them
            // in the reverse order elsewhere could deadlock.
            lock (syncNodes)
            {
                if (!VerifyNode(nodeName)) throw new MFIndexException(ExceptionCategory.Generic, ExceptionDetail.NameNotValid, nodeName);
                // Port.Instance throws MFIndexException for an unknown port name.
                response = Send(pNodes[nodeName].Info, Port.Instance[serverPortName], protocol, request);
            }

            return response;
        }

        public string Send(string ipAddress, int port, IProtocolManager protocol, string request)
        {
            return GetClient(ipAddress, port).Send(protocol, request);
        }

        #endregion

        #region TCP connections

        /// <summary>
        /// Get client logic object for manage connection
        /// </summary>
        /// <param name="nodeName">Nome logico del nodo.</param>
        /// <param name="serverPortName">Alias dei server TCP/IP.</param>
        public IClient GetClient(string nodeName, string serverPortName)
        {
            lock (syncNodes)
            {
                // Returns null for an unknown node, where Send throws.
                if (!VerifyNode(nodeName)) { return null; }
                return GetClient(pNodes[nodeName].Info, Port.Instance[serverPortName]);
            }
        }

        public IClient GetClient(string fullName)
        {
            return GetClient(Utility.Naming.Instance.GetNodeName(fullName), Utility.Naming.Instance.GetServerPortName(fullName));
        }
        /// <summary>
        /// Get the TCP client connection for manage connection
        /// </summary>
        /// <exception cref="InvalidOperationException"><paramref name="ipAddress" /> is an empty string (""), - or - <paramref name="ipAddress" /> contains invalid characters.</exception>
        /// <exception cref="ArgumentException"><paramref name="ipAddress" /> parameter is a null reference (<see langword="Nothing" /> in Visual Basic).</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="port" /> is not between <see cref="F:System.Net.IPEndPoint.MinPort" /> and <see cref="F:System.Net.IPEndPoint.MaxPort" />.</exception>
        public IClient GetClient(string ipAddress, int port)
        {
            lock (syncTCPConnections)
            {
                // Without a local Ethernet address, only loopback targets are allowed.
                if (ipAddress != "127.0.0.1" && PubLocalAddress == null) { throw new MFException(ExceptionCategory.LocalIpAddressNotFound); }
                if (!TCPConnections.ContainsKey(getFullName(ipAddress, port)))
                {
                    IClient client = null;
                    if (ipAddress == "127.0.0.1" || (PubLocalAddress != null && ipAddress == PubLocalAddress))
                    {
                        // Only the MF and DBSERVER ports get an in-process LocalClient; other
                        // local ports still go through a TCP socket.
                        if (port == Port.Instance["MF"] || port == Port.Instance["DBSERVER"])
                        {
                            client = new LocalClient(ProtocolProviderFactory.Instance.GetProtocolProvider(port).CreateProtocol(ipAddress, port, -1));
                        }
                    }
                    if (client == null)
                    {
                        // If Connect throws, nothing is cached, so the next call tries again.
                        client = new ManagedFramework.Net.Sockets.TcpClient();
                        (client as ManagedFramework.Net.Sockets.TcpClient).Connect(ipAddress, port);
                    }
                    TCPConnections.Add(getFullName(ipAddress, port), client);
                }

                // A cached client is returned whatever its state; a closed one stays here until
                // Remove or Close.
                return TCPConnections[getFullName(ipAddress, port)];
            }
        }

        private string getFullName(string ipAddress, int port)
        {
            return replaceLocalIpAddress(ipAddress) + ":" + port;
        }

        private string replaceLocalIpAddress(string ipAddress)
        {
            if (ipAddress == "127.0.0.1" || (PubLocalAddress != null && ipAddress == PubLocalAddress))
            {
                return "127.0.0.1";
            }
            return ipAddress;
        }

        /// <summary>
        /// Close all TCP client connections
        /// </summary>
        public void CloseConnections()
        {
            // Iterates over a copy, so a Close that changes TCPConnections does not break the
            // loop. The entries stay cached after closing.
            List<IClient> list = new List<IClient>(TCPConnections.Values);

            for (int i = list.Count - 1; i >= 0; i--)
            {
                list[i].Close();
            }
        }

        /// <summary>
        /// Remove client connection of a node
        /// </summary>
        public void Remove(string nodeName, string serverPortName)
        {
            lock (syncNodes)
            {
                if (!VerifyNode(nodeName)) throw new MFIndexException(ExceptionCategory.Generic, ExceptionDetail.NameNotValid, nodeName);
                Remove(pNodes[nodeName].Info, Port.Instance[serverPortName]);
            }
        }

        /// <summary>
        /// Remove client connection
        /// </summary>
        public void Remove(string ipAddress, int port)
        {
            lock (syncTCPConnections)
            {
                // Only drops the cache entry: the client is not closed, and an absent key is
                // ignored.
                TCPConnections.Remove(getFullName(ipAddress, port));
            }
        }

        /// <summary>
        /// Close connection and remove client connection of a node
        /// </summary>
        public void Close(string nodeName, string serverPortName)
        {
            if (!VerifyNode(nodeName)) throw new MFIndexException(ExceptionCategory.Generic, ExceptionDetail.NameNotValid, nodeName);
            Close(pNodes[nodeName].Info, Port.Instance[serverPortName]);
        }

        /// <summary>
        /// Close connection and remove client connection
        /// </summary>
        public void Close(string ipAddress, int port)
        {
            lock (syncTCPConnections)
            {
                if (TCPConnections.ContainsKey(getFullName(ipAddress, port)))
                {
                    // The key is present, so GetClient returns the cached client without
                    // connecting; it and Remove both reenter syncTCPConnections.
                    GetClient(ipAddress, port).Close();
                    Remove(ipAddress, port);
                }
            }
        }
        #endregion

    }
}
