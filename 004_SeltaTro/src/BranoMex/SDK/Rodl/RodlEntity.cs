using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BranoMex.SDK.Rodl.Base;
using BranoMex.SDK;
using AttributeCollection = BranoMex.SDK.Rodl.Base.AttributeCollection;

namespace BranoMex.SDK.Rodl {
	/// <summary>
	/// Base type for all RODL types.
	/// </summary>
	public abstract class RodlEntity : INotifyPropertyChanged {
		#region Fields
		String fName;
		Guid fEntityID;
		String fDocumentation;
		Boolean fAbstract = false;
		AttributeCollection fCustomAttributes = null;
		XmlDocument fPluginData = null;
		RodlGroup fGroupUnder;
		RodlUse fFromUsedRodl;
		RodlEntity fOwner;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs a new RodlEntity instance.
		/// </summary>
		public RodlEntity() {
			// Only this constructor generates an ID. The XML constructor keeps Guid.Empty unless
			// the node has a UID.
			EntityID = Guid.NewGuid();
		}

		/// <summary>
		/// Constructs a new RodlEntity instance and loads itself from an XML node.
		/// </summary>
		/// <param name="aNode">An XmlNode object.</param>
		public RodlEntity( XmlNode aNode ) {
			// LoadFromNode is virtual, so a derived override runs before the derived class's
			// constructor body has executed.
			LoadFromNode( aNode );
		}

		#endregion

		#region Properties
		/// <summary>
		/// The entity name.
		/// </summary>
		public String Name {
			get { return fName; }
			set {
				// The value is cleaned before the comparison, so setting a name that cleans to the
				// current one raises no event.
				if( !String.IsNullOrEmpty( value ) )
					value = CleanupIdentifier( value );
				if( fName != value ) {
					fName = value;
					OnPropertyChanged( "Name" );
				}
			}
		}

		/// <summary>
		/// The UUID that uniquely identifies the entity.
		/// </summary>
		public Guid EntityID {
			get { return fEntityID; }
			set {
				if( fEntityID != value ) {
					fEntityID = value;
					OnPropertyChanged( "EntityID" );
				}
			}
		}

		/// <summary>
		/// A text field that, among other uses, can be used by the code generator to provide comments for the generated code.
		/// </summary>
		public String Documentation {
			get { return fDocumentation; }
			set {
				if( fDocumentation != value ) {
					fDocumentation = value;
					OnPropertyChanged( "Documentation" );
				}
			}
		}

		/// <summary>
		/// Whether the entity is abstract. Abstract entities cannot be created and are generally used 
		/// to provide base implementations.
		/// </summary>
		public Boolean Abstract {
			get { return fAbstract; }
			set {
				if( fAbstract != value ) {
					fAbstract = value;
					OnPropertyChanged( "Abstract" );
				}
			}
		}

		/// <summary>
		/// The collection of additional custom attributes.
		/// </summary>
		public AttributeCollection CustomAttributes {
			get {
				if( fCustomAttributes == null )
					fCustomAttributes = new AttributeCollection();
				// This collection is created on first read. Use HasCustomAttributes to test it
				// without creating it.
				return fCustomAttributes;
			}
		}

		/// <summary>
		/// Whether the custom attribute collection is empty.
		/// </summary>
		public Boolean HasCustomAttributes {
			get {
				if( fCustomAttributes == null )
					return false;
				return fCustomAttributes.Count > 0;
			}
		}

		/// <summary>
		/// Custom development-related information provided by third-party products for this entity.
		/// </summary>
		public XmlDocument PluginData {
			get {
				if( fPluginData == null )
					fPluginData = new XmlDocument();
				return fPluginData;
			}
		}

		/// <summary>
		/// Whether the plugin data collection is empty.
		/// </summary>
		public Boolean HasPluginData {
			get {
				// This becomes true as soon as PluginData has been read, even if the document is
				// still empty.
				return fPluginData != null;
			}
		}

		/// <summary>
		/// The group into which this entity is placed.
		/// </summary>
		public RodlGroup GroupUnder {
			get { return fGroupUnder; }
			set {
				if( fGroupUnder != value ) {
					fGroupUnder = value;
					OnPropertyChanged( "GroupUnder" );
				}
			}
		}

		/// <summary>
		/// The Use entry from which this entity was loaded, if any.
		/// </summary>
		public RodlUse FromUsedRodl {
			get { return fFromUsedRodl; }
			set {
				if( fFromUsedRodl != value ) {
					fFromUsedRodl = value;
					OnPropertyChanged( "FromUsedRodl" );
				}
			}
		}

		/// <summary>
		/// Whether this entity was loaded from a UsedRodl.
		/// </summary>
		public Boolean IsFromUsedRodl {
			get { return FromUsedRodl != null; }
		}

		/// <summary>
		/// The outermost entity this entity is defined within.
		/// </summary>
		public RodlEntity Owner {
			get { return fOwner; }
			set {
				if( Owner != value ) {
					fOwner = value;
					OnPropertyChanged( "Owner" );
				}
			}
		}

		/// <summary>
		/// The closest entity of type RodlLibrary this entity is defined within.
		/// </summary>
		public RodlLibrary OwnerLibrary {
			get {
				RodlEntity Result = this;
				// The walk starts at this entity, so a library returns itself. The result is null
				// if no owner in the chain is a library.
				while( ( Result != null ) && !( Result is RodlLibrary ) )
					Result = Result.Owner;
				return ( Result as RodlLibrary );
			}
		}
		#endregion

		internal static XmlElement GetOrAddElement( XmlNode aNode, String aName ) {
			// The first child element with this name is reused. A new one is appended only when
			// none exists.
			XmlElement Result = aNode[ aName ];
			if( Result == null ) {
				Result = aNode.OwnerDocument.CreateElement( aName );
				aNode.AppendChild( Result );
			}
			return Result;
		}

		/// <summary>
		/// Converts the identifier "string" to "AnsiString" and ignores all others.
		/// </summary>
		/// <param name="aName"></param>
		/// <returns></returns>
		protected String FixLegacyTypes( String aName ) {
			// The comparison ignores case, so "String" and "STRING" also become "AnsiString".
			return ( aName.ToLower() == "string" ) ? "AnsiString" : aName;
		}

		#region Save and Load

		/// <summary>
		/// Loads the entity definition from XML.
		/// </summary>
		/// <param name="aNode">The XML representation of the entity.</param>
		protected internal virtual void LoadFromNode( XmlNode aNode ) {
			// Fields are set directly here, so loading raises no PropertyChanged events and the
			// name is not passed through CleanupIdentifier. An invalid loaded name is only
			// reported by Validate.
			if( aNode.Attributes[ "Name" ] != null )
				fName = aNode.Attributes[ "Name" ].Value;
			if( aNode.Attributes[ "UID" ] != null )
				fEntityID = new Guid( aNode.Attributes[ "UID" ].Value );
			if( aNode.Attributes[ "Abstract" ] != null )
				fAbstract = aNode.Attributes[ "Abstract" ].Value == "1";
			
			if( ( aNode[ "Documentation" ] != null ) && ( aNode[ "Documentation" ].FirstChild != null ) )
				fDocumentation = aNode[ "Documentation" ].FirstChild.Value;
			
			XmlNode Node = aNode[ "CustomAttributes" ];
			if( Node != null )
				CustomAttributes.LoadFromNode( Node );
		}

		/// <summary>
		/// Saves the entity definition to XML.
		/// </summary>
		/// <param name="aNode">The XML node that will contain the entity definition.</param>
		/// <param name="aFlattenUsedRODLs">Whether any nested entities should be embedded into aNode, or stored inline.</param>
		protected internal virtual void SaveToNode( XmlNode aNode, Boolean aFlattenUsedRODLs ) {
			( aNode as XmlElement ).SetAttribute( "Name", fName );
			( aNode as XmlElement ).SetAttribute( "UID", "{" + fEntityID.ToString() + "}" );
			
			if( ( fDocumentation != null ) && ( fDocumentation.Length > 0 ) ) {
				XmlNode Node = aNode.SelectSingleNode( "Documentation" );
				if( Node == null )
					Node = aNode.OwnerDocument.CreateElement( "Documentation" );
				Node.AppendChild( aNode.OwnerDocument.CreateCDataSection( fDocumentation ) );
				aNode.AppendChild( Node );
			}
			if( fAbstract )
				( aNode as XmlElement ).SetAttribute( "Abstract", "1" );
			if( HasCustomAttributes ) {
				XmlNode Node = aNode.OwnerDocument.CreateNode( XmlNodeType.Element, "CustomAttributes", null );
				aNode.AppendChild( Node );
				CustomAttributes.SaveToNode( Node );
			}
		}
		#endregion

		#region Validation
		/// <summary>
		/// Validates the entity and its properties.
		/// </summary>
		/// <returns>Whether no issues have been found.</returns>
		public virtual Boolean Validate() {
			// The parameterless overloads skip warnings.
			return Validate( true );
		}

		/// <summary>
		/// Validates the entity and its properties.
		/// </summary>
		/// <param name="aSkipWarnings">Whether to skip processing non-critical issues.</param>
		/// <returns>Whether no issues have been found.</returns>
		public virtual Boolean Validate( Boolean aSkipWarnings ) {
			IList<ValidationError> ErrorList = new List<ValidationError>();
			Validate( ErrorList, aSkipWarnings );
			return ErrorList.Count == 0;
		}

		/// <summary>
		/// Validates the entity and its properties.
		/// </summary>
		/// <param name="aErrorList">The collection that will hold any validation issues.</param>
		/// <param name="aSkipWarnings">Whether to skip processing non-critical issues.</param>
		public virtual void Validate( IList<ValidationError> aErrorList, Boolean aSkipWarnings ) {
			if( aErrorList == null ) throw new ArgumentNullException( "aErrorList" );
			
			if( String.IsNullOrEmpty( Name ) )
				aErrorList.Add( new ValidationError( ValidationErrorType.NameNotSpecified, this ) );
			// This catches names that came in through LoadFromNode, because the Name setter
			// already cleans assigned values.
			if( Name != CleanupIdentifier( Name ) )
				aErrorList.Add( new ValidationError( ValidationErrorType.NameNotValid, this ) );
			if( EntityID == Guid.Empty )
				aErrorList.Add( new ValidationError( ValidationErrorType.IdNotSpecified, this ) );
		}

		/// <summary>
		/// Validates the entity and its properties.
		/// </summary>
		/// <param name="aErrorList">The collection that will hold any validation issues.</param>
		public virtual void Validate( IList<ValidationError> aErrorList ) {
			Validate( aErrorList, true );
		}
		#endregion

		#region INotifyPropertyChanged Members

		private PropertyChangedEventHandler fPropertyChanged;
		public event PropertyChangedEventHandler PropertyChanged {
			// Adding and removing handlers are synchronized on the instance, so concurrent
			// subscriptions do not lose handlers.
			[MethodImpl( MethodImplOptions.Synchronized )]
			add {
				fPropertyChanged += value;
			}

			[MethodImpl( MethodImplOptions.Synchronized )]
			remove {
				fPropertyChanged -= value;
			}
		}

		public void OnPropertyChanged( String aPropertyName ) {
			if (fPropertyChanged != null)
				fPropertyChanged(this, new PropertyChangedEventArgs(aPropertyName));
		}

		#endregion

		/// <summary>
		/// Returns a legal pascal / C# / Cocoa identifier, replacing all illegal characters with underscores.
		/// </summary>
		/// <param name="aIdentifier"></param>
		/// <returns></returns>
		public static String CleanupIdentifier( String aIdentifier ) {
			// Only ASCII letters and digits are kept, and a leading digit is replaced as well. For
			// example, "2nd-item" becomes "_nd_item". Underscores stay as they are, and accented
			// letters become '_'.
			if( String.IsNullOrEmpty( aIdentifier ) )
				return aIdentifier;
			var x = new StringBuilder( aIdentifier );
			for( int i = 0; i < x.Length; i++ ) {
				var c = x[ i ];
				if( ( c >= '0' ) && ( c <= '9' ) ) {
					if( i == 0 )
						x[ i ] = '_';
				} else {
					if( ( ( c >= 'a' ) && ( c <= 'z' ) ) || ( ( c >= 'A' ) && ( c <= 'Z' ) ) ) {
					} else {
						x[ i ] = '_';
					}
				}
			}
			return x.ToString();
		}
	}
}
