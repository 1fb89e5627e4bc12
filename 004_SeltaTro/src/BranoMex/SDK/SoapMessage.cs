/*
 * Builds and parses SOAP envelopes: each message keeps one XmlDocument with Envelope, Header and
 * Body nodes, and points a SoapSerializer at the message node or fault node so that values are
 * written or read there. Settings come from SetAttributes on the client side or InitializeRead on
 * the server side, and the SerializationOptions flags choose SOAP 1.1 or 1.2, document or RPC
 * style, and literal or encoded output. On reading, DoReadFromStream finds the body, header and
 * first body element, recovers the library, interface and message names from the SOAP action or
 * from node names and attributes, and turns a Fault into a thrown exception through ReadException.
 * WriteException builds a fault envelope in place of a normal one, and the IRodlConverter methods
 * turn a Rodl stream into WSDL or into an HTML list of services.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BranoMex.SDK
{
	#region Constant
	
	/// <summary>
	/// The document and node fields below are replaced whenever IntInitializeMessage or
	/// DoReadFromStream runs, so the node properties always point into the most recently built or
	/// loaded document.
	/// </summary>
	[MessageAttribute]
	/// <summary>Soap message.</summary>	
	public class SoapMessage : Message, IRodlConverter
	{
		// SOAP Tags
		internal const string tag_Envelope = "Envelope";
		internal const string tag_Body = "Body";
		internal const string tag_Header = "Header";
		internal const string tag_Fault = "Fault";

		// Soap 1.x Namespaces
		internal const string ns_Envelope = "SOAP-ENV"; // * Could be: soap, SOAP-ENV
		/// <summary>
		/// The Envelope, Header, Body and Fault elements and the mustUnderstand attributes are all
		/// created with this prefix and with the 1.1 or 1.2 URI, as chosen by the Soap12 flag. The
		/// 1.2 URI with a trailing slash is only accepted when reading, in DoReadFromStream, and is
		/// never written.
		/// </summary>
		internal const string ns_EnvelopeUri11 = "http://schemas.xmlsoap.org/soap/envelope/";
		
		// Soap 1.2 Namespaces
		internal const string ns_EnvelopeUri12 = "http://www.w3.org/2003/05/soap-envelope";
		//** Correction for .Net servers.
		internal const string ns_EnvelopeUri12Alt = "http://www.w3.org/2003/05/soap-envelope/";
		
		internal const string ns_SoapEnc = "SOAP-ENC"; 
		
		internal const string ns_Xsd = "xsd"; 
		internal const string ns_XsdUri = "http://www.w3.org/2001/XMLSchema";
		internal const string ns_Xsi = "xsi"; 
		internal const string ns_XsiUri = "http://www.w3.org/2001/XMLSchema-instance";
		
		/// <summary>
		/// ReadException looks for each SOAP 1.1 name first and falls back to the 1.2 name.
		/// WriteException picks one set or the other from the Soap12 flag.
		/// </summary>
		internal const string id_FaultCode11 = "faultcode";		// Fault item for SOAP 1.1
		internal const string id_FaultString11 = "faultstring";
		internal const string id_FaultActor11 = "faultactor";
		internal const string id_FaultDetail11 = "detail";

		internal const string id_FaultCode12 = "Ccode";		// Fault Item for SOAP 1.2
		internal const string id_FaultString12 = "Reason";
		internal const string id_FaultDetail12 = "Detail";

		/// <summary>
		/// In RPC style the client ID header is written under this element name. DoReadFromStream
		/// accepts it as one of two header forms.
		/// </summary>
		internal const string id_ClientID = "ROClientID";

		/// <summary>
		/// This prefix is bound to the target namespace on the envelope, and the RPC client ID
		/// header element uses it.
		/// </summary>
		internal const string HeaderNameSpace = "HNS";
		
		internal const string tag_Nil = "nil";
		internal const string tag_NilValue = "true";
		internal const string tag_Href = "href";
		/// <summary>
		/// This prefix is bound on the Body to the library urn computed in InitializeMessage.
		/// </summary>
		internal const string ns_Custom = "ro";
		
		internal const string tag_Id = "id";
		internal const string dts_Array = ns_SoapEnc + ":Array";
		internal const string ns_xsd = "xsd";

		/// <summary>
		/// The same URI serves two purposes: it is declared for the SOAP-ENC prefix, and it is the
		/// encodingStyle value placed on the Body in RPC style.
		/// </summary>
		internal const string EncodingStyle = "http://schemas.xmlsoap.org/soap/encoding/";

		/// <summary>
		/// This is the default target namespace, and it is also the namespace of the RPC client ID
		/// header.
		/// </summary>
		internal const string TempURI = "http://tempuri.org/";
		#endregion

		#region Event variables

		/// <summary>
		/// hw backs SoapFault and is raised in ReadException. hx backs EnvelopeComplete and is
		/// raised just before saving. hy backs BeforeReadEnvelope and hz backs AfterReadEnvelope;
		/// DoReadFromStream raises them at the start and at the end of a successful read.
		/// </summary>
		private SoapFaultHandler hw;
		private System.EventHandler hx;
		private System.EventHandler hy;
		private System.EventHandler hz;

		#endregion
		
		#region Properties
		private string fLibraryName = "";
		[Browsable(false)]
		public string LibraryName
		{
			get
			{
				return fLibraryName;
			}
			set
			{
				fLibraryName = value;
			}
		}
		
		private string fCustomLocation = "";
		
		public string CustomLocation
		{
			get
			{
				return fCustomLocation;
			}
			set
			{
				fCustomLocation = value;
			}
		}

		/// <summary>
		/// MethodImplOptions.Synchronized locks on the instance, so two threads subscribing at the
		/// same time cannot lose each other's handler while the delegate is being combined.
		/// </summary>
		public event SoapFaultHandler SoapFault {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				hw += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				hw -= value;
			}
		}
		
		/// <summary>
		/// With these defaults the SoapMode getter reports DocumentLiteral, because Document and
		/// SendUntyped are set and none of the multi-ref or EncodedXml flags are.
		/// </summary>
		private SoapSerializationOptions fSerializationOptions = SoapSerializationOptions.SendUntyped | SoapSerializationOptions.StrictStructureFieldOrder | SoapSerializationOptions.Document | SoapSerializationOptions.SplitServiceWsdls;

		internal string fInterfaceName = "";
		
		/// <summary>
		/// When this is set through the "inputnamespace" attribute, it takes precedence over the
		/// target namespace as the namespace of the document-style message element.
		/// </summary>
		private string fInputNamespace = "";
		/// <summary>
		/// InitializeMessage uses this as the second choice for the document-style namespace, and
		/// IntInitializeMessage binds it to the HNS prefix. ClearAttributes sets it to null, after
		/// which document mode falls back to LibraryName.
		/// </summary>
		private string fTargetNamespace = TempURI;

		public event System.EventHandler EnvelopeComplete {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				hx += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				hx -= value;
			}
		}

		public event System.EventHandler BeforeReadEnvelope {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				hy += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				hy -= value;
			}
		}

		public event System.EventHandler AfterReadEnvelope {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				hz += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				hz -= value;
			}
		}

		public SoapSerializationOptions SerializationOptions
		{
			get
			{
				return fSerializationOptions;
			}
			set
			{
				fSerializationOptions = value;
			}
		}
		
		private System.Xml.XmlNode fEnvNode;
		private System.Xml.XmlNode fBodyNode;
		private System.Xml.XmlNode fHeaderNode;
		private System.Xml.XmlNode fMessageNode;
		private System.Xml.XmlNode fFaultNode;

		[Browsable(false)]
		public System.Xml.XmlNode EnvNode
		{
			get
			{
				return fEnvNode;
			}
		}

		[Browsable(false)]
		public System.Xml.XmlNode BodyNode
		{
			get
			{
				return fBodyNode;
			}
		}

		[Browsable(false)]
		public System.Xml.XmlNode HeaderNode
		{
			get
			{
				return fHeaderNode;
			}
		}

		[Browsable(false)]
		public System.Xml.XmlNode MessageNode
		{
			get
			{
				return fMessageNode;
			}
		}

		[Browsable(false)]
		public System.Xml.XmlNode FaultNode
		{
			get
			{
				return fFaultNode;
			}
		}

		/// <summary>
		/// InitializeMessage sets this only for SOAP 1.2. For 1.1 it is null, and ContentType then
		/// falls back to text/xml.
		/// </summary>
		string fContentType;
		private string fFaultPrefix = "";


		public SoapMode SoapMode 
		{
			get 
			{
				// The flags map to a mode as follows: Document with SendUntyped and no multi-ref
				// or EncodedXml flag gives DocumentLiteral, and any other Document combination
				// gives Unknown. Without Document, SendUntyped gives RPCLiteral and everything
				// else gives RPCEncoding. For example, Document together with EncodedXml reads
				// back as Unknown.
				if ((SerializationOptions & SoapSerializationOptions.Document) != 0)
				{
					if ((SerializationOptions & SoapSerializationOptions.SendUntyped) != 0 && (SerializationOptions & (SoapSerializationOptions.WriteMultiRefObject | SoapSerializationOptions.WriteMultiRefArray | SoapSerializationOptions.EncodedXml)) == 0) return SoapMode.DocumentLiteral;
					else return SoapMode.Unknown;
				}
				else
					if ((SerializationOptions & SoapSerializationOptions.SendUntyped) != 0) return SoapMode.RPCLiteral;
				else 
					return SoapMode.RPCEncoding;
						
			}
			set 
			{
				// Each case clears the flags that conflict with its mode and sets exactly the
				// flags its getter checks, so reading the mode back returns the value just set.
				// Other flags such as Soap12 or StrictStructureFieldOrder are kept, and Unknown
				// leaves the options unchanged.
				switch (value)  
				{

					case SoapMode.RPCEncoding:
						SerializationOptions = (SerializationOptions & ~(SoapSerializationOptions.SendUntyped | SoapSerializationOptions.Document)) | SoapSerializationOptions.WriteMultiRefArray | SoapSerializationOptions.WriteMultiRefObject | SoapSerializationOptions.EncodedXml;
						break;
					case SoapMode.RPCLiteral:
						SerializationOptions = (SerializationOptions & ~(SoapSerializationOptions.Document | SoapSerializationOptions.WriteMultiRefObject | SoapSerializationOptions.WriteMultiRefArray | SoapSerializationOptions.EncodedXml)) | SoapSerializationOptions.SendUntyped;
						break;
					case SoapMode.DocumentLiteral:
						SerializationOptions = (SerializationOptions & ~(SoapSerializationOptions.WriteMultiRefObject | SoapSerializationOptions.WriteMultiRefArray | SoapSerializationOptions.EncodedXml)) | SoapSerializationOptions.SendUntyped | SoapSerializationOptions.Document;
						break;
				}
			}
		}
		
		public override string DefaultDispatcherName
		{
			get
			{
				return "soap";
			}

		}

		public override string ContentType
		{
			get
			{
				if (fContentType != null && fContentType != "") return fContentType;
				else
					return "text/xml";
			}
		}



		#endregion

		#region Constructors and Destructors
		public SoapMessage()
		{
			fTargetNamespace = TempURI;
		}
		#endregion

		#region Methods
		private System.Xml.XmlDocument fXMLMessage;

		/// <summary>
		/// Each call starts a fresh document, which discards any nodes from an earlier build or
		/// read. DocumentElement is still null here, so InsertBefore appends the declaration and it
		/// becomes the first node, ahead of the envelope.
		/// </summary>
		private void IntInitializeMessage()
		{
			fXMLMessage = new System.Xml.XmlDocument();
			fXMLMessage.PreserveWhitespace = true;
			System.Xml.XmlDeclaration xmldecl = fXMLMessage.CreateXmlDeclaration("1.0", "utf-8", null);
			fXMLMessage.InsertBefore(xmldecl, fXMLMessage.DocumentElement);

			// A new serializer is created for every envelope, so its current node and namespace
			// state do not carry over from an earlier message.
			SerializerInstance = new SoapSerializer(this);

			if ((SerializationOptions & SoapSerializationOptions.Soap12) != 0)
				fEnvNode = fXMLMessage.CreateElement(ns_Envelope, tag_Envelope, ns_EnvelopeUri12);
			else
				fEnvNode = fXMLMessage.CreateElement(ns_Envelope, tag_Envelope, ns_EnvelopeUri11);
			fXMLMessage.AppendChild(fEnvNode);

			System.Xml.XmlAttribute attr;
			// These namespace declarations sit on the envelope, so anything the serializer writes
			// deeper in the document can use the SOAP-ENC, xsd, xsi and HNS prefixes.
			attr = fXMLMessage.CreateAttribute("xmlns:SOAP-ENC");
			attr.Value = EncodingStyle;
			fEnvNode.Attributes.Append(attr);
			attr = fXMLMessage.CreateAttribute("xmlns:xsd");
			attr.Value = ns_XsdUri;
			fEnvNode.Attributes.Append(attr);
			attr = fXMLMessage.CreateAttribute("xmlns:xsi");
			attr.Value = ns_XsiUri;
			fEnvNode.Attributes.Append(attr);
			attr = fXMLMessage.CreateAttribute("xmlns:HNS");
			attr.Value = fTargetNamespace;
			fEnvNode.Attributes.Append(attr);

			// The Header is created before the Body and always exists, even when it stays empty.
			// DoWriteToStream relies on fHeaderNode being present.
			fHeaderNode = fEnvNode.AppendChild(fXMLMessage.CreateElement(ns_Envelope, tag_Header, (SerializationOptions & SoapSerializationOptions.Soap12) != 0 ? ns_EnvelopeUri12 : ns_EnvelopeUri11));
			fBodyNode = fEnvNode.AppendChild(fXMLMessage.CreateElement(ns_Envelope, tag_Body, (SerializationOptions & SoapSerializationOptions.Soap12) != 0 ? ns_EnvelopeUri12 : ns_EnvelopeUri11));

			// In RPC style only, the Body carries the encodingStyle attribute.
			if ((SerializationOptions & SoapSerializationOptions.Document) == 0)
			{
				attr = fXMLMessage.CreateAttribute(ns_Envelope + ":encodingStyle");
				attr.Value = EncodingStyle;
				fBodyNode.Attributes.Append(attr);
			}
		}
		
		public override void InitializeMessage(IChannel aChannel, string aInterfaceName, string aMessageName, MessageType aMessageType)
		{
			InitializeMessage(aChannel, "", aInterfaceName, aMessageName, aMessageType);
		}
		
		private string fSoapAction;
		private string fOverrideInputName;
		private string fOverrideOutputName;

		/// <summary>
		/// The call order matters here: the names and namespace are computed first, the envelope is
		/// built next, and then the message element is created under the Body and handed to the
		/// serializer. The library urn gets the "urn:" prefix only when it has no colon at all; for
		/// example "Demo" becomes "urn:Demo", while a value that already contains a colon is kept
		/// as it is.
		/// </summary>
		public override void InitializeMessage(IChannel aChannel, string aLibraryName, string aInterfaceName, string aMessageName, MessageType aMessageType)
		{
			fLibraryName = "";
			if (aLibraryName != null && aLibraryName != "")
				fLibraryName = aLibraryName;

			string ln = fLibraryName;
			if ((!ln.StartsWith("urn:")) && ln.IndexOf(':') == -1)
				ln = "urn:" + ln;

			string n;

			// Document style takes the input namespace, then the target namespace, then
			// LibraryName. RPC style joins the urn and the interface name, so "urn:Demo" and "Svc"
			// give "urn:Demo-Svc".
			if ((SerializationOptions & SoapSerializationOptions.Document) != 0)
			{
				if (fInputNamespace != "")
					n = fInputNamespace;
				else if (fTargetNamespace != null && fTargetNamespace != "")
					n = fTargetNamespace;
				else if ((SerializationOptions & SoapSerializationOptions.Document) != 0)
					n = LibraryName;
				else
					n = aInterfaceName;
			}
			else {
				n =  ln + "-" + aInterfaceName;
			}

			if ((!n.StartsWith("urn:")) && n.IndexOf(':') == -1)
				n = "urn:" + n;

			// In document style the element name carries the interface name as well, unless an
			// override is set. For example, a request for "Sum" on "Svc" becomes "Svc___Sum".
			var msgName = RemoveROPrefix(aMessageName);
			if ((SerializationOptions & SoapSerializationOptions.Document) != 0) 
			{
				if (aMessageType == MessageType.Request) 
				{
					if (fOverrideInputName == null || fOverrideInputName == "")
						msgName = aInterfaceName + "___" + msgName;
					else
						msgName = fOverrideInputName;
				}
				else 
				{
					if (fOverrideOutputName == null || fOverrideOutputName == "")
						msgName = aInterfaceName + "___" + msgName;
					else
						msgName = fOverrideOutputName;
				}
			}

			IHttpRequest req;
			
			// The action is only generated when SetAttributes has not supplied one. With library
			// "Demo", interface "Svc" and message "Sum" it is "urn:Demo-Svc#Sum", and on HTTP
			// channels it is sent in the SOAPAction header wrapped in double quotes.
			if (fSoapAction == null || fSoapAction == "") 
			{
				fSoapAction = string.Format("urn:{0}-{1}#{2}", LibraryName, aInterfaceName, aMessageName);
				req = aChannel as IHttpRequest;
				if (req != null) 
				{
					req.Header["SOAPAction"] = "\"" + fSoapAction + "\"";
				}
			}
			
			// SOAP 1.2 carries the action inside the content type rather than relying on the
			// SOAPAction header.
			if ((SerializationOptions & SoapSerializationOptions.Soap12) != 0) 
			{
				fContentType = "application/soap+xml; charset=utf-8; action=" + fSoapAction;
			} 
			else 
			{
				fContentType = null;
			}

			// This call must come before the body attribute below, because it creates the
			// fXMLMessage and fBodyNode that are used there.
			IntInitializeMessage();
			// This runs after ln and n have already been computed from the empty name, so it only
			// changes LibraryName and the urn that DoWriteToStream builds later.
			if (fLibraryName == "") fLibraryName = "Library";

			System.Xml.XmlAttribute attr = fXMLMessage.CreateAttribute("xmlns:" + ns_Custom);
			attr.Value = ln;
			fBodyNode.Attributes.Append(attr);
			// Typed (encoded) output uses the fixed NS1 prefix. Untyped output gives the
			// serializer the namespace and uses its prefix, so the child elements it writes match
			// the message element.
			if ((SerializationOptions & SoapSerializationOptions.SendUntyped) == 0) 
			{
				if (msgName.StartsWith("urn:")) msgName.Remove(0, 4);
				fMessageNode = fXMLMessage.CreateElement("NS1", msgName, n);
				fBodyNode.AppendChild(fMessageNode);
			} 
			else 
			{
				(SerializerInstance as SoapSerializer).CurrentNamespace = n;
				fMessageNode = fXMLMessage.CreateElement((SerializerInstance as SoapSerializer).Prefix, msgName, n);
				fBodyNode.AppendChild(fMessageNode);
			}

			(this.SerializerInstance as SoapSerializer).SetCurrentNode(fMessageNode);
		}
		
		/// <summary>
		/// This overload passes an empty library name.
		/// </summary>
		public override void InitializeExceptionMessage(IChannel aChannel, string aInterfaceName, string aMessageName, System.Exception e)
		{
			InitializeExceptionMessage(aChannel, "", aInterfaceName, aMessageName, e);
		}

		/// <summary>
		/// Only the exception is used here. The channel and the three names play no part in the
		/// fault envelope.
		/// </summary>
		public override void InitializeExceptionMessage(IChannel aTransport, string aLibraryName, string aInterfaceName, string aMessageName, System.Exception aException)
		{
			WriteException(aException);
		}

		/// <summary>
		/// Reads FaultNode and creates the matching exception.
		/// </summary>
		/// <returns>An exception.</returns>
		public override System.Exception ReadException() 
		{
			// Without a fault node there is no exception, and null is returned. Each fault part is
			// found by local name among the direct children only, whatever its namespace.
			if (fFaultNode == null) return null;
            
			XmlNode aValueNode, aDetailNode = null;
            
			aValueNode = SelectLocalNode(fFaultNode, id_FaultCode11);
			if (aValueNode == null)
				aValueNode = SelectLocalNode(fFaultNode, id_FaultCode12);

			string faultCode;
			// A missing fault code becomes an empty string rather than null before it is passed to
			// TypeManager.FindType.
			if (aValueNode != null)
				faultCode = aValueNode.InnerText;
			else
				faultCode = "";
				
				
			aValueNode = SelectLocalNode(fFaultNode, id_FaultString11);
			if (aValueNode == null)
				aValueNode = SelectLocalNode(fFaultNode, id_FaultString12);

			string faultString;
			if (aValueNode != null)
				faultString = aValueNode.InnerText;
			else
				faultString = null;
			
				
			aValueNode = SelectLocalNode(fFaultNode, id_FaultActor11);
				
			string faultActor;
			if (aValueNode != null)
				faultActor = aValueNode.InnerText;
			else
				faultActor = null;
			
				
			// The whole InnerText of the detail element is handed to SoapFault handlers as the
			// exception type text. The exception that is created does not use it.
			aDetailNode = SelectLocalNode(fFaultNode, id_FaultDetail11);
			if (aDetailNode == null)
				aDetailNode = SelectLocalNode(fFaultNode, id_FaultDetail12);
				
			string sExceptionType;
			if (aDetailNode != null)
				sExceptionType = aDetailNode.InnerText;
			else
				sExceptionType = null;
			
			// Handlers receive the raw fault values before any exception object exists.
			if (hw != null)
				hw(this, new SoapFaultArgs(fFaultNode, faultCode, faultActor, faultString, sExceptionType));
            
			// The fault code is treated as a type name. When no type is found, a ServerException
			// is created with the fault string as its message. A type that is found is built with
			// its parameterless constructor, so the fault string is not passed to it.
			System.Type anExceptionType = TypeManager.FindType(faultCode);
			System.Exception anException;
			if (anExceptionType == null)
				anException = new BranoMex.SDK.Types.ServerException(faultString);
			else
				anException = (System.Exception)System.Activator.CreateInstance(anExceptionType);
			
			// Details are only read when the detail element has child nodes.
			if (aDetailNode != null && aDetailNode.ChildNodes.Count > 0)
			{
				(this.SerializerInstance as SoapSerializer).ReadExceptionDetails(anException, aDetailNode);
			}
			
			return anException;
		}

		/// <summary>
		/// The envelope is rebuilt from scratch, so anything written into the previous message is
		/// dropped. The fault elements are created without a namespace, inside a namespaced Fault.
		/// </summary>
		public override void WriteException(System.Exception e)
		{
			IntInitializeMessage();
			
			// Add faultnode
			fFaultNode = fXMLMessage.CreateElement(ns_Envelope, tag_Fault, (SerializationOptions & SoapSerializationOptions.Soap12) != 0 ? ns_EnvelopeUri12 : ns_EnvelopeUri11);
			fBodyNode.AppendChild(fFaultNode);

			// Append the faultcode
			System.Xml.XmlNode aNode;
			if ((SerializationOptions & SoapSerializationOptions.Soap12) != 0)
				aNode = fXMLMessage.CreateElement(id_FaultCode12);
			else
				aNode = fXMLMessage.CreateElement(id_FaultCode11);

			// The fault code is the short type name of the exception, which the reading side
			// resolves again through TypeManager.FindType in ReadException.
			aNode.InnerText = SoapSerializer.RemoveNamespace(e.GetType().Name);
			fFaultNode.AppendChild(aNode);

			// Append faultstring			
			if ((SerializationOptions & SoapSerializationOptions.Soap12) != 0)
				aNode = fXMLMessage.CreateElement(id_FaultString12);
			else
				aNode = fXMLMessage.CreateElement(id_FaultString11);
			aNode.InnerText = e.Message;
			fFaultNode.AppendChild(aNode);
			
			// A detail element is written only for ServerException and types derived from it.
			if (e is BranoMex.SDK.Types.ServerException) 
			{
				// Create the detail element
				if ((SerializationOptions & SoapSerializationOptions.Soap12) != 0)
					aNode = fXMLMessage.CreateElement(id_FaultDetail12);
				else
					aNode = fXMLMessage.CreateElement(id_FaultDetail11);
				fFaultNode.AppendChild(aNode);
				
				// The options are set to None while the details are serialized and restored
				// afterwards, so the details are written with no Document, SendUntyped or Soap12
				// behaviour.
				SoapSerializationOptions old = fSerializationOptions;
				fSerializationOptions = SoapSerializationOptions.None;
				(this.SerializerInstance as SoapSerializer).WriteExceptionDetails(e, aNode);
				fSerializationOptions = old;
			}
			
		}
		
		/// <summary>
		/// The whole stream is loaded into a new document. With XmlResolver set to null, external
		/// DTDs and entities are not fetched.
		/// </summary>
		protected override void DoReadFromStream(System.IO.Stream iStream)
		{
			fXMLMessage = new System.Xml.XmlDocument();

			fXMLMessage.PreserveWhitespace = true;
			fXMLMessage.XmlResolver = null;
			fXMLMessage.Load(iStream);
			
			SerializerInstance = new SoapSerializer(this);
			
			// The nodes are cleared so that parts from a previously read message cannot remain if
			// this envelope lacks them.
			fBodyNode = null;
			fHeaderNode = null;
			fMessageNode = null;
			fFaultNode = null;
			
			fEnvNode = fXMLMessage.DocumentElement;

			// The SOAP version is taken from the incoming envelope namespace and overrides the
			// configured one, so a reply is written in the same version.
			if (fEnvNode.NamespaceURI == ns_EnvelopeUri12 || fEnvNode.NamespaceURI == ns_EnvelopeUri12Alt)
				SerializationOptions |= SoapSerializationOptions.Soap12;
			else
				SerializationOptions &= ~SoapSerializationOptions.Soap12;

            // BeforeReadEnvelope runs after loading but before the envelope name is checked.
            if (hy != null) hy(this, new EventArgs());
            	
			// Only the local name is checked, so an Envelope element in any namespace passes.
			if (fEnvNode.LocalName != tag_Envelope) throw new System.Exception("Invalid SOAP envelope node");
            
			XmlNode aNode;
            
			// In the Body, the first child that is neither text nor whitespace becomes the message
			// node; if it is a Fault it also becomes the fault node, and the inner loop stops
			// there.
			for (int i = 0; i < fEnvNode.ChildNodes.Count; i++) 
			{
				aNode = fEnvNode.ChildNodes[i];
				if (aNode.LocalName == "#whitespace") 
				{
				}
				else 
				{
					switch (aNode.LocalName) 
					{
						case tag_Body :
							fBodyNode = aNode;
							for (int j = 0; j < fBodyNode.ChildNodes.Count; j++) 
							{
								XmlNode aFaultNode = fBodyNode.ChildNodes[j];
								if (aFaultNode.LocalName == "#text")
								{
								}							
								else if (aFaultNode.LocalName == "#whitespace")
								{
									// Skip this one, do nothing
								}
								else 
								{
									if (aFaultNode.LocalName == tag_Fault)
									{
										fFaultPrefix = aFaultNode.Prefix;
										fFaultNode = aFaultNode;
										fMessageNode = aFaultNode;
									}
									else
										fMessageNode = aFaultNode;

									break;
								}
							}
							break;
						// Two header forms are accepted. The first is a ROClientIDHeader element
						// with an ID child, and the loop keeps scanning after it. The second is a
						// ROClientID element with text, which ends the scan. new Guid throws on
						// text that is not a GUID.
						case tag_Header :
							fHeaderNode = aNode;
							for (var k = 0; k < fHeaderNode.ChildNodes.Count; k++)
							{
								var sibling = fHeaderNode.ChildNodes[k];
								if (sibling.LocalName == "ROClientIDHeader") 
								{
									sibling = SoapSerializer.GetNodeByLocalName(sibling, "ID");
									if (sibling != null && sibling.InnerText != null && sibling.InnerText.Length > 0) 
										ClientID = new Guid(sibling.InnerText);
								} 
								else if (sibling.LocalName == id_ClientID && sibling.InnerText != "")
								{
									ClientID = new Guid(sibling.InnerText);
									break;
								}
							}
							break;
					}
				}
			}

			// Both a Body and a message element are required; otherwise reading fails here.
			if (fBodyNode == null) throw new BranoMex.SDK.Exceptions.SoapException("SOAP body node is missing");		
			if (fMessageNode == null) throw new BranoMex.SDK.Exceptions.SoapException("SOAP message node is missing");		

			this.MessageType = (fFaultNode != null) ? MessageType.Exception : MessageType.Result;


			if (fFaultNode == null)
			{
				string faultCode = "";
                
                
				// The names are recovered from the action. For example, "\"urn:Demo-Svc#Sum\""
				// loses its quotes, then everything up to the first colon, giving "Demo-Svc#Sum",
				// which splits into library "Demo", interface "Svc" and message "Sum". The split
				// only happens when '#' comes after '-'.
				if (fSoapAction != null &&  fSoapAction != "") 
				{
					faultCode = fSoapAction.Trim();
					if (faultCode.StartsWith("\"") && faultCode.EndsWith("\""))
						faultCode = faultCode.Substring(1, faultCode.Length - 2);
					if (faultCode.IndexOf(':') != -1)
						faultCode = faultCode.Substring(faultCode.IndexOf(':') + 1);
	                
					if (faultCode.IndexOf('-') > -1 && faultCode.IndexOf('#') > -1 && faultCode.IndexOf('#') > faultCode.IndexOf('-'))  
					{
						LibraryName = faultCode.Substring(0, faultCode.IndexOf('-'));
						faultCode = faultCode.Substring(faultCode.IndexOf('-') + 1);
						InterfaceName = faultCode.Substring(0, faultCode.IndexOf('#'));
                  
						MessageName = faultCode.Substring(faultCode.IndexOf('#') + 1);
					}
				}
				else if ((SerializationOptions & SoapSerializationOptions.Document) != 0 && fMessageNode.LocalName.IndexOf("___") != -1) 
				{
					// A document-style name such as "Svc___Sum" gives interface "Svc" and message
					// "Sum", and the library name becomes the element's namespace URI.
					faultCode = fMessageNode.LocalName;
					InterfaceName = faultCode.Substring(0, fMessageNode.LocalName.IndexOf("___"));
					MessageName = faultCode.Substring(fMessageNode.LocalName.IndexOf("___") + 3);
					LibraryName = fMessageNode.NamespaceURI;
				}
	            
				// When any of the three names is still empty, a "urn:" attribute value is searched
				// for in this order: the first one on the message node, then the body, then the
				// first one on the envelope, and finally the first attribute of the message node.
				if (LibraryName == null || LibraryName == "" || InterfaceName == null || InterfaceName == "" || MessageName == null || MessageName == "") 
				{
					for (int i = 0;i < fMessageNode.Attributes.Count;i++) 
					{
						if (fMessageNode.Attributes[i].Value.StartsWith("urn:")) 
						{
							faultCode = fMessageNode.Attributes[i].Value;
							break;
						}
					}

					if (faultCode == "") 
					{
						// This loop has no break, so the last matching attribute on the body wins.
						for (int i = 0;i < fBodyNode.Attributes.Count;i++) 
						{
							if (fBodyNode.Attributes[i].Value.StartsWith("urn:")) 
							{
								faultCode = fBodyNode.Attributes[i].Value;
							}
						}
					}
					
					if (faultCode == "") 
					{
						for (int i = 0;i < fEnvNode.Attributes.Count;i++) 
						{
							if (fEnvNode.Attributes[i].Value.StartsWith("urn:")) 
							{
								faultCode = fEnvNode.Attributes[i].Value;
								break;
							}
						}
					}
					
					if (faultCode == "" && fMessageNode.Attributes.Count > 0) 
					{
						faultCode = fMessageNode.Attributes[0].Value;
					}
					
					// Everything up to the first colon is removed, so "urn:Demo-Svc" becomes
					// "Demo-Svc".
					if (faultCode.IndexOf(':') > -1)
						faultCode = faultCode.Substring(faultCode.IndexOf(':') + 1);
	                
					// A service name from the query string takes priority for the interface name
					// and leaves the library name as it is. The field starts as an empty string
					// rather than null, so this branch is taken unless InitializeRead has set it
					// to null.
					if (fServiceName != null) 
					{
						InterfaceName = fServiceName;
					} 
					else 
					{
						// "Demo-Svc" gives library "Demo" and interface "Svc". A value without a
						// dash becomes the library name, and the interface is then taken from an
						// xmlns attribute on the message node, or otherwise from its first
						// attribute.
						if (faultCode.IndexOf('-') != -1) 
						{
							LibraryName = faultCode.Substring(0, faultCode.IndexOf('-'));
							InterfaceName = faultCode.Substring(faultCode.IndexOf('-') + 1);
						} 
						else 
						{
							LibraryName = faultCode;
							faultCode = "";
							for (int i = 0;i < fMessageNode.Attributes.Count;i++) 
							{
								if (fMessageNode.Attributes[i].Prefix == "xmlns" || fMessageNode.Attributes[i].LocalName == "xmlns") 
								{
									faultCode = fMessageNode.Attributes[i].Value;
									break;
								}
							}
							if (faultCode != "") 
							{
								InterfaceName = faultCode;
							} 
							else 
							{
								if (fMessageNode.Attributes.Count > 0) 
									InterfaceName = fMessageNode.Attributes[0].Value;
							}
						}
					} 
					
					// The message name always becomes the element's local name here, replacing any
					// earlier value.
					MessageName = fMessageNode.LocalName;
					if (InterfaceName != null && InterfaceName.StartsWith("urn:"))
						InterfaceName = InterfaceName.Substring(4);
				}

				(this.SerializerInstance as SoapSerializer).SetCurrentNode(fMessageNode);
			}
			else
				throw ReadException();

            // This is reached only when there is no fault, because the fault path throws first.
            if (hz != null) hz(this, new EventArgs());
		}

		/// <summary>
		/// The client ID header is added at write time, and any existing one is removed first, so
		/// writing the same message again does not duplicate it. Document style writes a
		/// ROClientIDHeader in the library urn with an ID child. RPC style writes HNS:ROClientID in
		/// the TempURI namespace with the ID as text. In both cases mustUnderstand is "0" and the
		/// GUID uses the "B" format, which is wrapped in braces.
		/// </summary>
		protected override void DoWriteToStream(System.IO.Stream iStream)
		{
			if ((SerializationOptions & SoapSerializationOptions.Document) != 0) 
			{
				string ln = fLibraryName;
				if ((!ln.StartsWith("urn:")) && ln.IndexOf(':') == -1)
					ln = "urn:" + ln;

				// The XmlNode indexer returns the first child element with this local name and
				// namespace, or null when there is none.
				System.Xml.XmlNode aInfoNode = fHeaderNode["ROClientIDHeader", ln];
				if (aInfoNode != null) fHeaderNode.RemoveChild(aInfoNode);
					
				aInfoNode = fXMLMessage.CreateElement("ROClientIDHeader", ln);
				fHeaderNode.AppendChild(aInfoNode);
				System.Xml.XmlAttribute attr = fXMLMessage.CreateAttribute(ns_Envelope, "mustUnderstand", (SerializationOptions & SoapSerializationOptions.Soap12) != 0 ? ns_EnvelopeUri12 : ns_EnvelopeUri11);
				attr.Value = "0";
				aInfoNode.Attributes.Append(attr);
				System.Xml.XmlNode aNode = fXMLMessage.CreateElement("ID", ln);
				aNode.AppendChild(fXMLMessage.CreateTextNode(ClientID.ToString("B")));
				aInfoNode.AppendChild(aNode);
			} 
			else {
				System.Xml.XmlNode aInfoNode = fHeaderNode["" + id_ClientID, TempURI];
				if (aInfoNode != null) fHeaderNode.RemoveChild(aInfoNode);
					
				aInfoNode = fXMLMessage.CreateElement(HeaderNameSpace, id_ClientID, TempURI);
				fHeaderNode.AppendChild(aInfoNode);
				System.Xml.XmlAttribute attr = fXMLMessage.CreateAttribute(ns_Envelope, "mustUnderstand", (SerializationOptions & SoapSerializationOptions.Soap12) != 0 ? ns_EnvelopeUri12 : ns_EnvelopeUri11);
				attr.Value = "0";
				aInfoNode.AppendChild(fXMLMessage.CreateTextNode(ClientID.ToString("B")));
				aInfoNode.Attributes.Append(attr);
			}

            // EnvelopeComplete runs after the header is in place and before saving, so its
            // handlers can still change the document.
            if ( hx != null )
                hx( this, new EventArgs() );

			fXMLMessage.Save(iStream);

			// A seekable stream is rewound so the caller can read it from the start. A
			// non-seekable stream is left at its end.
			if (iStream.CanSeek) iStream.Seek(0, System.IO.SeekOrigin.Begin);
		}

		/// <summary>
		/// This overload asks for no particular target service.
		/// </summary>
		System.IO.Stream IRodlConverter.Convert(System.IO.Stream aRodl, out string contentType)
		{
			return ((IRodlConverter)this).Convert(aRodl, null, out contentType);
		}

		/// <summary>
		/// When no target service is named or found, the library has more than one service and
		/// SplitServiceRodls is set, the result is an HTML page that links each service as
		/// CustomLocation plus "?service=" and the service name. In every other case WSDL is
		/// generated as text/xml.
		/// </summary>
		System.IO.Stream IRodlConverter.Convert(System.IO.Stream aRodl, string targetServiceName, out string contentType)
		{
			BranoMex.SDK.Rodl.RodlService targetService = null;
			contentType = "text/xml";
			
			BranoMex.SDK.Rodl.RodlLibrary lib = new BranoMex.SDK.Rodl.RodlLibrary(aRodl);
			System.IO.MemoryStream aStream = new System.IO.MemoryStream();
			RodlToWsdl anInterfaceRodl = new RodlToWsdl(lib);
			anInterfaceRodl.Location = fCustomLocation;
			if (targetServiceName != null && targetServiceName.Length > 0) 
			{
				targetService = lib.Services.FindEntity(targetServiceName) as BranoMex.SDK.Rodl.RodlService;
			}
			
			if (targetService == null && lib.Services.Count > 1 && (SerializationOptions & SoapSerializationOptions.SplitServiceRodls) != 0) 
			{
				contentType = "text/html";
				StringBuilder anSb = new StringBuilder();
				anSb.Append("<html>\r\n" +
					"<head>\r\n");
				anSb.Append("<title>");
				anSb.Append(lib.Name);
				anSb.Append("</title>\r\n" +
					"</head>\r\n" +
					"<body>\r\n" +
					"<p><font size=\"7\">");
				anSb.Append(lib.Name);
				anSb.Append("</font></p>");
				anSb.Append("<p>The following services are supported:</p><ul>");
				for (int j = 0;j < lib.Services.Count;j++) 
				{
					anSb.Append("<li><a href=\"");
					anSb.Append(fCustomLocation);
					anSb.Append("?service=");
					anSb.Append(((BranoMex.SDK.Rodl.RodlService)lib.Services[j]).Name);
					anSb.Append("\">");
					anSb.Append(((BranoMex.SDK.Rodl.RodlService)lib.Services[j]).Name);
					anSb.Append("</a></li>");
				}
				anSb.Append("</ul></body></html>");
				byte[] buffer = System.Text.Encoding.UTF8.GetBytes(anSb.ToString());
				aStream.Write(buffer, 0, buffer.Length);
				aStream.Position = 0;
				return aStream;

			}			
			// The serialization flags are mapped onto the matching settings of the WSDL generator.
			anInterfaceRodl.UseDocument = (SerializationOptions & SoapSerializationOptions.Document) != 0;
			anInterfaceRodl.UseLiteral = (SerializationOptions & SoapSerializationOptions.SendUntyped) != 0;
			anInterfaceRodl.ShowClientId = (SerializationOptions & SoapSerializationOptions.ShowClientID) != 0;
			anInterfaceRodl.ExternalTypesAsReferences = (SerializationOptions & SoapSerializationOptions.SplitServiceWsdls) != 0;
			anInterfaceRodl.Convert(aStream, targetService);			
			aStream.Position = 0;			
			
			return aStream;
		}

		/// <summary>
		/// On the server side the action comes from the SOAPAction header, and an "action=" token
		/// in the content type replaces it, as with SOAP 1.2. Because the content type is split on
		/// spaces, "application/soap+xml; charset=utf-8; action=urn:Demo-Svc#Sum" yields
		/// "urn:Demo-Svc#Sum". Channels that are not HTTP clear both values.
		/// </summary>
		public override void InitializeRead(IChannel aChannel)
		{
			IHttpRequest request = aChannel as IHttpRequest;
			if (request != null) 
			{
				fSoapAction = request.Header["SOAPAction"];
				fServiceName = request.GetQueryString("Service");
				if (request.ContentType != null) 
				{
					string[] cts = request.ContentType.Split(' ');
					for (int i = 0;i < cts.Length;i++) 
					{
						if (cts[i].StartsWith("action=")) 
						{
							fSoapAction = cts[i].Substring(7).Trim();
						}
					}
				}
			} 
			else 
			{
				fSoapAction = null;
				fServiceName = null;
			}
		}
		
		/// <summary>
		/// The SOAPAction header is set from the stored action without adding quotes. The target
		/// URL is set only when it is empty, and that choice is remembered so FinalizeRequest can
		/// clear it again.
		/// </summary>
		public override void InitializeRequest(IRequest aChannel)
		{
			IHttpRequest request = aChannel as IHttpRequest;
			if (request != null) 
			{
				request.Header["SOAPAction"] = fSoapAction;
				fTargetLocationWasSet = (request.TargetUrl == null || request.TargetUrl == "");
				if (fTargetLocationWasSet) request.TargetUrl = fTargetUrl;
			}
		}
		
		/// <summary>
		/// Clearing the action here means the next InitializeMessage generates a new one, unless
		/// SetAttributes supplies it first.
		/// </summary>
		public override void FinalizeRequest(IRequest aChannel)
		{
			IHttpRequest request = aChannel as IHttpRequest;
			if (fTargetLocationWasSet && request != null)
				request.TargetUrl = "";
			fSoapAction = "";
		}
		
		string fServiceName = "";
		
		string fTargetUrl = "";
		bool fTargetLocationWasSet = false;
		
		/// <summary>
		/// The action, URL and URL flag are reset on every call. Attribute names are matched
		/// case-insensitively, unknown names are ignored, and aValues must have at least as many
		/// entries as aNames.
		/// </summary>
		public override void SetAttributes(IChannel aChannel, string[] aNames, string[] aValues)
		{
			string style = "";
			string use = "";

			fSoapAction = "";
			fTargetUrl = "";
			fTargetLocationWasSet = false;
			
			for (int i = 0;i < aNames.Length;i++) 
			{
				switch (aNames[i].ToLower()) 
				{
					case "version":
						if (aValues[i] == "1.2") 
							SerializationOptions |= SoapSerializationOptions.Soap12;
						else
							SerializationOptions &= ~SoapSerializationOptions.Soap12;
						break;
					case "inputnamespace":
						fInputNamespace = aValues[i];
						break;
					case "action":
						fSoapAction = aValues[i];
						break;
					case "location":
						fTargetUrl = aValues[i];
						break;
					case "style":
						style = aValues[i];
						break;
					case "use":
						use = aValues[i];
						break;
					case "soapinputnameoverride":
						fOverrideInputName = aValues[i];
						break;
					case "soapoutputnameoverride":
						fOverrideOutputName = aValues[i];
						break;
					case "targetnamespace":
						fTargetNamespace = aValues[i];
						break;
				}
			}

			// Use "literal" with style "document" gives DocumentLiteral; literal with any other
			// non-empty style gives RPCLiteral; literal with an empty style keeps the current
			// mode. Any other non-empty use gives RPCEncoding whatever the style, and an empty use
			// changes nothing.
			if (use != null && use == "literal") 
			{
				if (style != null && style == "document") this.SoapMode = SoapMode.DocumentLiteral;
				else if (style != null && style != "") this.SoapMode = SoapMode.RPCLiteral;
			}
			else if (use != null && use != "") 
			{
				this.SoapMode = SoapMode.RPCEncoding;
			}
			
			// As in InitializeRequest, the URL is filled in only when the request has none yet.
			IHttpRequest request = aChannel as IHttpRequest;
			if (request != null) 
			{
				request.Header["SOAPAction"] = fSoapAction;
				fTargetLocationWasSet = (request.TargetUrl == null || request.TargetUrl == "");
				if (fTargetLocationWasSet) request.TargetUrl = fTargetUrl;
			}

		}

		/// <summary>
		/// Only these three are reset. The version, SOAP mode and input namespace remain as they
		/// were.
		/// </summary>
		public override void ClearAttributes(IChannel aChannel)
		{
			fTargetNamespace = null;
			fOverrideInputName = null;
			fOverrideOutputName = null;
		}
		
		/// <summary>
		/// This is a plain substring search for the prefixed name, so an envelope written with
		/// another prefix does not match.
		/// </summary>
		public override bool Validate(string content)
		{
			return content.IndexOf("SOAP-ENV:Envelope") != -1;
		}

		/// <summary>
		/// After the base copy, the clone also gets the SoapFault and EnvelopeComplete handlers,
		/// the serialization options and the custom location.
		/// </summary>
		public override IMessage Clone()
		{
			SoapMessage aResult = new SoapMessage();
			aResult.CloneFrom(this);
			
			aResult.hw = this.hw;
			aResult.hx = this.hx;
			aResult.SerializationOptions = this.SerializationOptions;
			aResult.CustomLocation = this.CustomLocation;
			aResult.SerializationOptions = this.SerializationOptions;
			return aResult;
		}
		#endregion

		/// <summary>
		/// Only direct children are searched, and the first one with this local name is returned,
		/// whatever its prefix or namespace.
		/// </summary>
		private static System.Xml.XmlNode SelectLocalNode(System.Xml.XmlNode aNode, string aName)
		{
			for (int i = 0; i < aNode.ChildNodes.Count; i++) 
			{
				if (aNode.ChildNodes[i].LocalName == aName) return aNode.ChildNodes[i];
			}
			return null;
		}

		#region Globals
		
		/// <summary>
		/// A single leading "___" is removed, so "___Sum" becomes "Sum". Other names are returned
		/// unchanged.
		/// </summary>
		internal static string RemoveROPrefix(string s)
		{
			if (s.StartsWith("___"))
				return s.Substring(3);
			else
				return s;

		}

		#endregion
	}	
}
