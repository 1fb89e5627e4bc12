/*
 * Turns an in-memory service library into WSDL 1.1 text, or into a bare XSD schema when TargetXsd
 * names one of the library's imported schemas. Convert drives the work: it normalizes the target
 * namespace, optionally collects external namespaces with ResolveExternalReferences, then writes
 * the types schema (enums, structs, arrays, exception elements, and document/literal wrapper
 * elements), followed by messages, portTypes, bindings, services and exception messages. Every
 * writer shares the single fWriter and the fExternalRefs list, whose index i becomes the prefix
 * "ns"+i, so the references must be resolved before any type is written. The flags UseDocument and
 * UseLiteral choose between document/literal and rpc/encoded shapes throughout.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using BranoMex.SDK.Rodl;
using BranoMex.InternetPack;

namespace BranoMex.SDK
{
	public class RodlToWsdl
	{
		private string fTargetNamespace;
		public string TargetNamespace
		{
			get { return fTargetNamespace; }
			set { fTargetNamespace = value; }
		}

		private string fTargetXsd;
		public string TargetXsd
		{
			get { return fTargetXsd; }
			set { fTargetXsd = value; }
		}

		private bool fExternalTypesAsReferences;
		public bool ExternalTypesAsReferences
		{
			get { return fExternalTypesAsReferences; }
			set { fExternalTypesAsReferences = value; }
		}

		private string fLocation;
		public string Location
		{
			get { return fLocation; }
			set { fLocation = value; }
		}

		private bool fUseLiteral;
		public bool UseLiteral
		{
			get { return fUseLiteral; }
			set { fUseLiteral = value; }
		}

		private bool fUseDocument;
		public bool UseDocument
		{
			get { return fUseDocument; }
			set { fUseDocument = value; }
		}

		private bool fShowClientId;
		public bool ShowClientId
		{
			get { return fShowClientId; }
			set { fShowClientId = value; }
		}

		/// <summary>
		/// Sets the default target namespace; the library is kept by reference and read again on
		/// every Convert call.
		/// </summary>
		public RodlToWsdl(RodlLibrary aLibrary)
		{
			fTargetNamespace = "http://tempuri.org/";
			fLibrary = aLibrary;
		}

		private RodlLibrary fLibrary;
		private StreamWriter fWriter;

		/// <summary>
		/// Parallel lists of external schema namespaces and their URLs; entry i in both lists
		/// describes the same import, and its index is the number in the "ns"+i prefix written on
		/// the root element.
		/// </summary>
		private List<string> fExternalRefs = new List<string>();
		private List<string> fExternalUrls = new List<string>();
		/// <summary>
		/// Namespace of the schema being emitted: the first non-empty namespace found on an entity
		/// from the target XSD, or the target namespace when none is found.
		/// </summary>
		private string fXsdTns;
		/// <summary>
		/// Set by ResolveExternalReferences when any entity comes from the target XSD; Convert
		/// throws when an XSD is requested and this is false.
		/// </summary>
		private bool fHasXsdData;
		/// <summary>
		/// Service passed to the last Convert call, or null when all services are written;
		/// ResolveExternalReferences reads it to limit which operations are scanned.
		/// </summary>
		private RodlService fTargetService;

		/// <summary>
		/// Maps a library type name to a schema type name. Built-in names map case-insensitively to
		/// XML Schema types, so ("Int64", true) gives "xs:long" and ("Currency", false) gives
		/// "decimal"; any other name is treated as a library type, so ("Order", true) gives
		/// "tns:Order". aIncludeNamespace only controls whether the prefix is added.
		/// </summary>
		private string SoapDataType(string aDataType, bool aIncludeNamespace)
		{
			// With external references on, a type from another namespace gets its "ns" prefix from
			// its position in fExternalRefs: an entity whose ElementNamespace is at index 1 gives
			// "ns1:" plus the unprefixed name. Types from the namespace being emitted fall through
			// to the normal mapping.
			if (fExternalTypesAsReferences)
			{
				var re = fLibrary.FindEntity(aDataType);
				if (re != null)
				{
					// ElementNamespace is checked before ImportedFromNamespace, so an entity that
					// has both is prefixed by its element namespace.
					if (NotNull(re.CustomAttributes["ElementNamespace"]) != "" && NotNull(fXsdTns) != NotNull(re.CustomAttributes["ElementNamespace"]))
						return "ns" + fExternalRefs.IndexOf(re.CustomAttributes["ElementNamespace"]).ToString() + ":" + Unprefix(aDataType);
					else if (NotNull(re.CustomAttributes["ImportedFromNamespace"]) != "" && NotNull(fXsdTns) != NotNull(re.CustomAttributes["ImportedFromNamespace"]))
						return "ns" + fExternalRefs.IndexOf(re.CustomAttributes["ImportedFromNamespace"]).ToString() + ":" + Unprefix(aDataType);
				}
			}

			string t;

			// Several source types share one schema type: Decimal and Currency both become
			// decimal, Variant and Xml become anyType, and all four string variants become string.
			switch (aDataType.ToLower())
			{
				case "binary": t = "base64Binary"; break;
				case "boolean": t = "boolean"; break;
				case "integer": t = "int"; break;
				case "int64": t = "long"; break;
				case "double": t = "double"; break;
				case "decimal":
				case "currency": t = "decimal"; break;
				case "datetime": t = "dateTime"; break;
				case "variant":
				case "xml": t = "anyType"; break;
				case "ansistring":
				case "utf8string":
				case "widestring":
				case "string": t = "string"; break;
				// Unknown names are returned unchanged, without Unprefix, so a leading "___" stays
				// in the type reference.
				default:
					if (aIncludeNamespace)
						return "tns:" + aDataType;
					else
						return aDataType;
			}

			if (aIncludeNamespace)
				return "xs:" + t;
			else
				return t;
		}

		/// <summary>
		/// Writes one line indented by the given number of spaces and ends it with CRLF, matching
		/// the line ending of the XML declaration written in Convert.
		/// </summary>
		private void WriteLn(string s, int indent)
		{
			fWriter.Write(new string(' ', indent));
			fWriter.Write(s);
			fWriter.Write("\r\n");
		}

		/// <summary>
		/// Strips a leading "___" from a name, so "___Type" becomes "Type"; names without it and
		/// null are returned as they are.
		/// </summary>
		private string Unprefix(string s)
		{
			if (s == null) return null;

			if (s.StartsWith("___")) return s.Substring(3);
			return s;
		}

		/// <summary>
		/// Writes the complete document to Destination. The writer is flushed but not disposed, so
		/// the stream stays open for the caller. Passing null for aTargetService writes every
		/// service in the library.
		/// </summary>
		public void Convert(Stream Destination, RodlService aTargetService)
		{
			fTargetService = aTargetService;
			// The empty-value default here has no trailing slash, unlike the constructor's
			// default.
			if (string.IsNullOrEmpty(fTargetNamespace))
				fTargetNamespace = "http://tempuri.org";
			else if (fTargetNamespace.IndexOf(':') == -1)
				fTargetNamespace = "urn:" + fTargetNamespace;

			// The reference lists and schema namespace are reset on each call so one instance can
			// convert more than once.
			fExternalRefs.Clear();
			fExternalUrls.Clear();
			fXsdTns = "";
			// fHasXsdData is only set inside ResolveExternalReferences, so this step has to run
			// before the TargetXsd check below.
			if (fExternalTypesAsReferences)
				ResolveExternalReferences(fLibrary);

			// With no namespace found for the XSD, the schema shares the WSDL target namespace, so
			// "tns:" references resolve to it.
			if (string.IsNullOrEmpty(fXsdTns))
				fXsdTns = fTargetNamespace;

			// UTF-8 is chosen to match the encoding named in the XML declaration written next.
			fWriter = new StreamWriter(Destination, Encoding.UTF8);

			fWriter.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>\r\n");

			// XSD mode: the output root is an xs:schema for the target XSD instead of
			// wsdl:definitions.
			if (!string.IsNullOrEmpty(fTargetXsd))
			{
				// An XSD was asked for but no enum, struct, array or exception in the library came
				// from it.
				if (!fHasXsdData)
					throw new Exception("No xsd by that name");

				fWriter.Write("<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"" + fXsdTns + "\" ");
				fWriter.Write("targetNamespace=\"" + fXsdTns + "\" elementFormDefault=\"qualified\" ");
				fWriter.Write("xmlns:tns=\"" + fXsdTns + "\" ");
				// The schema's own namespace already has the default and tns bindings, so it is
				// not declared again under an ns prefix.
				for (int i = 0; i < fExternalRefs.Count; i++)
					if (fExternalRefs[i] != fXsdTns)
						fWriter.Write("   xmlns:ns" + i.ToString() + "=\"" + fExternalRefs[i] + "\" ");

				fWriter.Write(">\r\n");
			}
			else
			{
				// WSDL mode: declares the wsdl, soap, soapenc, mime and xs prefixes used by every
				// writer below, plus one ns prefix for each external namespace.
				fWriter.Write("<wsdl:definitions ");
				fWriter.Write("xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" ");
				fWriter.Write("xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" ");
				fWriter.Write("name=\"" + fLibrary.Name + "\" ");
				fWriter.Write("xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" ");
				fWriter.Write("xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\" ");
				fWriter.Write("xmlns:mime=\"http://schemas.xmlsoap.org/wsdl/mime/\" ");
				fWriter.Write("targetNamespace=\"" + fTargetNamespace + "\" ");
				fWriter.Write("xmlns:tns=\"" + fTargetNamespace + "\" ");
				for (int i = 0; i < fExternalRefs.Count; i++)
					fWriter.Write("   xmlns:ns" + i.ToString() + "=\"" + fExternalRefs[i] + "\" ");

				fWriter.Write(">\r\n");

				WriteAnnotation(fLibrary.Documentation, 2);

				WriteLn("<wsdl:types>", 2);
				WriteLn("<xs:schema targetNamespace=\"" + fTargetNamespace + "\" elementFormDefault=\"qualified\">", 6);
			}
			// Enums go first, then structs, arrays and exceptions; each writer decides on its own
			// whether a type belongs to this output.
			for (int i = 0; i < fLibrary.Enums.Count; i++)
				WriteEnum((RodlEnum)fLibrary.Enums[i]);
			for (int i = 0; i < fLibrary.Structs.Count; i++)
				WriteStruct((RodlStruct)fLibrary.Structs[i]);
			for (int i = 0; i < fLibrary.Arrays.Count; i++)
				WriteArray((RodlArray)fLibrary.Arrays[i]);
			for (int i = 0; i < fLibrary.Exceptions.Count; i++)
				WriteExceptionElement((RodlException)fLibrary.Exceptions[i]);

			// Only document/literal needs wrapper elements for request and response messages; rpc
			// messages use typed parts instead.
			if (fUseLiteral && fUseDocument)
			{
				if (aTargetService != null) WriteLiteralParameters(aTargetService);
				else for (int i = 0; i < fLibrary.Services.Count; i++)
						WriteLiteralParameters(fLibrary.Services[i] as RodlService);

				// Declares the header element that the bindings reference when ShowClientId is set
				// together with document/literal.
				if (fShowClientId)
				{
					WriteLn("<xs:element name=\"ROClientIDHeader\">", 2);
					WriteLn("<xs:complexType>", 4);
					WriteLn("<xs:sequence>", 6);
					WriteLn("<xs:element name=\"ID\" minOccurs=\"0\" maxOccurs=\"1\" type=\"xs:string\" />", 8);
					WriteLn("</xs:sequence>", 6);
					WriteLn("</xs:complexType>", 4);
					WriteLn("</xs:element>", 2);
				}
			}

			// Closes the schema in both modes; in XSD mode this is the document's last element.
			WriteLn("</xs:schema>", 4);

			// The rest is WSDL-only: messages, portTypes, bindings, services and fault messages.
			if (string.IsNullOrEmpty(fTargetXsd))
			{
				WriteLn("</wsdl:types>", 2);

				// The header message is written only under the same three flags that make
				// WriteBindings reference it.
				if (fShowClientId && fUseDocument && fUseLiteral)
				{
					WriteLn("<wsdl:message name=\"ROClientIDHeaderMessage\">", 2);
					WriteLn("<wsdl:part name=\"ROClientID\" element=\"tns:ROClientIDHeader\" />", 4);
					WriteLn("</wsdl:message>", 2);
				}

				// With all services, each section loops over every service in turn, so all
				// messages come before all portTypes, then all bindings, then all services.
				if (aTargetService != null)
				{
					WriteMessages(aTargetService);
					WritePorts(aTargetService);
					WriteBindings(aTargetService);
					WriteService(aTargetService);
				}
				else
				{
					for (int i = 0; i < fLibrary.Services.Count; i++)
						WriteMessages((RodlService)fLibrary.Services[i]);
					for (int i = 0; i < fLibrary.Services.Count; i++)
						WritePorts((RodlService)fLibrary.Services[i]);
					for (int i = 0; i < fLibrary.Services.Count; i++)
						WriteBindings((RodlService)fLibrary.Services[i]);
					for (int i = 0; i < fLibrary.Services.Count; i++)
						WriteService((RodlService)fLibrary.Services[i]);
				}

				// Fault messages come last; WriteExceptionMessage writes nothing unless
				// UseDocument is set.
				for (int i = 0; i < fLibrary.Exceptions.Count; i++)
					WriteExceptionMessage((RodlException)fLibrary.Exceptions[i]);

				fWriter.Write("</wsdl:definitions>");
			}

			fWriter.Flush();
		}

		/// <summary>
		/// Decides whether a type from the library is written into this output. With external
		/// references off every type is written. With them on: no source URL and no target XSD
		/// writes the type; only one of the two present skips it; both present writes it only when
		/// they are equal.
		/// </summary>
		private bool ShouldWriteType(Rodl.Base.AttributeCollection aAttributes)
		{
			if (!fExternalTypesAsReferences)
				return true;

			var xsd = aAttributes["ImportedFromUrl"];
			if (string.IsNullOrEmpty(xsd) && string.IsNullOrEmpty(fTargetXsd))
				return true;
			else if (string.IsNullOrEmpty(xsd) || string.IsNullOrEmpty(fTargetXsd))
				return false;
			else
				return xsd == fTargetXsd;
		}

		/// <summary>
		/// Writes an array type: a sequence of element items in document mode, or a soapenc:Array
		/// restriction with an arrayType attribute in rpc mode.
		/// </summary>
		private void WriteArray(RodlArray rodlArray)
		{
			if (!ShouldWriteType(rodlArray.CustomAttributes)) return;

			WriteLn("<xs:complexType name=\"" + rodlArray.Name + "\">", 6);
			WriteAnnotation(rodlArray.Documentation, 8);
			if (fUseDocument)
			{
				WriteLn("<xs:sequence>", 8);

				// minOccurs falls back to 0 and maxOccurs to -1 when the attribute does not parse;
				// -1 is written as "unbounded". For example, no attributes on an array of Integer
				// give an item element named "int" with minOccurs 0 and maxOccurs unbounded.
				int minCount;
				if (!IntHelper.TryParse(rodlArray.CustomAttributes["minOccurs"], out minCount)) minCount = 0;
				int maxCount;
				if (!IntHelper.TryParse(rodlArray.CustomAttributes["maxOccurs"], out maxCount)) maxCount = -1;
				// The item element's name is the unprefixed schema type name, so an array of Int64
				// has items named "long".
				if (maxCount == -1)
					WriteLn(String.Format("<xs:element name=\"{0}\" minOccurs=\"{2}\" maxOccurs=\"unbounded\" type=\"{1}\" />", Unprefix(SoapDataType(rodlArray.ElementType, false)), SoapDataType(rodlArray.ElementType, true), minCount), 12);
				else
					WriteLn(String.Format("<xs:element name=\"{0}\" minOccurs=\"{2}\" maxOccurs=\"{3}\" type=\"{1}\" />", Unprefix(SoapDataType(rodlArray.ElementType, false)), SoapDataType(rodlArray.ElementType, true), minCount, maxCount), 12);
				WriteLn("</xs:sequence>", 8);
			}
			else
			{
				// The arrayType value is the prefixed element type plus "[]", such as
				// "xs:string[]".
				WriteLn("<xs:complexContent>", 8);
				WriteLn("<xs:restriction base=\"soapenc:Array\">", 10);
				WriteLn("<xs:sequence />", 12);
				WriteLn("<xs:attribute ref=\"soapenc:arrayType\" n1:arrayType=\"" + Unprefix(SoapDataType(rodlArray.ElementType, true)) + "[]\" xmlns:n1=\"http://schemas.xmlsoap.org/wsdl/\" />", 12);
				WriteLn("</xs:restriction>", 10);
				WriteLn("</xs:complexContent>", 8);
			}
			WriteLn("</xs:complexType>", 6);
		}

		/// <summary>
		/// Writes an enum as an xs:string restriction with one enumeration value for each item,
		/// using the item names without the "___" prefix.
		/// </summary>
		private void WriteEnum(RodlEnum rodlEnum)
		{
			if (!ShouldWriteType(rodlEnum.CustomAttributes)) return;

			WriteLn("<xs:simpleType name=\"" + rodlEnum.Name + "\">", 6);
			WriteAnnotation(rodlEnum.Documentation, 8);
			WriteLn("<xs:restriction base=\"xs:string\">", 8);

			for (int i = 0; i < rodlEnum.Count; i++)
				WriteLn("<xs:enumeration value=\"" + Unprefix(((RodlEnumValue)rodlEnum.Items[i]).Name) + "\" />", 10);

			WriteLn("</xs:restriction>", 8);
			WriteLn("</xs:simpleType>", 6);
		}

		/// <summary>
		/// Writes the request and response messages for each operation of the service and its
		/// ancestor services. Every message name is the unprefixed service name, "___", the
		/// unprefixed method name, then "Request" or "Response"; WritePorts builds the same names
		/// to refer to them.
		/// </summary>
		private void WriteMessages(RodlService aService)
		{
			// Keys are upper-cased method names, so the check is case-insensitive; since the walk
			// starts at the service itself, a method it declares hides an ancestor's method of the
			// same name.
			List<string> Done = new List<string>();

			var ServiceName = Unprefix(aService.Name);

			// Walks up the service inheritance chain; it ends when AncestorEntity is not a
			// RodlService.
			while (aService != null)
			{
				for (int j = 0; j < aService.DefaultInterface.Count; j++)
				{
					RodlOperation meth = aService.DefaultInterface[j];
					string key = meth.Name.ToUpper();
					if (Done.IndexOf(key) != -1) continue; // Some libraries get included multiple times..., so weed out double identical methods here

					Done.Add(key);

					// Document/literal: each message has one "parameters" part that points at a
					// wrapper element written by WriteLiteralParameters.
					if (fUseLiteral && fUseDocument)
					{
						WriteLn("<wsdl:message name=\"" + ServiceName + "___" + Unprefix(meth.Name) + "Request\">", 2);
						// Without a SOAPInputName or SOAPOutputName attribute, the default element
						// names ("Calc___Add" and "Calc___AddResponse" for method Add of service
						// Calc) are the same defaults WriteLiteralParameters uses.
						var requestName = meth.CustomAttributes["SOAPInputName"];
						if (requestName == null || requestName == "")
							requestName = ServiceName + "___" + Unprefix(meth.Name);

						WriteLn("<wsdl:part name=\"parameters\" element=\"tns:" + requestName + "\" />", 4);
						WriteLn("</wsdl:message>", 2);

						WriteLn("<wsdl:message name=\"" + ServiceName + "___" + Unprefix(meth.Name) + "Response\">", 2);
						var responseName = meth.CustomAttributes["SOAPOutputName"];
						if (responseName == null || responseName == "")
							responseName = ServiceName + "___" + Unprefix(meth.Name) + "Response";

						WriteLn("<wsdl:part name=\"parameters\" element=\"tns:" + responseName + "\" />", 4);
						WriteLn("</wsdl:message>", 2);
					}
					else
					{
						// Rpc style: one typed part per In or InOut parameter in the request; the
						// response holds the result followed by the Out and InOut parameters.
						WriteLn("<wsdl:message name=\"" + ServiceName + "___" + Unprefix(meth.Name) + "Request\">", 2);

						for (int i = 0; i < meth.Count; i++)
						{
							RodlParameter param = (RodlParameter)meth.Items[i];
							if (param.ParamFlag == ParamFlags.In || param.ParamFlag == ParamFlags.InOut)
								WriteLn("<wsdl:part name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(param.DataType, true) + "\" />", 4);
						}
						WriteLn("</wsdl:message>", 2);

						WriteLn("<wsdl:message name=\"" + ServiceName + "___" + Unprefix(meth.Name) + "Response\">", 2);

						// The result part comes first in the response, ahead of the output
						// parameters.
						if (meth.Result != null)
							WriteLn("<wsdl:part name=\"" + Unprefix(meth.Result.Name) + "\" type=\"" + SoapDataType(meth.Result.DataType, true) + "\" />", 4);

						for (int i = 0; i < meth.Count; i++)
						{
							RodlParameter param = (RodlParameter)meth.Items[i];
							if (param.ParamFlag == ParamFlags.Out || param.ParamFlag == ParamFlags.InOut)
								WriteLn("<wsdl:part name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(param.DataType, true) + "\" />", 4);
						}
						WriteLn("</wsdl:message>", 2);
					}
				}
				// Moves on to the ancestor service so inherited operations get their own messages
				// too.
				aService = aService.AncestorEntity as RodlService;
			}
		}

		/// <summary>
		/// Writes the portType: one operation per method of the service and its ancestors, with
		/// input and output message references and, in document mode, fault references.
		/// </summary>
		private void WritePorts(RodlService aService)
		{
			var ServiceName = Unprefix(aService.Name);

			WriteLn("<wsdl:portType name=\"" + aService.Name + "\">", 2);
			while (aService != null)
			{
				for (int j = 0; j < aService.DefaultInterface.Count; j++)
				{
					RodlOperation meth = aService.DefaultInterface[j];
					WriteLn("<wsdl:operation name=\"" + Unprefix(meth.Name) + "\">", 4);
					// Every operation gets a documentation element; when the method has none, a
					// placeholder text is written.
					if (string.IsNullOrEmpty(meth.Documentation))
						WriteDocumentation("Documentation missing", "wsdl:", 6);
					else
						WriteDocumentation(meth.Documentation, "wsdl:", 6);
					// These names must match the messages from WriteMessages exactly, including
					// the "___" separator.
					WriteLn("<wsdl:input message=\"tns:" + ServiceName + "___" + Unprefix(meth.Name) + "Request\" />", 6);
					WriteLn("<wsdl:output message=\"tns:" + ServiceName + "___" + Unprefix(meth.Name) + "Response\" />", 6);
					// Writes a fault element for each "fault_" attribute of the method that
					// resolves to a library entity.
					WriteExceptionParts(meth);
					WriteLn("</wsdl:operation>", 4);
				}
				aService = aService.AncestorEntity as RodlService;
			}
			WriteLn("</wsdl:portType>", 2);
		}

		/// <summary>
		/// Writes the SOAP binding named after the service plus "Binding", covering the service and
		/// its ancestors; WriteService refers to this binding by the same name.
		/// </summary>
		private void WriteBindings(RodlService aService)
		{
			var ServiceName = Unprefix(aService.Name);
			// The soapAction is "urn:" + library name + "-" + service name + "#" + method, so
			// method Add of service Calc in library Lib gets "urn:Lib-Calc#Add".
			var bindingname = fLibrary.Name + "-" + ServiceName;

			WriteLn("<wsdl:binding name=\"" + ServiceName + "Binding\" type=\"tns:" + ServiceName + "\">", 2);
			// Document style is written without a style attribute; rpc style is stated explicitly.
			if (fUseDocument)
				WriteLn("<soap:binding transport=\"http://schemas.xmlsoap.org/soap/http\" />", 4);
			else
				WriteLn("<soap:binding style=\"rpc\" transport=\"http://schemas.xmlsoap.org/soap/http\" />", 4);
			while (aService != null)
			{
				for (int j = 0; j < aService.DefaultInterface.Count; j++)
				{
					RodlOperation meth = aService.DefaultInterface[j];
					WriteLn("<wsdl:operation name=\"" + meth.Name + "\">", 6);
					if (fUseDocument)
						WriteLn("<soap:operation soapAction=\"urn:" + bindingname + "#" + Unprefix(meth.Name) + "\" style=\"document\" />", 8);
					else
						WriteLn("<soap:operation soapAction=\"urn:" + bindingname + "#" + Unprefix(meth.Name) + "\" style=\"rpc\" />", 8);

					// Literal bodies carry a namespace only in rpc style; in document style the
					// wrapper element supplies it.
					if (fUseLiteral)
					{
						WriteLn("<wsdl:input>", 8);
						if (fUseDocument)
							WriteLn("<soap:body use=\"literal\" />", 10);
						else
							WriteLn("<soap:body use=\"literal\" namespace=\"urn:" + bindingname + "\" />", 10);
						// The client ID header is attached to both input and output, and only in
						// document/literal with ShowClientId set.
						if (fShowClientId && fUseDocument)
							WriteLn("<soap:header message=\"tns:ROClientIDHeaderMessage\" use=\"literal\" part=\"ROClientID\" />", 10);
						WriteLn("</wsdl:input>", 8);
						WriteLn("<wsdl:output>", 8);
						if (fUseDocument)
							WriteLn("<soap:body use=\"literal\" />", 10);
						else
							WriteLn("<soap:body use=\"literal\" namespace=\"urn:" + bindingname + "\" />", 10);
						if (fShowClientId && fUseDocument)
							WriteLn("<soap:header message=\"tns:ROClientIDHeaderMessage\" use=\"literal\" part=\"ROClientID\" />", 10);
						WriteLn("</wsdl:output>", 8);
					}
					else
					{
						// Rpc/encoded: both directions use SOAP encoding in the "urn:" namespace
						// built from the library and service names.
						WriteLn("<wsdl:input>", 8);
						WriteLn("<soap:body use=\"encoded\" encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\" namespace=\"urn:" + bindingname + "\" />", 10);
						WriteLn("</wsdl:input>", 8);
						WriteLn("<wsdl:output>", 8);
						WriteLn("<soap:body use=\"encoded\" encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\" namespace=\"urn:" + bindingname + "\" />", 10);
						WriteLn("</wsdl:output>", 8);
					}
					WriteLn("</wsdl:operation>", 6);
				}
				aService = aService.AncestorEntity as RodlService;
			}
			WriteLn("</wsdl:binding>", 2);
		}

		/// <summary>
		/// Shorthand that writes the annotation with the "xs:" prefix, used for schema content.
		/// </summary>
		private void WriteAnnotation(string s, int aIndent)
		{
			WriteAnnotation(s, "xs:", aIndent);
		}

		/// <summary>
		/// Writes nothing for null or empty text, so types without documentation get no annotation
		/// element.
		/// </summary>
		private void WriteAnnotation(string s, string ns, int aIndent)
		{
			if (string.IsNullOrEmpty(s)) return;

			WriteLn("<" + ns + "annotation>", aIndent);
			WriteDocumentation(s, ns, aIndent);
			WriteLn("</" + ns + "annotation>", aIndent);
		}

		/// <summary>
		/// The text is passed through SecurityElementHelper.Escape before it is placed between the
		/// tags.
		/// </summary>
		private void WriteDocumentation(string s, string ns, int aIndent)
		{
			WriteLn("<" + ns + "documentation>" + SecurityElementHelper.Escape(s) + "</" + ns + "documentation>", aIndent);
		}

		/// <summary>
		/// Writes the service element with one port bound to the binding from WriteBindings.
		/// </summary>
		private void WriteService(RodlService aService)
		{
			WriteLn("<wsdl:service name=\"" + Unprefix(aService.Name) + "Service\">", 2);

			WriteAnnotation(aService.Documentation, 4);

			WriteLn("<wsdl:port name=\"" + Unprefix(aService.Name) + "Port\" binding=\"tns:" + Unprefix(aService.Name) + "Binding\">", 4);
			// The address is Location plus a service query with spaces replaced by '+', so "My
			// Svc" gives "?service=My+Svc".
			WriteLn("<soap:address location=\"" + fLocation + "?service=" + aService.Name.Replace(" ", "+") + "\" />", 4);
			WriteLn("</wsdl:port>", 4);
			WriteLn("</wsdl:service>", 2);
		}

		/// <summary>
		/// Writes a struct as a named complexType. Structs marked Anonymous are not written as
		/// types; fields that use them are inlined instead.
		/// </summary>
		private void WriteStruct(RodlStruct aStruct)
		{
			if (!ShouldWriteType(aStruct.CustomAttributes)) return;

			// An Anonymous attribute equal to "1" marks a single-field wrapper struct that is
			// inlined where it is used.
			string anonymous = aStruct.CustomAttributes["Anonymous"];
			if (anonymous != null && anonymous == "1") return;

			WriteLn("<xs:complexType name=\"" + Unprefix(aStruct.Name) + "\">", 6);
			WriteAnnotation(aStruct.Documentation, 8);
			// In document mode a derived struct extends its ancestor through complexContent and
			// lists only its own fields.
			if (fUseDocument)
			{
				if (!string.IsNullOrEmpty(aStruct.AncestorName))
				{
					WriteLn("<xs:complexContent><xs:extension base=\"" + SoapDataType(aStruct.AncestorName, true) + "\">", 8);
				}
			}
			WriteLn("<xs:sequence>", 8);

			anonymous = aStruct.CustomAttributes["lax"];
			bool lax = anonymous != null && anonymous == "1";

			// In rpc mode there is no extension, so the loop climbs the ancestor chain and copies
			// the ancestors' fields into the same sequence.
			while (aStruct != null)
			{
				for (int i = 0; i < aStruct.Count; i++)
				{
					var param = aStruct[i];
					// A field whose type is an anonymous struct with exactly one member takes that
					// member's type; a Nillable value of "1" makes it nillable, otherwise it
					// becomes optional with minOccurs 0 and maxOccurs 1.
					RodlStruct aChild = fLibrary.FindEntity(param.DataType) as RodlStruct;
					if (aChild != null && aChild.Count == 1 && aChild.CustomAttributes["Anonymous"] != null && aChild.CustomAttributes["Anonymous"] == "1")
					{
						anonymous = aChild.CustomAttributes["Nillable"];
						if (anonymous != null && anonymous == "1")
						{
							WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" nillable=\"1\">", 10);
						}
						else
						{
							WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" minOccurs=\"0\" maxOccurs=\"1\">", 10);
						}
					}
					else
					{
						WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(param.DataType, true) + "\">", 10);
					}

					WriteAnnotation(param.Documentation, 12);
					WriteLn("</xs:element>", 10);
				}
				// Breaking here in document mode keeps aStruct non-null, which the closing
				// extension check below relies on.
				if (fUseDocument)
				{
					break;
				}
				aStruct = aStruct.AncestorEntity as RodlStruct;
			}

			// A lax attribute of "1" adds an xs:any wildcard after the fields, letting extra
			// elements from any namespace through.
			if (lax)
				WriteLn("<xs:any namespace=\"##any\" processContents=\"lax\"/>", 10);


			WriteLn("</xs:sequence>", 8);
			
			// Closes the extension opened above, checked with the same ancestor-name test.
			if (fUseDocument)
			{
				if (!string.IsNullOrEmpty(aStruct.AncestorName))
				{
					WriteLn("</xs:extension></xs:complexContent>", 8);
				}
			}
			WriteLn("</xs:complexType>", 7);
		}

		/// <summary>
		/// Registers the external namespace and URL of an entity. Exceptions use ElementNamespace
		/// and ElementUrl; other entities use ImportedFromNamespace and ImportedFromUrl and are
		/// ignored when that URL is empty.
		/// </summary>
		private void AddExternal(RodlEntity aNode)
		{
			if (aNode == null) return;

			RodlException ex = aNode as RodlException;
			if (ex != null)
			{
				// An exception whose element lives in the target XSD is not external to it and is
				// not registered.
				if (string.IsNullOrEmpty(fTargetXsd) || fTargetXsd != NotNull(ex.CustomAttributes["ElementUrl"]))
					AddExternal(NotNull(ex.CustomAttributes["ElementNamespace"]), NotNull(ex.CustomAttributes["ElementUrl"]));
			}
			else
			{
				if (NotNull(aNode.CustomAttributes["ImportedFromUrl"]) == "") return;
				AddExternal(NotNull(aNode.CustomAttributes["ImportedFromNamespace"]), aNode.CustomAttributes["ImportedFromUrl"]);
			}
		}

		/// <summary>
		/// Adds the namespace and URL pair unless the same pair is already present; the same
		/// namespace with a different URL gets a second entry, but SoapDataType's IndexOf lookup
		/// returns the first index.
		/// </summary>
		private void AddExternal(string aNs, string aUrl)
		{
			for (int i = 0; i < fExternalRefs.Count; i++)
				if (fExternalRefs[i] == aNs && fExternalUrls[i] == aUrl)
					return;

			fExternalRefs.Add(aNs);
			fExternalUrls.Add(aUrl);
		}

		/// <summary>
		/// Fills fExternalRefs and fXsdTns, and sets fHasXsdData. Missing attributes and a missing
		/// target XSD both count as empty, so with no TargetXsd the entities without a source URL
		/// are the ones treated as belonging to the output. For those entities the namespaces of
		/// the types they refer to from other URLs are registered; with no TargetXsd, externally
		/// imported arrays, structs and enums are registered directly.
		/// </summary>
		private void ResolveExternalReferences(RodlLibrary aLibrary)
		{
			RodlEntity aNode;


			// Only single-field exceptions from the target XSD count; their field type and
			// ancestor are registered when they come from elsewhere.
			for (int i = 0; i < aLibrary.Exceptions.Count; i++)
			{
				RodlException re = aLibrary.Exceptions[i] as RodlException;
				if (NotNull(re.CustomAttributes["ElementUrl"]) == NotNull(fTargetXsd) && re.Count == 1)
				{
					fHasXsdData = true;
					// The first non-empty namespace met becomes the schema namespace; later
					// entities do not change it.
					if (fXsdTns == "" && NotNull(re.CustomAttributes["ElementNamespace"]) != "") fXsdTns = NotNull(re.CustomAttributes["ElementNamespace"]);

					aNode = aLibrary.FindEntity(re[0].DataType);
					if (aNode != null && NotNull(aNode.CustomAttributes["ImportedFromUrl"]) != NotNull(fTargetXsd))
						AddExternal(aNode);

					// The exception's ancestor is checked by ElementUrl, the attribute exceptions
					// carry, instead of ImportedFromUrl.
					aNode = re.AncestorEntity;
					if (aNode != null && NotNull(aNode.CustomAttributes["ElementUrl"]) != NotNull(fTargetXsd))
						AddExternal(aNode);
				}
			}

			// Arrays from the target XSD register the type of their items when that type is
			// imported from somewhere else.
			for (int i = 0; i < aLibrary.Arrays.Count; i++)
			{
				if (NotNull(((RodlArray)aLibrary.Arrays[i]).CustomAttributes["ImportedFromUrl"]) == NotNull(fTargetXsd))
				{
					fHasXsdData = true;
					if (fXsdTns == "" && NotNull(((RodlArray)aLibrary.Arrays[i]).CustomAttributes["ImportedFromNamespace"]) != "") fXsdTns = NotNull(((RodlArray)aLibrary.Arrays[i]).CustomAttributes["ImportedFromNamespace"]);

					aNode = aLibrary.FindEntity(NotNull(((RodlArray)aLibrary.Arrays[i]).ElementType));
					if (aNode != null && NotNull(aNode.CustomAttributes["ImportedFromUrl"]) != NotNull(fTargetXsd))
						AddExternal(aNode);
				}
				else if (NotNull(fTargetXsd) == "")
					AddExternal(aLibrary.Arrays[i] as RodlArray);
			}

			// Structs from the target XSD are followed up their ancestor chain, registering field
			// types and ancestors that come from other URLs.
			for (int i = 0; i < aLibrary.Structs.Count; i++)
			{
				RodlStruct rs = aLibrary.Structs[i] as RodlStruct;
				if (NotNull(rs.CustomAttributes["ImportedFromUrl"]) == NotNull(fTargetXsd))
				{
					while (rs != null)
					{
						fHasXsdData = true;
						if (fXsdTns == "" && NotNull(rs.CustomAttributes["ImportedFromNamespace"]) != "") fXsdTns = NotNull(rs.CustomAttributes["ImportedFromNamespace"]);

						for (int j = 0; j < rs.Count; j++)
						{
							aNode = aLibrary.FindEntity(rs[j].DataType);
							if (aNode != null && NotNull(aNode.CustomAttributes["ImportedFromUrl"]) != NotNull(fTargetXsd))
								AddExternal(aNode);
						}
						aNode = rs.AncestorEntity;
						if (aNode != null && NotNull(aNode.CustomAttributes["ImportedFromUrl"]) != NotNull(fTargetXsd))
							AddExternal(aNode);
						// The walk continues only while the ancestor is itself a struct.
						rs = aNode as RodlStruct;
					}
				}
				else if (NotNull(fTargetXsd) == "")
					AddExternal(rs);
			}

			// Enums have no referenced types, so they only mark XSD data and supply a namespace.
			for (int i = 0; i < aLibrary.Enums.Count; i++)
			{
				if (NotNull(((RodlEnum)aLibrary.Enums[i]).CustomAttributes["ImportedFromUrl"]) == NotNull(fTargetXsd))
				{
					fHasXsdData = true;
					if (fXsdTns == "" && NotNull(((RodlEnum)aLibrary.Enums[i]).CustomAttributes["ImportedFromNamespace"]) != "") fXsdTns = NotNull(((RodlEnum)aLibrary.Enums[i]).CustomAttributes["ImportedFromNamespace"]);
				}
				else if (NotNull(fTargetXsd) == "")
					AddExternal(aLibrary.Enums[i] as RodlEntity);
			}

			// Only the target service is scanned, or every service when none is given.
			for (int i = 0; i < aLibrary.Services.Count; i++)
			{
				RodlService s = aLibrary.Services[i] as RodlService;
				// s[0] is indexed here as the collection of operations that is walked.
				if (fTargetService == null || fTargetService == s)
					for (int j = 0; j < s[0].Count; j++)
					{
						RodlOperation o = s[0][j];

						// Fault attributes are scanned only when a specific target service was
						// given, since fTargetService == s cannot hold while it is null.
						if (fTargetService == s)
							foreach (System.Collections.DictionaryEntry lEntry in o.CustomAttributes)
								if (lEntry.Key.ToString().StartsWith("fault_"))
									AddExternal(aLibrary.FindEntity(lEntry.Value.ToString()));

						// When the operation's input comes from the target XSD, the In and InOut
						// parameter types imported elsewhere are registered.
						if (NotNull(o.CustomAttributes["InputImportedFromUrl"]) == NotNull(fTargetXsd))
						{
							for (int k = 0; k < o.Count; k++)
							{
								if (o[k].ParamFlag == ParamFlags.In || o[k].ParamFlag == ParamFlags.InOut)
								{
									aNode = aLibrary.FindEntity(o[k].DataType);
									if (aNode != null && NotNull(aNode.CustomAttributes["ImportedFromUrl"]) != NotNull(fTargetXsd))
										AddExternal(aNode);
								}
							}
						}
						else if (fTargetService == s && NotNull(o.CustomAttributes["InputImportedFromUrl"]) != "")
						{
							// An input imported from another URL is registered under the WSDL
							// target namespace.
							AddExternal(fTargetNamespace, o.CustomAttributes["InputImportedFromUrl"]);
						}

						// The same checks for output: Out and InOut parameters, then the result
						// type.
						if (NotNull(o.CustomAttributes["OutputImportedFromUrl"]) == NotNull(fTargetXsd))
						{
							for (int k = 0; k < o.Count; k++)
							{
								if (o[k].ParamFlag == ParamFlags.InOut || o[k].ParamFlag == ParamFlags.Out)
								{
									aNode = aLibrary.FindEntity(o[k].DataType);
									if (aNode != null && NotNull(aNode.CustomAttributes["ImportedFromUrl"]) != NotNull(fTargetXsd))
										AddExternal(aNode);
								}
							}

							// The result type is registered on the same terms as the output
							// parameters.
							if (o.Result != null)
							{
								aNode = aLibrary.FindEntity(o.Result.DataType);
								if (aNode != null && NotNull(aNode.CustomAttributes["ImportedFromUrl"]) != NotNull(fTargetXsd))
									AddExternal(aNode);
							}
						}
						else if (fTargetService == s && NotNull(o.CustomAttributes["OutputImportedFromUrl"]) != "")
						{
							AddExternal(fTargetNamespace, o.CustomAttributes["OutputImportedFromUrl"]);
						}
					}
			}
		}

		/// <summary>
		/// Same decision as the other overload, but read from InputImportedFromUrl or
		/// OutputImportedFromUrl so that the request and response wrappers of one operation can
		/// come from different schemas.
		/// </summary>
		private bool ShouldWriteType(Rodl.Base.AttributeCollection aAttributes, bool Input)
		{
			if (!fExternalTypesAsReferences)
				return true;

			var xsd = Input ? aAttributes["InputImportedFromUrl"] : aAttributes["OutputImportedFromUrl"];
			if (string.IsNullOrEmpty(xsd) && string.IsNullOrEmpty(fTargetXsd))
				return true;
			else if (string.IsNullOrEmpty(xsd) || string.IsNullOrEmpty(fTargetXsd))
				return false;
			else
				return xsd == fTargetXsd;
		}

		/// <summary>
		/// Maps null to "" so that a missing attribute compares equal to an empty one.
		/// </summary>
		private static string NotNull(string s)
		{
			if (s == null)
				return "";
			else
				return s;
		}

		/// <summary>
		/// Writes the document/literal wrapper elements: for each operation, a request element
		/// holding the In and InOut parameters and a response element holding the result, then the
		/// Out and InOut parameters. Duplicate method names across the inheritance chain are
		/// skipped, as in WriteMessages.
		/// </summary>
		private void WriteLiteralParameters(RodlService aService)
		{
			var ServiceName = Unprefix(aService.Name);
			List<string> Done = new List<string>();

			while (aService != null)
			{
				for (int j = 0; j < aService.DefaultInterface.Count; j++)
				{
					RodlOperation meth = aService.DefaultInterface[j];
					string key = meth.Name.ToUpper();
					if (Done.IndexOf(key) != -1) continue; // Some libraries get included multiple times..., so weed out double identical methods here

					Done.Add(key);

					// The request element is named by SOAPInputNameOverride when set, otherwise by
					// the same default WriteMessages points its part at.
					var name = meth.CustomAttributes["SOAPInputNameOverride"];
					if (name == null || name == "")
						name = ServiceName + "___" + Unprefix(meth.Name);

					// Each wrapper is written only when its own input or output source URL belongs
					// to this output.
					if (ShouldWriteType(meth.CustomAttributes, true))
					{
						// Input parameters are counted first so that an operation without any gets
						// an empty complexType instead of an empty sequence.
						int paramCount = 0;
						
						for (int i = 0; i < meth.Count; i++)
						{
							RodlParameter param = meth[i];
							if (param.ParamFlag == ParamFlags.In || param.ParamFlag == ParamFlags.InOut)
							{
								paramCount++;
							}
						}

						WriteLn("<xs:element name=\"" + Unprefix(name) + "\">", 3);
						// For example, a method with only Out parameters gets an empty complexType
						// in its request wrapper.
						if (paramCount == 0)
						{
							WriteLn("<xs:complexType />", 6);
						}
						else
						{
							WriteLn("<xs:complexType>", 6);
							WriteLn("<xs:sequence>", 9);

							for (int i = 0; i < meth.Count; i++)
							{
								RodlParameter param = meth[i];
								if (param.ParamFlag == ParamFlags.In || param.ParamFlag == ParamFlags.InOut)
								{
									RodlStruct aChild = fLibrary.FindEntity(param.DataType) as RodlStruct;
									if (aChild != null && aChild.Count == 1 && aChild.CustomAttributes["Anonymous"] != null && aChild.CustomAttributes["Anonymous"] == "1")
									{
										// Reusing name for the Nillable flag is harmless because
										// the output element name is computed again below.
										name = aChild.CustomAttributes["Nillable"];
										if (name != null && name == "1")
										{
											WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" nillable=\"1\">", 10);
										}
										else
										{
											WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" minOccurs=\"0\" maxOccurs=\"1\">", 10);
										}
									}
									else
									{
										WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(param.DataType, true) + "\">", 10);
									}

									WriteAnnotation(param.Documentation, 12);
									WriteLn("</xs:element>", 10);
								}
							}

							// An InputLax attribute of "1" adds an xs:any wildcard after the input
							// parameters.
							if (NotNull(meth.CustomAttributes["InputLax"]) == "1")
								WriteLn("<xs:any namespace=\"##any\" processContents=\"lax\"/>", 12);

							WriteLn("</xs:sequence>", 9);
							WriteLn("</xs:complexType>", 6);
						}
						WriteLn("</xs:element>", 3);
					}

					// The response element is named by SOAPOutputNameOverride when set, otherwise
					// by the service name, "___", the method name and "Response".
					name = NotNull(meth.CustomAttributes["SOAPOutputNameOverride"]);

					if (name == "")
						name = ServiceName + "___" + Unprefix(meth.Name) + "Response";

					// Only the method result and Out and InOut parameters are written into the
					// response wrapper, but the count also includes parameters flagged as Result.
					if (ShouldWriteType(meth.CustomAttributes, false))
					{
						int paramCount = 0;
						for (int i = 0; i < meth.Count; i++)
						{
							RodlParameter param = meth[i];
							// A parameter flagged as Result adds to the count, and so does a
							// non-null meth.Result.
							if (param.ParamFlag == ParamFlags.Out || param.ParamFlag == ParamFlags.InOut || param.ParamFlag == ParamFlags.Result) paramCount++;
						}
						if (meth.Result != null) paramCount++;

						WriteLn("<xs:element name=\"" + Unprefix(name) + "\">", 3);
						if (paramCount == 0)
							WriteLn("<xs:complexType />", 6);
						else
						{
							WriteLn("<xs:complexType>", 6);
							WriteLn("<xs:sequence>", 9);

							RodlParameter param;
							RodlStruct aChild;

							// The result element comes first in the response sequence, using the
							// same anonymous-struct inlining as the parameters.
							if (meth.Result != null)
							{
								param = meth.Result;
								aChild = fLibrary.FindEntity(param.DataType) as RodlStruct;
								if (aChild != null && aChild.Count == 1 && aChild.CustomAttributes["Anonymous"] != null && aChild.CustomAttributes["Anonymous"] == "1")
								{
									name = aChild.CustomAttributes["Nillable"];
									if (name != null && name == "1")
									{
										WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" nillable=\"1\">", 10);
									}
									else
									{
										WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" minOccurs=\"0\" maxOccurs=\"1\">", 10);
									}
								}
								else
								{
									WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(param.DataType, true) + "\">", 10);
								}
								WriteAnnotation(param.Documentation, 12);
								WriteLn("</xs:element>", 10);
							}

							// Out and InOut parameters follow the result in declaration order.
							for (int i = 0; i < meth.Count; i++)
							{
								param = meth[i];
								if (param.ParamFlag == ParamFlags.Out || param.ParamFlag == ParamFlags.InOut)
								{
									aChild = fLibrary.FindEntity(param.DataType) as RodlStruct;
									if (aChild != null && aChild.Count == 1 && aChild.CustomAttributes["Anonymous"] != null && aChild.CustomAttributes["Anonymous"] == "1")
									{
										name = aChild.CustomAttributes["Nillable"];
										if (name != null && name == "1")
										{
											WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" nillable=\"1\">", 10);
										}
										else
										{
											WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(aChild[0].DataType, true) + "\" minOccurs=\"0\" maxOccurs=\"1\">", 10);
										}
									}
									else
									{
										WriteLn("<xs:element name=\"" + Unprefix(param.Name) + "\" type=\"" + SoapDataType(param.DataType, true) + "\">", 10);
									}
									WriteAnnotation(param.Documentation, 12);
									WriteLn("</xs:element>", 10);
								}
							}

							// An OutputLax attribute of "1" adds an xs:any wildcard at the end of
							// the response.
							if (NotNull(meth.CustomAttributes["OutputLax"]) == "1") WriteLn("<xs:any namespace=\"##any\" processContents=\"lax\"/>", 12);

							WriteLn("</xs:sequence>", 9);
							WriteLn("</xs:complexType>", 6);
						}
						WriteLn("</xs:element>", 3);
					}
				}
				aService = aService.AncestorEntity as RodlService;
			}
		}

		/// <summary>
		/// Builds a qualified name for an exception element: an empty namespace gives "tns:" plus
		/// the type, and any other namespace gives "ns" plus its index in fExternalRefs plus the
		/// unprefixed type.
		/// </summary>
		private string GetPrefix(string aType, string aNamespace)
		{
			aNamespace = NotNull(aNamespace);
			// This first branch applies only when no target XSD is set and the namespace equals
			// it, which means both are empty.
			if (NotNull(fTargetXsd) == "" && aNamespace == fTargetXsd)
				return "tns:" + aType;
			else if (aNamespace != "")
				return "ns" + fExternalRefs.IndexOf(aNamespace).ToString() + ":" + Unprefix(aType);
			else
				return "tns:" + aType;
		}

		/// <summary>
		/// Writes one fault message per exception, in document mode only; the portType's fault
		/// elements refer to these messages by the exception name without its prefix.
		/// </summary>
		private void WriteExceptionMessage(RodlException AnException)
		{
			if (!fUseDocument)
				return;

			WriteLn("<wsdl:message name=\"" + Unprefix(AnException.Name) + "\">", 3);

			for (int i = 0; i < AnException.Count; i++)
			{
				var param = AnException[i];

				// An exception with an ElementName gets parts that reference its schema element;
				// otherwise each part is typed by the field's data type.
				if (!string.IsNullOrEmpty(AnException.CustomAttributes["ElementName"]))
					WriteLn(String.Format("<wsdl:part name=\"{0}\" element=\"{1}\" />", param.Name, GetPrefix(AnException.CustomAttributes["ElementName"], NotNull(AnException.CustomAttributes["ElementNamespace"]))), 6);
				else
					WriteLn(String.Format("<wsdl:part name=\"{0}\" type=\"{1}\" />", param.Name, SoapDataType(param.DataType, true)), 6);
			}

			WriteLn("</wsdl:message>", 3);
		}

		/// <summary>
		/// Writes the fault elements of an operation from its "fault_" attributes, in document mode
		/// only.
		/// </summary>
		private void WriteExceptionParts(RodlOperation aMeth)
		{
			if (!fUseDocument)
				return;

			foreach (System.Collections.DictionaryEntry lEntry in aMeth.CustomAttributes)
			{
				if (lEntry.Key.ToString().StartsWith("fault_"))
				{
					if (fLibrary.FindEntity(lEntry.Value.ToString()) != null)
					{
						// The fault name is the key after its six-character "fault_" prefix and
						// the message is the attribute value, so "fault_Busy" with value
						// "BusyError" gives name "Busy" and message "tns:BusyError".
						WriteLn(string.Format("<wsdl:fault name=\"{0}\" message=\"tns:{1}\" />", lEntry.Key.ToString().Substring(6), lEntry.Value), 9);
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the schema side of an exception in one of three shapes: an element with an inline
		/// complexType when only ElementName is set, a complexType named by ElementType plus an
		/// element of that type when ElementType is set, or a complexType named after the exception
		/// otherwise.
		/// </summary>
		private void WriteExceptionElement(RodlException anException)
		{
			// With external references on, only exceptions whose ElementUrl matches the target XSD
			// are written, with missing values counting as empty.
			if (fExternalTypesAsReferences && NotNull(anException.CustomAttributes["ElementUrl"]) != NotNull(fTargetXsd))
				return;

			// ElementName without ElementType: the complexType is anonymous and nested inside the
			// element.
			if (NotNull(anException.CustomAttributes["ElementType"]) == "" && NotNull(anException.CustomAttributes["ElementName"]) != "")
			{
				WriteLn(string.Format("<xs:element name=\"{0}\">", anException.CustomAttributes["ElementName"]), 9);
				WriteAnnotation(anException.Documentation, 9);
				WriteLn("<xs:complexType>", 9);
			}
			else
			{
				// A complexType is named by ElementType when that is set, otherwise by the
				// exception's name.
				if (NotNull(anException.CustomAttributes["ElementType"]) == "")
					WriteLn(string.Format("<xs:complexType name=\"{0}\">", anException.Name), 9);
				else
					WriteLn(string.Format("<xs:complexType name=\"{0}\">", anException.CustomAttributes["ElementType"]), 9);
				WriteAnnotation(anException.Documentation, 9);
			}

			// A derived exception extends its ancestor's type through complexContent.
			if (!string.IsNullOrEmpty(anException.AncestorName))
			{
				WriteLn("<xs:complexContent>", 9);
				WriteLn(string.Format("<xs:extension base=\"{0}\">", SoapDataType(anException.AncestorName, true)), 9);
			}

			WriteLn("<xs:sequence>", 12);
			for (int i = 0; i < anException.Count; i++)
			{
				Rodl.Base.RodlTypedEntity param = anException[i];
				RodlStruct aChild = anException.OwnerLibrary.FindEntity(param.DataType) as RodlStruct;
				// A field whose type is an anonymous single-member struct takes that member's
				// type, nillable when its Nillable value is "1", otherwise optional.
				if (aChild != null && aChild.Count == 1 && NotNull(aChild.CustomAttributes["Anonymous"]) == "1")
				{
					if (NotNull(aChild.CustomAttributes["Nillable"]) == "1")
						WriteLn(string.Format("<xs:element name=\"{0}\" type=\"{1}\" nillable=\"1\">", Unprefix(param.Name), SoapDataType(aChild[0].DataType, true)), 15);
					else
						WriteLn(string.Format("<xs:element name=\"{0}\" type=\"{1}\" minOccurs=\"0\" maxOccurs=\"1\">", Unprefix(param.Name), SoapDataType(aChild[0].DataType, true)), 15);
				}
				else
				{
					WriteLn(string.Format("<xs:element name=\"{0}\" type=\"{1}\">", Unprefix(param.Name), SoapDataType(param.DataType, true)), 15);
				}

				WriteAnnotation(param.Documentation, 15);
				WriteLn("</xs:element>", 15);
			}
			WriteLn("</xs:sequence>", 12);

			if (anException.AncestorEntity != null)
			{
				WriteLn("</xs:extension>", 9);
				WriteLn("</xs:complexContent>", 9);
			}

			WriteLn("</xs:complexType>", 9);

			// Closes the element opened in the ElementName-only shape.
			if (NotNull(anException.CustomAttributes["ElementType"]) == "" && NotNull(anException.CustomAttributes["ElementName"]) != "") WriteLn("</xs:element>", 9);

			// With ElementType set, a separate top-level element is written that uses the named
			// complexType, with the ElementType value placed as it is in the type attribute.
			if (NotNull(anException.CustomAttributes["ElementType"]) != "")
			{
				WriteLn(string.Format("<xs:element name=\"{0}\" type=\"{1}\" />", anException.CustomAttributes["ElementName"], anException.CustomAttributes["ElementType"]), 9);
			}
		}
	}
}
