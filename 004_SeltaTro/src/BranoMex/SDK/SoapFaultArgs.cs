using System;
using System.Xml;

namespace BranoMex.SDK
{
	/// <summary>
	/// Arguments for a soap fault
	/// </summary>
	public class SoapFaultArgs: EventArgs
	{
		#region Public properties
		/// <summary>
		/// The actual <paramref name="faultNode"/> received from the server.
		/// </summary>
		public XmlNode FaultNode
		{
			get { return fFaultNode; }
		}
		/// <summary>
		/// The <paramref name="faultcode"/> received from the server.
		/// </summary>
		public string FaultCode
		{
			get { return fFaultCode; }
		}

		/// <summary>
		/// The <paramref name="faultactor"/> received from the server.
		/// </summary>
		public string FaultActor
		{
			get { return fFaultActor; }
		}

		/// <summary>
		/// The <paramref name="faultstring"/> received from the server.
		/// </summary>
		public string FaultString
		{
			get { return fFaultString; }
		}

		/// <summary>
		/// The <paramref name="faultdetail"/> received from the server.
		/// </summary>
		public string FaultDetail
		{
			get { return fFaultDetail; }
		}
		#endregion

		#region Construction/Destruction
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="aFaultNode">The native <c>XmlNode</c> representing the Fault from the server.</param>
		/// <param name="aFaultCode">The <paramref name="aFaultNode"/>'s <c>faultcode</c>.</param>
		/// <param name="aFaultActor">The <paramref name="aFaultNode"/>'s <c>faultactor</c>.</param>
		/// <param name="aFaultString">The <paramref name="aFaultNode"/>'s <c>faultstring</c>.</param>
		/// <param name="aFaultDetail">The <paramref name="aFaultNode"/>'s <c>detail</c>.</param>
		public SoapFaultArgs(XmlNode aFaultNode, string aFaultCode, string aFaultActor, string aFaultString, string aFaultDetail)
		{

			fFaultNode = aFaultNode;

			fFaultCode = aFaultCode;

			fFaultActor = aFaultActor;

			fFaultString = aFaultString;

			fFaultDetail = aFaultDetail;
		}
		#endregion

		#region Private instance fields
		private XmlNode fFaultNode;
		private string fFaultCode;
		private string fFaultActor;
		private string fFaultString;
		private string fFaultDetail;
		#endregion
	}
}
