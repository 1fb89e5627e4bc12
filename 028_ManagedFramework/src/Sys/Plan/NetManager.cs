using System.Collections.Generic;
using Dbg = System.Diagnostics.Debug;
using Log;

using ManagedFramework.ServerProtocol;
using ManagedFramework.Sys.Plan;
using System.Net.Sockets;
using List = System.Collections.Generic.List<string>;
using ManagedFramework.TcpIp;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Net.Sockets;
using System.Net.NetworkInformation;
using ManagedFramework.ClientServer;

namespace ManagedFramework.Sys.Plan
{
	/// <summary>
	/// Specifies of which type a node is.
	/// </summary>
	public enum NodeType
	{
		/// <summary>
		/// The zero value, used as the local type when no host row matches the local address.
		/// Members are parsed case-insensitively from the param_Type column, so renaming one breaks
		/// existing configuration.
		/// </summary>
		Default,
		Client,
		Server,
		Scale,
		DataCollector
	}

	/// <summary>
	/// Represents a node into the network.
	/// </summary>
	internal class Node
	{
		/// <summary>
		/// Set only in the constructor, so a Node never changes; Refresh replaces nodes rather than
		/// updating them.
		/// </summary>
		private NodeType pNType;
		private string pID;
		private string pInfo;
		private string pName;

		/// <summary>
		/// Initializes a new instance of the <see cref="Node"/> class.
		/// </summary>
		/// <param name="name">Node name.</param>
		/// <param name="info">Info.</param>
		/// <param name="nType">Node type (<see cref="NodeType"/>).</param>
		/// <param name="id">Node id (<see cref="ID"/>).</param>
		public Node(string name,string id, string info, NodeType nType)
		{
			// The argument order is name, id, info, type; id and info are both strings, so
			// swapping them still compiles.
			pName = name;
			pInfo = info;
			pNType = nType;
			pID = id;
		}

		/// <summary>
		/// Gets the node type.
		/// </summary>
		/// <returns>Node type (<see cref="NodeType"/>).</returns>
		public NodeType NType {
			get { return pNType; }
		}
		
		/// <summary>
		/// Gets node info (IP Address).
		/// </summary>
		/// <returns>Node Info (IP Address).</returns>
		public string Info  {
			get { return pInfo; }
		}
		
		/// <summary>
		/// Gets the node name.
		/// </summary>
		/// <returns>Node name.</returns>
		public string Name {
			get { return pName; }
		}
		
		/// <summary>
		/// Gets node id.
		/// </summary>
		/// <returns>Node id.</returns>
		public string ID {
			get { return pID; }
		}
	}
}
